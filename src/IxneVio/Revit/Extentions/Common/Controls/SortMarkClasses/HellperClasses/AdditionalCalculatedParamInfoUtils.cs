/*
 * Defines three fixed GUID strings that mark pseudo-parameters listed alongside real parameters: a
 * calculated sort-mark number, a "select by configuration" entry and a "create new shared
 * parameter" entry. Factory methods build ParamInfo or ParameterInfo entries that carry these ids
 * together with localized captions, using an English fallback text when no translation is found.
 * The string extension methods let callers recognize a selected uid by exact comparison against
 * the same fields. The fields are public and not readonly, so the factories and checks both follow
 * any reassignment.
 */
using IxneVio.BimCore.Enums;
using IxneVio.BimCore.Models.Parameters;
using IxneVio.ElementExtentions;
using IxneVio.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static class AdditionalCalculatedParamInfoUtils
    {
        /// <summary>
        /// Параметр, который вычисляется на основании параметров из калькулятора
        /// </summary>
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
        /// <summary>
        /// Выбор параметра через настройку
        /// </summary>
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        /// <summary>
        /// Создание общего параметра.
        /// </summary>
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";

        /// <summary>
        /// Виртуальный "параметр", который загружает настройку при его выборе
        /// </summary>
        public static ParamInfo ConstructByConfigurationParamInfo()
        {
            return new ParamInfo(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
        }
        /// <summary>
        /// Виртуальный параметр для создания нового общего параметра
        /// </summary>
        public static ParamInfo ConstructCreateSharedParamParamInfo()
        {
            return new ParamInfo(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
        }
        /// <summary>
        /// Builds the same create-shared-parameter entry as the ParamInfo variant above, but as a
        /// ParameterInfo with StorageType.None and Virtual set to true, for code that works with
        /// that type.
        /// </summary>
        public static ParameterInfo ConstructCreateSharedParamParameterInfo()
        {
            return new ParameterInfo(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None)
            {
                Virtual = true,
                Uid = CreateSharedParamGuid,
            };
        }
        
        /// <summary>
        /// Параметр номера по порядку
        /// </summary>
        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            // The entry describes an integer, read-only parameter with source BuiltIn, keyed by
            // the calculated sort-mark id.
            return new ParamInfo()
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = ParameterSource.BuiltIn,
                ParamStorageType = StorageType.Integer,
                IsReadOnly = true,
            };
        }

        public static bool IsByConfigParam(this string uid)
        {
            // Plain string equality is ordinal and case-sensitive, so a lowercase or braced form
            // of the same GUID does not match, and a null uid returns false.
            return uid == ByConfigParamGuid;
        }
        public static bool IsCreateSharedParamGuid(this string uid)
        {
            return uid == CreateSharedParamGuid;
        }
        public static bool IsCalculatedSortMarkParamGuid(this string uid)
        {
            return uid == CalculatedSortMarkParamGuid;
        }
    }
}

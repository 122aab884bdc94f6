/*
 * Turns three English parameter group names into localized labels through Ac.Mui.Localization;
 * when the language is English, the name comes back unchanged.
 */
namespace IxneVio.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsTranslation
    {
        public static string TranslateGroupField(string value)
        {
            if (Ac.Mui.Localization.Language == "en")
            {
                return value;
            }
            else
            {
                if (value == "Identity Data")
                {
                    return Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
                }
                else if (value == "Other")
                {
                    return Ac.Mui.Localization.GetString("labelOther", "Other.");
                }
                else if (value == "Graphics")
                {
                    return Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");
                }
                else
                { return value; };
            }
        }
    }

}

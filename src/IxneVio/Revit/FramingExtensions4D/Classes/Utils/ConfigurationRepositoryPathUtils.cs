/*
 * Resolves, and where needed creates, the folders under the user's application data that hold
 * framing, shop drawing, dimensioning and selection-filter configurations, and lets the user pick
 * a configuration repository through a dialog. GetPathToCommonToolFolderNotChanging computes a
 * base folder, which differs when GLOBAL_PARAMETERS.IsTruss is set, and creates it if absent.
 * GetFramingToolsMainToolFolder builds on that base, may use a stored path setting, and may append
 * a sub-product folder. The configuration path getters append fixed folder names to its result.
 */
using System;
using System.IO;
using IxneVio.CommonControls.Services;
using IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using IxneVio.Common.BLL.Settings;
using Ac.Mui;
using IxneVio.Utilities;
using IxneVio.Utilities.AppDomainUtils;
using IxneVio.Revit.FramingDimensioning.Classes;
using IxneVio.Common.DTO;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class ConfigurationRepositoryPathUtils
    {
        /// <summary>
        /// Loads the repository's configuration list without showing any dialog and returns true
        /// only when at least one configuration is found.
        /// </summary>
        public static bool CreateDefaultConfigurationFilesLocationUserSettingsPathXml(string configDirectoryPath = null)
        {
            // When no directory is passed, falls back to the configured user-specific folder, or
            // to an empty string if that setting is unset.
            configDirectoryPath = configDirectoryPath ?? AppDomainUtils.ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE59.SpecialFolderForUserSpecificFiles", "");
            var currentPersonalPath = GetPathToCommonToolFolderNotChanging();
            var configs = new ConfigurePathsShower()
                .SetRepositoryDirectory(configDirectoryPath)
                .SetInitialPersonalPath(currentPersonalPath)
                .CreateDockSettingsProvider()
                .Load().Configs.Count;
            return configs > 0;
        }
        public static bool ConfigurePath(string formTitle, string formSubtitle = null, string configDirectoryPath = null)
        {
            configDirectoryPath = configDirectoryPath ?? AppDomainUtils.ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE59.SpecialFolderForUserSpecificFiles", "");
            var currentPersonalPath = GetPathToCommonToolFolderNotChanging();
            // The dialog result is true only when the user accepts it.
            var dialogResult = new ConfigurePathsShower()
                .SetTitle(formTitle)
                .SetMainOuterGroupBoxHeader(formSubtitle ?? Localization.GetString("labelSelectWhereToStoreFramingConfigFiles"))
                .SetRepositoryDirectory(configDirectoryPath)
                .SetInitialPersonalPath(currentPersonalPath)
                .ShowDialog();
            if (dialogResult)
            {
                // Reads the active location back through a controller for the same directory. If
                // that folder exists, its "Tool Settings" subfolder is stored under a separate
                // ".Window" key. If it does not exist, nothing is stored, but the method still
                // returns true.
                var path = ConfigurePathsController.Create()
                    .SetDirectoryPath(configDirectoryPath).GetActiveLocation();
                if (InputOutputUtilities.DirectoryExists(path))
                {
                    var activeLocationToolSetting = Path.Combine(path, "Tool Settings");
                    AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE59.SpecialFolderForUserSpecificFiles.Window", activeLocationToolSetting);
                }
            }
            return dialogResult;
        }
        public static string GetPathToCommonToolFolderNotChanging()
        {
            string path;
            // Truss builds use the application-data tool folder directly.
            if (GLOBAL_PARAMETERS.IsTruss)
            {
                path = ApplicationData.GetApplicationDataAndToolFolder();
            }
            else
            {
                // Other builds nest two folders under the roaming AppData folder: the tool-name
                // folder, then GLOBAL_STATE.CommonSettingFolderName inside it.
                var toolNameFolder = ApplicationData.GetFolderNameInFolder(ApplicationData.GetToolNameFolderName(), Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                path = ApplicationData.GetFolderNameInFolder(GLOBAL_STATE.CommonSettingFolderName, toolNameFolder);
            }
            
            // Creating the folder here lets callers write into the returned path. A failure in
            // CreateDirectory is not caught and propagates to the caller.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        public static string GetFramingToolsMainToolFolder()
        {
            if (GLOBAL_PARAMETERS.IsTruss)
            {
                var appDataFolderName = GetPathToCommonToolFolderNotChanging();
                if (AppDomainUtils.ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                {
                    appDataFolderName = Path.Combine(appDataFolderName, AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductE59CLT", ""));
                }
                return appDataFolderName;
            }
            
            // For non-truss builds, reads the stored path setting. When none is stored, the
            // default base folder is saved into the setting, so later calls return that same
            // folder.
            var configuration = FramingConfigurationPathConfigUtils.GetPathSettingsOld();
            var path = configuration.GetPath();
            if(path==null)
            {
                path = GetPathToCommonToolFolderNotChanging();
                FramingConfigurationPathConfigUtils.SetPath(configuration, path);
            }
            // For CLT or Smart Documentation, the stored path is replaced by GetPathSettings plus
            // the sub-product folder name.
            if (AppDomainUtils.ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                path= FramingConfigurationPathConfigUtils.GetPathSettings();
                path = Path.Combine(path, AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductE59CLT", ""));
            }
            return path;
        }
        
        public static string GetPathToFramingConfigurations()
        {
            // For example, yields <common tool folder>\Framing Configurations\<CONF_PREFIX>.
            return Path.Combine(GetPathToFramingConfigurationsMainFolder(), GLOBAL_PARAMETERS.CONF_PREFIX);
        }
        private static string GetPathToFramingConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Framing Configurations");
        }
        public static string GetPathToShopDrawingConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Shop Drawing Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
        }
        public static string GetPathToFrameDimensioningConfigurationsMainFolder()
        {
            return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Dimensioning Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
        }
        public static string GetOrCreatePathToSelectionFiltersConfigurations()
        {
            var path = Path.Combine(GetPathToCommonToolFolder(), "Selection Filters Configurations");
            // If the folder cannot be created, returns an empty string, so callers must check for
            // it before use.
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception)
            {
                path = string.Empty;
            }
            return path;
        }

        public static string GetPathToCommonToolFolder()
        {
            return GetFramingToolsMainToolFolder();
        }
        
        public static void DeleteDefaultFramingConfigurationsFolder()
        {
            try
            {
                // Recursively deletes the entire base folder and everything under it. The path
                // getter recreates the folder first if it is missing, and any failure during the
                // delete is swallowed.
                Directory.Delete(GetPathToCommonToolFolderNotChanging(), true);
            }
            catch
            {
                // ignored
            }
        }
    }
}

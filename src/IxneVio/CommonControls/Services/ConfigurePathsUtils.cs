/*
 * Resolves and repairs the folder settings kept in ConfigurationsPathSettings.xml under the
 * application data folder, and opens the dialog that edits them.
 * ConstructPathsConfigurationRepository loads the settings. When no path resolves, it points each
 * enabled slot whose path no longer exists at the application data tool folder and saves the
 * result. The dialog and GetConfigurationsFolderPath both go through that method, so a call may
 * rewrite the file before the path is read. Failures are swallowed rather than passed to callers.
 */
using IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.Model;
using IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView;
using IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using IxneVio.Repository.Repositories.Interfaces;
using IxneVio.Utilities;
using System.IO;

namespace IxneVio.CommonControls.Services
{
    public class ConfigurePathsUtils
    {
        /// <summary>
        /// Builds the repository, wraps it in a view model whose second argument is null, and shows
        /// the window modally. The dialog's result is not read, and false is returned on every
        /// path, including when construction or showing throws.
        /// </summary>
        public static bool? ShowConfigurationPathConfig(string personalPath, string helpUrl)
        {
            try
            {
                var view = new ConfigurePathsView(new ConfigurePathsViewModel(ConstructPathsConfigurationRepository(personalPath), null), helpUrl);
                view.ShowDialog();
            }
            catch {}
            return false;
        }
        public static IRepository<ConfigurationPathConfig> ConstructPathsConfigurationRepository(string personalPath)
        {
            IRepository<ConfigurationPathConfig> repo = ConfigurationPathConfig.ConstructRepository(AppDomainUtils.ApplicationData.GetFileName("ConfigurationsPathSettings.xml", false), personalPath);
            try
            {
                var config = repo.Load();
                // Repair runs only when the loaded settings yield no usable path. Each enabled
                // slot (Personal, Shared, Shared1 to Shared6) whose path is neither an existing
                // folder nor an existing file is reset to the application data tool folder.
                if (string.IsNullOrWhiteSpace(config.GetPath()))
                {
                    if (config.Personal && !Exists(config.PersonalPath))
                    {
                        config.PersonalPath = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared && !Exists(config.SharedPath))
                    {
                        config.SharedPath = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared1 && !Exists(config.SharedPath1))
                    {
                        config.SharedPath1 = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared2 && !Exists(config.SharedPath2))
                    {
                        config.SharedPath2 = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared3 && !Exists(config.SharedPath3))
                    {
                        config.SharedPath3 = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared4 && !Exists(config.SharedPath4))
                    {
                        config.SharedPath4 = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared5 && !Exists(config.SharedPath5))
                    {
                        config.SharedPath5 = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }

                    if (config.Shared6 && !Exists(config.SharedPath6))
                    {
                        config.SharedPath6 = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
                    }
                    // Saving happens only inside this branch, so settings that already resolve to
                    // a path are never written back. If Load or Save throws, the catch below still
                    // returns the repository.
                    repo.Save(config);
                }
            }
            catch { }
            return repo;
        }

        /// <summary>
        /// Returns the resolved folder, or personalPath when the resolved path is blank or any step
        /// throws. For example, with a blank resolved path the caller's personalPath comes back as
        /// given.
        /// </summary>
        public static string GetConfigurationsFolderPath(string personalPath)
        {
            try
            {
                var path = ConstructPathsConfigurationRepository(personalPath).Load().GetPath();
                if (!string.IsNullOrWhiteSpace(path))
                {
                    return path;
                }                
            }
            catch { }
            return personalPath;
        }

        /// <summary>
        /// True for an existing folder or file. A null or empty path gives false from both checks.
        /// </summary>
        private static bool Exists(string path)
        {
            return Directory.Exists(path) || File.Exists(path);
        }              
    }
}

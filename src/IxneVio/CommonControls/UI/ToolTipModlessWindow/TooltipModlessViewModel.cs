/*
 * View model for the tooltip help window. It keeps a help folder under the roaming application
 * data folder. In it, Help.xml holds the offline copy of the help list, and an Images folder holds
 * the default page picture and downloaded images. Events from the shared event aggregator drive
 * it: a new help key replaces the page, a main-window move updates Top and Left, and the chrome
 * sync button downloads all help into Help.xml. OfflineItemsList.IsOfflineMode decides whether
 * pages come from the stored list or from a fresh download.
 */
using IxneVio.CommonControls.HelperClasses;
using IxneVio.Common.UI;
using IxneVio.Revit.WPFStyles.Base;
using IxneVio.Revit.WPFStyles.Events;
using IxneVio.Utilities;
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace IxneVio.CommonControls.UI.ToolTipModlessWindow
{
    public class TooltipModlessViewModel : ViewModelBaseWithUIValidation
    {
        private string _pageSource;
        private double _actualWidth;
        private double _actualHeight;
        private double _top;
        private double _left;
        private Visibility _defaultPageVisibility;
        private bool _isOfflineModeEnabled;
        /// <summary>
        /// Static, so every instance shares it, and each construction sets it again in
        /// LoadFoldersStructure.
        /// </summary>
        private static string _helpFilesPath;
        private string _imagesPath;
        private HelpItemsList _offlineItemsList;
        /// <summary>
        /// Roaming application data, under which the help folders are built.
        /// </summary>
        private string _applicationDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        private string _toolsForRevitFolder = "Tools 4 Revit";
        private string _helpFilesFolder = "Help Files";
        private string _imagesFolder = "Images";

        public TooltipModlessViewModel()
        {
            EventAgregatorProvider.GetWpfStylesEventAggregator().GetEvent<UpdateToolTipHelpWindowEvent>().Subscribe(UpdateToolTipHelpWindowPayloadChanged);
            EventAgregatorProvider.GetWpfStylesEventAggregator().GetEvent<MainWindowLocationChangedEvent>().Subscribe(MainWindowLocationPayloadChanged);
            EventAgregatorProvider.GetWpfStylesEventAggregator().GetEvent<PressWindowsChromeSyncButtonEvent>().Subscribe(SyncButtonPressed);
            DefaultPageVisibility = Visibility.Visible;
            OfflineModeChangedCommand = new RelayCommand(OfflineModeChangedCommandExecute);
            SyncOfflineContentCommand = new RelayCommand(SyncOfflineContentCommandExecute);
            // Must run before Help.xml is read, because it sets the folder paths and writes an
            // empty Help.xml when none exists.
            LoadFoldersStructure();

            _offlineItemsList = AppDomainUtils.ApplicationData.DeserializeXml(typeof(HelpItemsList), Path.Combine(_helpFilesPath, "Help.xml")) as HelpItemsList; 
            // Offline mode counts as enabled only when a sync has stored a date.
            IsOfflineModeEnabled = OfflineItemsList.LastSyncDate.HasValue;
            // A null key gives the default welcome page.
            _pageSource = HelpPageContent(null);
            OnPropertyChanged(nameof(PageSource));
        }

        public Visibility DefaultPageVisibility
        {
            get { return _defaultPageVisibility; }
            set { SetProperty(ref _defaultPageVisibility, value); }
        }

        public HelpItemsList OfflineItemsList
        {
            get { return _offlineItemsList; }
            set { SetProperty(ref _offlineItemsList, value); }
        }

        public bool IsOfflineModeEnabled
        {
            get { return _isOfflineModeEnabled; }
            set { SetProperty(ref _isOfflineModeEnabled, value); }
        }

        public string PageSource
        {
            get { return _pageSource; }
            set { SetProperty(ref _pageSource, value); }
        }

        public double ActualWidth
        {
            get { return _actualWidth; }
            set { SetProperty(ref _actualWidth, value); }
        }

        public double ActualHeight
        {
            get { return _actualHeight; }
            set { SetProperty(ref _actualHeight, value); }
        }

        public double Top
        {
            get { return _top; }
            set { SetProperty(ref _top, value); }
        }

        public double Left
        {
            get { return _left; }
            set { SetProperty(ref _left, value); }
        }

        public ICommand OfflineModeChangedCommand { get; set; }

        public ICommand SyncOfflineContentCommand { get; set; }

        private void UpdateToolTipHelpWindowPayloadChanged(UpdateToolTipHelpWindowPayload payload)
        {
            // An empty key leaves the current page in place.
            if (!string.IsNullOrEmpty(payload.HelpKey))
            {
                _pageSource = HelpPageContent(payload.HelpKey);
                OnPropertyChanged(nameof(PageSource));
            }
        }

        private void MainWindowLocationPayloadChanged(MainWindowLocationChangedPayload payload)
        {
            Left = payload.Left;
            Top = payload.Top;
            OnPropertyChanged(nameof(Top));
            OnPropertyChanged(nameof(Left));
        }

        private void SyncButtonPressed()
        {
            SyncOfflineContentCommandExecute(null);
        }

        /// <summary>
        /// Chooses the source by the stored list's IsOfflineMode flag, not by IsOfflineModeEnabled.
        /// Both paths use DefaultHelpPage.png in the images folder for the fallback page.
        /// </summary>
        private string HelpPageContent(string key)
        {
            var hProv = new HelpProvider();
            if (OfflineItemsList.IsOfflineMode)
            {
                return hProv.GetHelpOfflinePageSource(OfflineItemsList, key, _helpFilesPath, Path.Combine(_imagesPath, "DefaultHelpPage.png"));
            }
            else
            {
                return hProv.GetHelpOnlinePageSource(key, Path.Combine(_imagesPath, "DefaultHelpPage.png"));
            }
        }

        /// <summary>
        /// Writes the current list back to Help.xml only if it has been synced at least once.
        /// Errors are ignored.
        /// </summary>
        private void OfflineModeChangedCommandExecute(object sender)
        {
            try
            {
                if (OfflineItemsList.LastSyncDate.HasValue)
                {
                    AppDomainUtils.ApplicationData.SerializeXml(OfflineItemsList, Path.Combine(_helpFilesPath, "Help.xml"));
                }
            }
            catch { }
        }

        /// <summary>
        /// Downloads every entry, rewrites image references to local files in the images folder,
        /// marks the list offline and saves it. If the download failed, Items is null and the loop
        /// throws, so the catch leaves the old list and flags unchanged.
        /// </summary>
        private void SyncOfflineContentCommandExecute(object sender)
        {
            try
            {
                var hProv = new HelpProvider();
                var itemsList = hProv.GetHelpOnlineContent();
                foreach (var item in itemsList.Items)
                {
                    item.Content = hProv.ChangeToOfflineImages(item.Content, _imagesPath);
                }
                itemsList.IsOfflineMode = true;
                OfflineItemsList = itemsList;
                IsOfflineModeEnabled = true;
                Utilities.SerializationUtils.Serializer.SerializeXml(OfflineItemsList, Path.Combine(_helpFilesPath, "Help.xml"));
            }
            catch { }
        }

        /// <summary>
        /// Errors creating the folder are ignored, and the path is returned either way.
        /// </summary>
        private static string CreateFolderIfNotExist(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch { }

            return path;
        }


        /// <summary>
        /// Builds the folder chain, for example roaming AppData\Tools 4 Revit\Help Files\Images,
        /// creating each level that is missing.
        /// </summary>
        private void LoadFoldersStructure()
        {
            try
            {
                string tfr = Path.Combine(_applicationDataFolder, _toolsForRevitFolder);
                CreateFolderIfNotExist(tfr);
                _helpFilesPath = Path.Combine(tfr, _helpFilesFolder);
                CreateFolderIfNotExist(_helpFilesPath);
                _imagesPath = Path.Combine(_helpFilesPath, _imagesFolder);
                CreateFolderIfNotExist(_imagesPath);
                if (!File.Exists(Path.Combine(_helpFilesPath, "Help.xml")))
                {
                    // A placeholder with no LastSyncDate, so the constructor's read finds a file
                    // and offline mode stays off.
                    AppDomainUtils.ApplicationData.SerializeXml(new HelpItemsList { LastSyncDate = null }, Path.Combine(_helpFilesPath, "Help.xml"));
                    IsOfflineModeEnabled = false;
                }
                if (!File.Exists(Path.Combine(_imagesPath, "DefaultHelpPage.png")))
                {
                    // Copies the embedded default picture out once. If the resource is absent the
                    // stream is null, CopyTo throws and the catch ends the method.
                    using (var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("IxneVio.CommonControls.Resources.DefaultHelpPage.png"))
                    using (var fileStream = new FileStream(Path.Combine(_imagesPath, "DefaultHelpPage.png"), FileMode.Create, FileAccess.Write))
                    {
                        stream.CopyTo(fileStream);
                    }
                }
            }
            catch { }
        }
    }
}

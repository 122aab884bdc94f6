/*
 * Builds the settings tree for the smart-assembly window and keeps each tab's image in step with
 * the settings. The window view-model groups tab providers into four nodes and subscribes to
 * change events on the settings object and several of its sub-objects. On each such event it walks
 * every node's tabs and calls a method named RefreshTabImages by reflection, passing the current
 * settings. Each provider then builds an image file name from a base word plus fixed letter codes
 * for the options that are on, so each combination of options selects its own picture. Failures
 * anywhere in a refresh are swallowed, and the previous image stays in place.
 */
using Ac.Mui;
using IxneVio.Wpf.Extensions.ObservableCollections;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using IxneVio.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using IxneVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using IxneVio.Revit.FramingDimensioning.Views.Dimension.NotesPositioning;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssembliesControl.UserControls.SmartAssembliesDimensioningControls;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssembliesControl.UserControlViewModels.DimensioningControls;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssembliesControl.UserControlViewModels.DimensioningControls.MainElementPriorityAndGeometry;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssembliesControl.UserControlViewModels.DimensioningControls.SplitSettings;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartAssembliesControl.UserControlViewModels.DimensioningControls.VisibilitySettings;
using Autodesk.Revit.DB;
using Prism.Events;
using System.ComponentModel;
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder for a tree node's caption, icon, preview image and tag; it has no base class
    /// and raises no change notifications.
    /// </summary>
    public class TreeNodeInfoVM
    {
        string _displayName;
        string _resourceImage;
        string _previewResourceImage;
        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }
        bool _isVisible = true;
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }
        /// <summary>
        /// Public field, not a property; the constructor always overwrites this empty default with
        /// its tag argument.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag,string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            this.TAG = tag;
        }
    }

    /// <summary>
    /// View-model for the settings tree window; it owns the settings object the tabs read and turns
    /// that object's change events into tab-image refreshes.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument {  get; set; }
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        /// <summary>
        /// Replacing the settings here does not move the event subscriptions made in the
        /// constructor, which stay on the original object, while later refreshes read whatever
        /// object is set at that time.
        /// </summary>
        public SmartAssembliesSettingsVM SAS { 
            get { 
                return _sas; 
            } 
            set { 
                _sas = value; 
            } 
        }
        /// <summary>
        /// The base class receives the settings first, then the event aggregator is stored on them.
        /// Subscriptions are made before InitTreeNodes, whose last step forces a first refresh, so
        /// the images match the settings from the start.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;

            _sas.PropertyChanged += SettingsChangeed;
            // Wrapped so that an exception here, such as a null priorities object, is swallowed
            // and the remaining subscriptions still run.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch
            {

            }
            // The visibility settings route their own change events to their own SettingsChangeed
            // handler, so their changes do not reach this view-model's image refresh.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Items are subscribed one by one when the constructor runs, so items added to the
            // list afterwards are not watched.
            _sas.DimesnionPrioritys.Priority.ForEach(x => { x.PropertyChanged += SettingsChangeed; });
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            InitTreeNodes();
        }
        /// <summary>
        /// Creates one provider per tab and adds four nodes in this order: main element geometry
        /// with six tabs, smart dimensions, dimensioning priority, then note positioning. Each
        /// provider instance belongs to exactly one node, so a refresh updates that single object.
        /// </summary>
        private void InitTreeNodes()
        {
            CommonDimensioningInViewTabProvider commonDimensioningInViewTabProvider = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider dimensioningRulesTabProvider = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider nonStandartCutsTabProvider = new NonStandartCutsTabProvider();
            StandartCutsTabProvider standartCutsTabProvider = new StandartCutsTabProvider();
            OpeningsTabProvider openingsTabProvider = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider meSlitOnEqualityTabProvider = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider smartDimensioningTabProvider = new SmartDimensioningTabProvider();

            // main element priority and geometry node
            string GNodeDisplayName = "Main Element Geometry";
            ObservableCollectionEx<ITreeViewTabProvider> GTreeViewConfigurationTabProviderCollection = new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                commonDimensioningInViewTabProvider,
                dimensioningRulesTabProvider,
                nonStandartCutsTabProvider,
                standartCutsTabProvider,
                openingsTabProvider,
                meSlitOnEqualityTabProvider
            }; 

            TreeViewNodeProvider GTreeViewConfigurationNodeProvider = new TreeViewNodeProvider(GNodeDisplayName, GTreeViewConfigurationTabProviderCollection, "MainElementGeometry")
            {
                ImageResourceName = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\Tree\MainGeometry.png"
            };

            // smart dimensions
            string SmartDimensionsNodeDisplayName = "Smart Dimensions";
            ObservableCollectionEx<ITreeViewTabProvider> DTreeViewConfigurationTabProviderCollection = new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                smartDimensioningTabProvider
            };
            TreeViewNodeProvider SDnSTreeViewConfigurationNodeProvider = new TreeViewNodeProvider(SmartDimensionsNodeDisplayName, DTreeViewConfigurationTabProviderCollection, "SmartDimensions")
            {
                ImageResourceName = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\Tree\SmartDimensions.png"
            };

            // dimensioning priority and notes
            TreeNodes.Add(GTreeViewConfigurationNodeProvider);
            TreeNodes.Add(SDnSTreeViewConfigurationNodeProvider);

            DimensionPriorityTabProvider dimensionPriorityTabProvider = new DimensionPriorityTabProvider();

            string DPNodeDisplayName = "Dimensioning Priority & Notes";
            ObservableCollectionEx<ITreeViewTabProvider> DPTreeViewConfigurationTabProviderCollection = new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                dimensionPriorityTabProvider,
            };
            TreeViewNodeProvider DPTreeViewConfigurationNodeProvider = new TreeViewNodeProvider(DPNodeDisplayName, DPTreeViewConfigurationTabProviderCollection, "DimPriority")
            {
                ImageResourceName = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\Tree\DimensioningPriority.png"
            };

            // notes positioning
            TreeNodes.Add(DPTreeViewConfigurationNodeProvider);

            NotePositioningTabProvider notePositioningTabProvider = new NotePositioningTabProvider();

            string NPNodeDisplayName = "Note Positioning";
            ObservableCollectionEx<ITreeViewTabProvider> NPTreeViewConfigurationTabProviderCollection = new ObservableCollectionEx<ITreeViewTabProvider>()
            {
                notePositioningTabProvider,
            };
            TreeViewNodeProvider NPTreeViewConfigurationNodeProvider = new TreeViewNodeProvider(NPNodeDisplayName, NPTreeViewConfigurationTabProviderCollection, "DimPriority")
            {
                ImageResourceName = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\Tree\NotePositioning.png"
            };

            // notes positioning
            TreeNodes.Add(NPTreeViewConfigurationNodeProvider);

            // Forces the first refresh once every node exists; the handler ignores its sender and
            // event arguments, so passing nulls is accepted.
            SettingsChangeed(null, null);




        }

        /// <summary>
        /// Handler for every subscribed change event. It looks up a public method named
        /// RefreshTabImages on each tab provider's runtime type and invokes it with SAS. Providers
        /// without such a method are skipped by the null-conditional call. An exception from one
        /// provider is swallowed by the inner catch, so the remaining tabs still refresh. A node
        /// that is not a TreeViewNodeProvider throws at the foreach cast, and the outer catch then
        /// ends the whole pass.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider nodeProvider in TreeNodes)
                {
                    foreach (ITreeViewTabProvider tabProvider in nodeProvider.TabsProvider)
                    {
                        try
                        {
                            // The argument array holds the settings as the method's single
                            // parameter.
                            tabProvider.GetType().GetMethod("RefreshTabImages")?.Invoke(tabProvider, new[] { SAS });
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch 
            {

            }
        }
    }

    /// <summary>
    /// Tab whose side image shows which dimension priority is selected first.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            TabInnerImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }

        /// <summary>
        /// Picks the side image from the first selected priority item, in list order. Example: if
        /// the first selected item is HorizontalElementsCenter, img becomes DimensionPrioritySideHE
        /// and the side image is DimensionPrioritySideHE.png. If nothing is selected, or the item
        /// type has no case below, no suffix is added and DimensionPrioritySide.png is used. The
        /// inner image is never changed here.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "DimensionPrioritySide";

                try
                {
                    // Find returns null when no item is selected, and the check below skips the
                    // switch in that case.
                    PriorityItemOnOff<DimensionableItemType> firstSelected = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if(firstSelected!=null)
                    switch (firstSelected.Item)
                    {
                        // Both horizontal element kinds share one picture.
                        case DimensionableItemType.HorizontalElement:
                        case DimensionableItemType.HorizontalElementsCenter:
                            img += "HE";
                            break;
                        case DimensionableItemType.OpeningsOuterCorners:
                            img += "OO";
                            break;
                        case DimensionableItemType.HorizontalHoleBiggerThenMECenter:
                            img += "HH";
                            break;
                        case DimensionableItemType.TrusDiameters:
                            img += "TD";
                            break;
                        case DimensionableItemType.SortingCopingSections:
                            img += "SC";
                            break;
                        case DimensionableItemType.NonStandartPlanCuts:
                            img += "NC";
                            break;
                        case DimensionableItemType.RaiseBeamsElements:
                            img += "RB";
                            break;
                        case DimensionableItemType.PostCenter:
                            img += "PC";
                            break;
                        case DimensionableItemType.WeldingSnapsAsSingle:
                            img += "WS";
                            break;
                    }
                }
                catch 
                {

                }


                TabOutterImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\" + img + ".png";
            }
            catch { }
        }
    }

    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";
        }

        /// <summary>
        /// Appends T, B, L and R for each enabled underline side, always in that fixed order, then
        /// C when dimension corners are joined. Example: underlines on, top and left set, corners
        /// joined gives NotePositioningTLC.png. With underlines off the side flags are ignored, so
        /// the only possible results are NotePositioning.png and NotePositioningC.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "NotePositioning";

                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) img += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom) img += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft) img += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight) img += "R";
                }



                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners) img += "C";


                img += ".png";


                // Only the inner image changes; the side image keeps the value set in the
                // constructor.
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;

            }
            catch
            {

            }
        }
    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";
    }


    public class CommonDimensioningInViewTabProvider:TreeViewTabProviderBase
    {

        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Suffix letters follow the order Front, Side, Back. Front and back on gives
        /// CommonDimensioningFB.png; none on gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "CommonDimensioning";

                if (settings.MainElementPriorities.Front()) img += "F";
                if (settings.MainElementPriorities.Side()) img += "S";
                if (settings.MainElementPriorities.Back()) img += "B";

                img += ".png";


                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;

            }
            catch 
            {

            }
        }
    }
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {

        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "DimensioningRules";

                // Both checks compare the same property, so at most one suffix is added; any other
                // rule leaves DimensioningRules.png.
                if (settings.PositioningRule == DimensionPositioningRules.TopAndLeftRule) img += "TL";
                if (settings.PositioningRule == DimensionPositioningRules.NikolaSpeakingRule) img += "NS";

                img += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;

            }
            catch
            {

            }
        }
    }

    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {

        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "NonStandartCuts";

                // The rule suffix comes first, then J when non-standard cuts are joined.
                // Top-and-left with joining gives NonStandartCutsTLJ.png.
                if (settings.PositioningRule == DimensionPositioningRules.TopAndLeftRule) img += "TL";
                else if (settings.PositioningRule == DimensionPositioningRules.NikolaSpeakingRule) img += "NS";
                if (settings.JoinNonStandartCuts) img += "J";

                img += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch 
            {

            }
        }
    }

    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {

        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "StandartCuts";

                if (settings.PositioningRule == DimensionPositioningRules.TopAndLeftRule) img += "TL";
                else if (settings.PositioningRule == DimensionPositioningRules.NikolaSpeakingRule) img += "NS";
                // Joining all cuts takes precedence over joining standard cuts only. With both set
                // the suffix is JALL, giving for example StandartCutsTLJALL.png.
                if (settings.JoinStandartAndNonStandartCuts) img += "JALL";
                else if (settings.JoinStandartCuts) img += "J";

                img += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;
            }
            catch 
            {

            }
        }
    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {

        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "Openings";

                if (settings.PositioningRule == DimensionPositioningRules.TopAndLeftRule) img += "TL";
                else if (settings.PositioningRule == DimensionPositioningRules.NikolaSpeakingRule) img += "NS";
                if (settings.JoinOpeningsInOneLine) img += "J";
                // One of DO or DC is always appended: a value of 5 gives DO, while 4 or less gives
                // DC. Example: top-and-left rule, openings joined and a value of 5 give
                // OpeningsTLJDO.png.
                if (settings.CutIsOpeningIfBiggerThen > 4) img += "DO";
                else img += "DC";

                img += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;

            }
            catch
            {

            }
        }
    }

    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {

        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string img = "JointDimensions";

                // The file name base differs from the class name and tag; with splitting enabled
                // the result is JointDimensionsJ.png.
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality) img += "J";

                img += ".png";

                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + img;

            }
            catch
            {

            }
        }
    }


    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The caption comes from a localization lookup by key rather than from a literal
            // string.
            DisplayName =Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            TabInnerImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component" + @"\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
        }

        /// <summary>
        /// Empty, so a refresh leaves both images as the constructor set them.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

        }
    }













}

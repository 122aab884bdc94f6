/*
 * Builds the data that a framing settings tree shows for each tab: caption, icon pack URI, preview
 * picture name and visibility, varied by host (wall, floor, roof) and by configuration type. The
 * static builders build on one another. GetBattenInfo and GetVerticalSidingInfo start from
 * GetSidingInfo, which starts from GetLogInfo, which starts from a wall instance. The host
 * constructor takes its floor or roof nodes from GetFloorInfo or GetRoofInfo through SetTo. A
 * finished instance is written onto the real tab collection by SetTo(TreeTabs), renames the rule
 * providers inside those tabs with SetTabNames, and answers preview lookups with GetPreviewImage,
 * which is keyed on Ct and Ft. Captions and visibility also read GLOBAL_STATE and
 * GLOBAL_SETTINGS.OPEN_ALL_TREE, so results depend on that global state at the moment each step
 * runs.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses;
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using IxneVio.Revit.FramingExtensions4D.Classes.Mark;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;
using IxneVio.Revit.FramingExtensions4D.Forms.FramingBase;
using IxneVio.Revit.FramingExtensions4D.Forms.RP;
using IxneVio.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;
using System.Text;
using static IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace IxneVio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per settings tree node (caption, icon, preview name, visibility)
    /// and pushes these onto the real tree tabs. Each static Get...Info builder starts from a fresh
    /// instance and edits it in place for one host or framing kind.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Only stores the value, so setting it later changes no icon, caption or visibility.
        /// GetPreviewImage reads it: for Ct = Wood, any value other than WallFrame gives the
        /// "Floor" prefix.
        /// </summary>
        public IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType Ft
        {
            get { return _ft; }
            set { _ft = value; }
        }  
        /// <summary>
        /// Holds the enum's default value until a builder or SetTo assigns it. The host constructor
        /// assigns it only on the floor and roof path, through SetTo copying the builder's Wood
        /// value.
        /// </summary>
        ConfigurationType ct;

        /// <summary>
        /// Chooses the preview prefix in GetPreviewImage and is passed to the stud-name lookup in
        /// SetTabNames, so it has to be final before either of those is called.
        /// </summary>
        public ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }
        /// <summary>
        /// Every node property has a public setter so that SetTo(TreeNodesInfoVM) can replace the
        /// whole node object. After that the backing field refers to the shared node, so the
        /// constructor's direct edits to fields such as _nogging reach the node the builder
        /// created.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }
        /// <summary>
        /// Pushed to the tab tagged "WallFraming". Its caption is set by the parameterless
        /// constructor from the host string or the roof caption, on every construction path.
        /// </summary>
        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        /// <summary>
        /// For the "WindowFraming" and "OpeningFraming" tags, GetPreviewImage returns this node's
        /// preview name when the stud type has no picture of its own.
        /// </summary>
        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        /// <summary>
        /// Hidden by the floor and roof builders and by the non-wall siding path. Its preview name
        /// is GetPreviewImage's fallback for the door tag.
        /// </summary>
        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        /// <summary>
        /// Hidden on floors and roofs by GetFloorInfo and GetRoofInfo. Shown by GetLogInfo and by
        /// the wall branch of GetSidingInfo.
        /// </summary>
        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }

        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }

        /// <summary>
        /// Pushed to the tab tagged "VConnection". In the batten floor and roof branch it keeps
        /// "BattenOpeningFrame" while the other three connections switch to "BattenFreeEnd".
        /// </summary>
        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        /// <summary>
        /// Floors and roofs caption it with the floor ridge key. Log trees hide it, and the siding
        /// and batten builders show it according to IsRidgeVisible.
        /// </summary>
        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }

        /// <summary>
        /// Feeds two tabs, "Nogging" and "Bridging". The steel and host icon edits in the
        /// constructor act on this node.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        /// <summary>
        /// Feeds the tabs "Nogging2" and "Bridging2". The host constructor resets its preview name
        /// to "Bridging" for every host and material.
        /// </summary>
        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }
        /// <summary>
        /// Its caption changes with the configuration. Siding uses the vertical siding key,
        /// non-wall siding uses the longitudinal flooring key, and GetBattenInfo finally applies
        /// the vertical nogging tree key.
        /// </summary>
        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }
        /// <summary>
        /// Pushed to the tab tagged "CutOpenings". GetLogInfo and GetNailerInfo hide it, and
        /// GetSidingInfo shows it again, which also covers batten and vertical siding.
        /// </summary>
        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }
        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }
        /// <summary>
        /// SetTabNames also skips tabs tagged "VerHoleElements", so the providers in this tab keep
        /// their names.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }
        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }
        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }
        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }
        /// <summary>
        /// Hidden for log and nailer trees. The siding-based builders set it from IsBraceVisible
        /// after their host branches.
        /// </summary>
        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the field initializers and the
        /// global-state captions are already in place. For floors and roofs, a fresh floor or roof
        /// instance is built and its nodes are handed over by SetTo(this). The steel and nogging
        /// steps below then edit those shared nodes.
        /// </summary>
        public TreeNodesInfoVM(IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Assigned before any builder runs. On floors and roofs SetTo then overwrites it with
            // the builder's value.
            Ft = ft;
            // Every host other than WallFrame takes this path. RoofFrame gets roof nodes, and any
            // other value gets floor nodes. Because SetTo also copies the builder's Ft, this.Ft
            // ends as FloorFrame even when ft named some other non-wall host.
            if (ft != FrameHostType.WallFrame)
            {
                // The builder's nodes replace the ones this instance got from its own field
                // initializers. The builder also ran the parameterless constructor, so its
                // captions follow the same GLOBAL_STATE.
                if (ft == FrameHostType.RoofFrame)
                    GetRoofInfo().SetTo(this);
                else
                    GetFloorInfo().SetTo(this);
            }
            // Steel swaps the nogging icons to the bridging picture. On wall frames these icons
            // stay; on other hosts the block below repoints them.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                // On floors and roofs this replaces the "FloorNogging" or "RoofNogging" name the
                // builder gave, so steel Nogging previews are "Bridging" on every host.
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every host and material. On floors and roofs it replaces the prefixed
            // preview name the builder gave Nogging2, so "FloorBridging" becomes "Bridging" again.
            _nogging2.PreviewResourceImage = "Bridging";
            // Comes after the steel block. On floors and roofs the steel Bridging icons are
            // replaced here, while the steel TAG and preview stay. The folder name is the enum
            // member name from ToString, so FrameHostType member names must match the image folder
            // names. For RoofFrame the path ends in "Tree\RoofFrame\Noging.png".
            if (ft != FrameHostType.WallFrame)
            {
                string hostName = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "\\Noging.png";
                // Example: for FloorFrame the two icons become Tree\FloorFrame\Noging.png and
                // Tree\FloorFrame\ContinuousNoging.png.
                _nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostName + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// FloorFrame until a constructor or builder sets the host; the parameterless constructor
        /// leaves it unchanged.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// The pack URIs use the WPF application pack scheme and refer to images compiled into this
        /// assembly under Forms\Resources\Images\Tree.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// The literal caption here does not last, because the parameterless constructor reassigns
        /// this caption on every construction path.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        /// <summary>
        /// Each node gets a caption from a localization key, an icon in the shared Tree folder, and
        /// two more strings. The fourth argument is the base preview name that the floor and roof
        /// builders prefix.
        /// </summary>
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        /// <summary>
        /// Nogging and Nogging2 start with the same Noging.png icon. Their base preview names are
        /// "Nogging" and "Bridging".
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        /// <summary>
        /// Its base preview name "SecondaryNoggingNotAlternating" becomes
        /// "FloorSecondaryNoggingNotAlternating" or "RoofSecondaryNoggingNotAlternating" in the
        /// host builders.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        /// <summary>
        /// Starts with the same icon as the vertical holes node and the same preview name as the
        /// horizontal details node. The floor and roof builders give it DetailsOnHorizontal.png.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing",""), "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");


        /// <summary>
        /// Runs after all field initializers and on every construction path, including the ft
        /// constructor via this(). The wall framing caption follows GLOBAL_STATE at construction
        /// time, not the Ft set on the instance afterwards. It is the host string, a space, then
        /// the localized framing caption; a roof session replaces it with the roof caption.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            // Uses a different resource key than the FConnection field initializer, so this
            // caption is the one that takes effect.
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }
        /// <summary>
        /// Builds the floor variant from a fresh wall-default instance: icons move to the
        /// FloorFrame folder and preview names get a "Floor" prefix. The prefixing reads the
        /// initializer preview names, so it must run exactly once on a new instance; a second pass
        /// would give "FloorFloor..." names.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Uses the parameterless constructor, so the steel and host edits of the other
            // constructor do not run here. Ft and Ct are set directly to FloorFrame and Wood.
            TreeNodesInfoVM o = new TreeNodesInfoVM();
            o.Ft = FrameHostType.FloorFrame;
            o.Ct = ConfigurationType.Wood;
            // Most icons keep their file name and move to Tree\FloorFrame. WallFraming gets
            // Wall_Framing.png instead of Common_Settings.png, Nogging2 and VerticalNogging get
            // ContinuousNoging.png, and DetailsOnStud gets DetailsOnHorizontal.png.
            o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            o.WallFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            o.WindowFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            o.DoorFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            o.OpeningFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            o.LConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            o.TConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            o.FConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            o.VConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            o.Ridge.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            o.Brace.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            o.HorAdditionalElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            o.VerAdditionalElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            o.CutOpenings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            o.DetailsOnHorElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            o.DetailsOnStud.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            o.VertHolesElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
            o.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            o.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            // The details and service-hole nodes use the "Floor" variants of their caption keys,
            // and GetRoofInfo reuses the same keys.
            o.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            o.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            o.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            o.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");


            // A fixed per-host set. When pushed to tabs it is ignored while OPEN_ALL_TREE is on.
            o.WindowFraming.IsVisible = true;
            o.DoorFraming.IsVisible = false;
            o.Ridge.IsVisible = true;
            o.LConnection.IsVisible = false;
            o.TConnection.IsVisible = false;
            o.VConnection.IsVisible = false;
            o.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Example: Nogging "Nogging" becomes "FloorNogging", and Nogging2 "Bridging" becomes
            // "FloorBridging". CommonSettings is not prefixed because it was given the full name
            // "FloorWallFrame" above.
            string prNamePrefix = "Floor";
            // Each line prepends to the preview name the initializer gave. For example,
            // WallFraming "OpeningFrame" becomes "FloorOpeningFrame" and DoorFraming "DoorFraming"
            // becomes "FloorDoorFraming". CutOpenings, the additional-element, hole and detail
            // nodes are not in this list and keep their initializer names.
            o.WallFraming.PreviewResourceImage = prNamePrefix + o.WallFraming.PreviewResourceImage;
            o.WindowFraming.PreviewResourceImage = prNamePrefix + o.WindowFraming.PreviewResourceImage;
            o.DoorFraming.PreviewResourceImage = prNamePrefix + o.DoorFraming.PreviewResourceImage;
            o.OpeningFraming.PreviewResourceImage = prNamePrefix + o.OpeningFraming.PreviewResourceImage;
            o.LConnection.PreviewResourceImage = prNamePrefix + o.LConnection.PreviewResourceImage;
            o.TConnection.PreviewResourceImage = prNamePrefix + o.TConnection.PreviewResourceImage;
            o.FConnection.PreviewResourceImage = prNamePrefix + o.FConnection.PreviewResourceImage;
            o.VConnection.PreviewResourceImage = prNamePrefix + o.VConnection.PreviewResourceImage;
            o.Ridge.PreviewResourceImage = prNamePrefix + o.Ridge.PreviewResourceImage;
            o.Nogging.PreviewResourceImage = prNamePrefix + o.Nogging.PreviewResourceImage;
            o.Nogging2.PreviewResourceImage = prNamePrefix + o.Nogging2.PreviewResourceImage;
            o.VerticalNogging.PreviewResourceImage = prNamePrefix + o.VerticalNogging.PreviewResourceImage;
            o.Brace.PreviewResourceImage = o.Brace.PreviewResourceImage;
            // The returned nodes belong to this new instance alone until SetTo hands their
            // references to another instance.
            return o;
        }
        /// <summary>
        /// Same steps as GetFloorInfo, using the RoofFrame folder and a "Roof" prefix. The captions
        /// reuse the floor resource keys.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Same construction as GetFloorInfo, so the host constructor's steel and nogging edits
            // do not run here either.
            TreeNodesInfoVM o = new TreeNodesInfoVM();
            o.Ft = FrameHostType.RoofFrame;
            o.Ct = ConfigurationType.Wood;
            // Uses the same file names as the floor builder, under Tree\RoofFrame. For example,
            // Nogging2 ends at Tree\RoofFrame\ContinuousNoging.png.
            o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            o.WallFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            o.WindowFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            o.DoorFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            o.OpeningFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            o.LConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            o.TConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            o.FConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            o.VConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            o.Ridge.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            o.Brace.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            o.HorAdditionalElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            o.VerAdditionalElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            o.CutOpenings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            o.DetailsOnHorElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            o.DetailsOnStud.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            o.VertHolesElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            o.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            o.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            o.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            o.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            o.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            o.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // The same visibility set as floors: WindowFraming and Ridge shown; DoorFraming and
            // the L, T and V connections hidden.
            o.WindowFraming.IsVisible = true;
            o.DoorFraming.IsVisible = false;
            o.Ridge.IsVisible = true;
            o.LConnection.IsVisible = false;
            o.TConnection.IsVisible = false;
            o.VConnection.IsVisible = false;
            o.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Example: Ridge "OpeningFrame" becomes "RoofOpeningFrame".
            string prNamePrefix = "Roof";
            // Example: WallFraming "OpeningFrame" becomes "RoofOpeningFrame", and Nogging
            // "Nogging" becomes "RoofNogging".
            o.WallFraming.PreviewResourceImage = prNamePrefix + o.WallFraming.PreviewResourceImage;
            o.WindowFraming.PreviewResourceImage = prNamePrefix + o.WindowFraming.PreviewResourceImage;
            o.DoorFraming.PreviewResourceImage = prNamePrefix + o.DoorFraming.PreviewResourceImage;
            o.OpeningFraming.PreviewResourceImage = prNamePrefix + o.OpeningFraming.PreviewResourceImage;
            o.LConnection.PreviewResourceImage = prNamePrefix + o.LConnection.PreviewResourceImage;
            o.TConnection.PreviewResourceImage = prNamePrefix + o.TConnection.PreviewResourceImage;
            o.FConnection.PreviewResourceImage = prNamePrefix + o.FConnection.PreviewResourceImage;
            o.VConnection.PreviewResourceImage = prNamePrefix + o.VConnection.PreviewResourceImage;
            o.Ridge.PreviewResourceImage = prNamePrefix + o.Ridge.PreviewResourceImage;
            o.Nogging.PreviewResourceImage = prNamePrefix + o.Nogging.PreviewResourceImage;
            o.Nogging2.PreviewResourceImage = prNamePrefix + o.Nogging2.PreviewResourceImage;
            o.VerticalNogging.PreviewResourceImage = prNamePrefix + o.VerticalNogging.PreviewResourceImage;
            o.Brace.PreviewResourceImage = o.Brace.PreviewResourceImage;
            // The host constructor turns this into the roof tree by copying these nodes with
            // SetTo.
            return o;
        }
        /// <summary>
        /// Always starts from a wall-frame instance, so Ft stays WallFrame and the Log folder icons
        /// are used whatever host is passed. GetSidingInfo and GetBattenInfo build on this result
        /// and apply their host-specific changes afterwards.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType ft)
        {
            // Passes WallFrame and leaves the material at its Wood default, so no floor or roof
            // nodes are taken and no steel icons are set. Nogging2's preview is already "Bridging"
            // from that constructor before it is replaced below.
            TreeNodesInfoVM o = new TreeNodesInfoVM(IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.WallFrame);
            // WoodLog makes GetPreviewImage use the "Log" prefix.
            o.Ct = ConfigurationType.WoodLog;
            o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            o.CommonSettings.PreviewResourceImage = "LogWallFrame";
            o.WallFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            o.WindowFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            o.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            o.DoorFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            o.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            o.OpeningFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            o.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            o.LConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            o.TConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            o.FConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            o.VConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            o.Ridge.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            // The Nogging, Nogging2 and VerticalNogging previews all point at the same
            // "LogOpeningFrame" picture.
            o.Nogging.PreviewResourceImage = "LogOpeningFrame";
            o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            o.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            o.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A fixed caption, not read from localization. GetSidingInfo replaces it.
            o.Nogging.DisplayName = "Wood Log";
            o.Brace.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log trees hide Brace, Ridge, CutOpenings, DetailsOnStud, VertHolesElements and
            // DetailsOnHorElements. They show all four connection nodes and both
            // additional-element nodes. Nodes not listed keep the visibility their TreeNodeInfoVM
            // was given.
            o.Brace.IsVisible = false;
            o.Ridge.IsVisible = false;
            o.LConnection.IsVisible = true;
            o.TConnection.IsVisible = true;
            o.VConnection.IsVisible = true;
            o.FConnection.IsVisible = true;
            o.CutOpenings.IsVisible = false;
            o.HorAdditionalElements.IsVisible = true;
            o.DetailsOnStud.IsVisible = false;
            o.VerAdditionalElements.IsVisible = true;
            o.VertHolesElements.IsVisible = false;
            o.DetailsOnHorElements.IsVisible =false;

            // Overrides the "LogOpeningFrame" door preview set earlier, so the door node ends with
            // the bottom-plate-cut picture.
            o.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // The four connection nodes share the "LogOpeningFrame" preview, the same name used
            // for the opening and nogging nodes.
            o.LConnection.PreviewResourceImage = "LogOpeningFrame";
            o.TConnection.PreviewResourceImage = "LogOpeningFrame";
            o.FConnection.PreviewResourceImage = "LogOpeningFrame";
            o.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Replaces the Log folder icon set earlier for Nogging2 with the shared
            // Tree\Noging.png.
            o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return o;
        }
        /// <summary>
        /// Ct comes from the caller, unlike in the other builders, and GetPreviewImage reads it
        /// back to choose the prefix. Preview names are left at the wall defaults.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            // Like GetLogInfo, it always builds a wall instance with the default material, and the
            // ft argument is not read.
            TreeNodesInfoVM o = new TreeNodesInfoVM(IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType.WallFrame);
            // GetPreviewImage then picks the prefix from cf. Siding and WoodLog give "Log",
            // Batting gives "Batten", VerticalSiding gives "VerticalSiding", Wood gives an empty
            // prefix on a wall instance, and any other value gives an empty prefix.
            o.Ct = cf;
            o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            // Of all the preview names, only this one changes. The rest keep the wall initializer
            // names, for example "OpeningFrame".
            o.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            o.WallFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            o.WindowFraming.ResourceImage ="pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            o.DoorFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            o.OpeningFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            o.LConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            o.TConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            o.FConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            o.VConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            o.Ridge.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            o.Brace.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            o.Brace.IsVisible = false;
            // Hidden only when the concrete tool is active and the tree is not forced open.
            o.Nogging.IsVisible = IsHorizontalNoggingVisible(o.Ct);
            // Unlike Nogging, Nogging2 stays visible even with the concrete tool active.
            o.Nogging2.IsVisible = true;
            o.TConnection.IsVisible = false;
            o.DetailsOnStud.IsVisible = false;
            o.CutOpenings.IsVisible = false;
            o.HorAdditionalElements.IsVisible = true;
            o.VerAdditionalElements.IsVisible = true;
            o.VertHolesElements.IsVisible = false;
            o.DetailsOnHorElements.IsVisible = false;
            // The later assignment wins, so TConnection ends visible in nailer trees.
            o.TConnection.IsVisible = true;
            return o;
        }
        /// <summary>
        /// Builds on GetSidingInfo for the same host, then swaps Ct and the previews. Ct changes
        /// only after all siding steps have run.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // The host-specific flooring or wall-siding setup from GetSidingInfo is already
            // applied when this method starts changing things.
            TreeNodesInfoVM o = GetSidingInfo(ft);
            o.Ct = ConfigurationType.VerticalSiding;
            // On floors and roofs this replaces "FlooringWallFrame", so a vertical siding floor
            // tree shows "VerticalSidingWallFrame".
            o.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            o.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            o.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            o.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            o.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // Replaces the bottom-plate-cut Log picture with the vertical siding version on walls,
            // and replaces "LogOpeningFrame" on other hosts.
            o.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            // The icon changes from here on apply to every host. On floors and roofs they replace
            // the Nogging2, VerticalNogging and CommonSettings flooring icons that GetSidingInfo
            // set.
            o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            o.Nogging.PreviewResourceImage = "LogOpeningFrame";
            o.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // Of the two VerticalNogging assignments, the second takes effect:
            // VerticalSiding\VerticalNoging.png.
            o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings ends with the same VerticalNoging.png picture as VerticalNogging.
            o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            
            return o;
        }
        /// <summary>
        /// Builds on GetLogInfo, so every Log setting not overwritten here stays in effect. Any
        /// host other than WallFrame and RoofFrame takes the "Floor" folders.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // GetLogInfo does not read ft, so every host-dependent choice for siding happens in
            // the branch below.
            TreeNodesInfoVM o = GetLogInfo(ft);
            o.Ct = ConfigurationType.Siding;
            // The value for wall siding; the non-wall branch replaces it with "FlooringWallFrame".
            o.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            o.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            // On floors and roofs the branch below replaces this caption with the longitudinal
            // flooring one.
            o.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            if (ft != FrameHostType.WallFrame)
            {
                // Defaults to "Floor", so any host that is neither WallFrame nor RoofFrame uses
                // the Floor_Flooring and FloorFrame folders.
                string prName = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    prName = "Roof";
                // The folder is prName + "_Flooring"; for ft = RoofFrame this gives
                // "Tree\Roof_Flooring\Common_Settings.png".
                o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Common_Settings.png";
                o.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                o.WallFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Wall_Framing.png";
                o.WindowFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Window_Framing.png";
                // Window, door and opening previews all become "LogOpeningFrame". For doors this
                // replaces the bottom-plate-cut picture GetLogInfo set.
                o.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                o.DoorFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Door_Framing.png";
                o.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                o.OpeningFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Opening_Framing.png";
                o.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                o.LConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\L_Connections.png";
                o.TConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\T_Connections.png";
                o.FConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Free_End_Connection.png";
                o.VConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\V_Connections.png";
                o.Ridge.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Ridge.png";
                o.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Nogging and Nogging2 both use the flooring Common_Settings.png picture, not a
                // nogging picture.
                o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Common_Settings.png";
                o.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Common_Settings.png";
                o.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                // Example: for floors the path is Tree\Floor_Flooring\FLFlooring.png.
                o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\FLFlooring.png";
                // A fixed caption, not read from localization.
                o.Nogging2.DisplayName = "Flooring";
                o.Brace.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Flooring\\Bracing.png";
                o.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // On floors and roofs WallFraming, WindowFraming, FConnection, Nogging2 and
                // VerticalNogging are shown; DoorFraming and the L, T and V connections are
                // hidden. Brace is hidden here but recomputed after the branch.
                o.WallFraming.IsVisible = true;
                o.WindowFraming.IsVisible = true;
                o.DoorFraming.IsVisible = false;
                o.LConnection.IsVisible = false;
                o.FConnection.IsVisible = true;
                o.Ridge.IsVisible = IsRidgeVisible(o.Ct);

                o.VConnection.IsVisible = false;
                o.TConnection.IsVisible = false;
                o.Nogging2.IsVisible = true;
                o.Brace.IsVisible = false;
                o.VerticalNogging.IsVisible = true;
                o.Nogging.IsVisible = IsHorizontalNoggingVisible(o.Ct);
                o.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                // These captions replace the siding captions set before the branch, naming the two
                // directions of flooring.
                o.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three nodes use the plain frame folders instead of the flooring ones:
                // prName + "Frame" gives "Tree\FloorFrame\AddVer.png" for floors.
                o.VerAdditionalElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "Frame\\AddVer.png";
                o.HorAdditionalElements.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "Frame\\AddHor.png";
                o.CutOpenings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "Frame\\CutOpenings.png";

            }
            else
            {
                // Wall siding gives VerticalNogging the "VerticalSidingOpeningFrame" preview and
                // moves its icon into the VerticalSiding folder.
                o.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";

                o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";

                // Replaces the "LogOpeningFrame" preview GetLogInfo gave Nogging2. Its icon goes
                // back to the shared Tree\Noging.png.
                o.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                // Of the two VerticalNogging icon assignments in this branch, this later one takes
                // effect.
                o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                o.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                o.LConnection.PreviewResourceImage = "LogOpeningFrame";
                o.TConnection.PreviewResourceImage = "LogOpeningFrame";
                o.FConnection.PreviewResourceImage = "LogOpeningFrame";
                o.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // L, F and T connections are shown on wall siding. GetLogInfo already set these
                // three to visible.
                o.LConnection.IsVisible = true;
                o.FConnection.IsVisible = true;

                o.Ridge.IsVisible = IsRidgeVisible(o.Ct);
                o.TConnection.IsVisible = true;
            }

            // Runs after both branches and overrides them. CutOpenings, which GetLogInfo hid, is
            // shown again, and Ridge, Brace, DetailsOnStud and the hole and detail nodes are reset
            // for every host.
            o.CutOpenings.IsVisible = true;
            // Example: with the concrete tool active and OPEN_ALL_TREE off, both Ridge and Brace
            // end hidden on every host.
            o.Ridge.IsVisible = IsRidgeVisible(o.Ct);
            o.HorAdditionalElements.IsVisible = true;
            o.VerAdditionalElements.IsVisible = true;
            o.Brace.IsVisible = IsBraceVisible(o.Ct);
            o.DetailsOnStud.IsVisible = false;

            o.VertHolesElements.IsVisible = false;
            o.DetailsOnHorElements.IsVisible = false;

            return o;
        }
        /// <summary>
        /// The ct argument is not read. Ridge, brace and horizontal nogging visibility all follow
        /// IsConcreteVisible alone.
        /// </summary>
        static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// True unless the concrete tool is active. GLOBAL_SETTINGS.OPEN_ALL_TREE forces every node
        /// that depends on this to show.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            // Example: if the concrete tool is not active, the result is true. If the tool is
            // active, the result is true only when OPEN_ALL_TREE is on.
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }
        /// <summary>
        /// Builds on GetSidingInfo, and so on GetLogInfo, keeping their visibility rules. It then
        /// applies batten previews and captions.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Every siding rule carries over, including the final block that shows CutOpenings and
            // sets Ridge and Brace from the concrete check.
            TreeNodesInfoVM o = GetSidingInfo(ft);
            // Batting makes GetPreviewImage use the "Batten" prefix.
            o.Ct = IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Batting;
            o.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            o.Nogging.DisplayName = "Horizontal Siding";
            o.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            o.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            // Copies the door preview assigned just above, so it must stay after that line; both
            // end as "BattenOpeningFrame".
            o.OpeningFraming.PreviewResourceImage = o.DoorFraming.PreviewResourceImage;

            // On walls this replaces the siding Nogging2 preview "NoggingNotAlternating" and the
            // VerticalNogging preview "VerticalSidingOpeningFrame".
            o.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            o.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            o.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            o.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            o.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            o.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            o.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // The same host split as GetSidingInfo: RoofFrame uses "Roof", and every other
            // non-wall host uses "Floor".
            if (ft != FrameHostType.WallFrame)
            {
                string prName = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    prName = "Roof";
                // The folder is prName + "_Batten", for example "Tree\Floor_Batten\Ridge.png".
                // VerticalNogging alone uses the plain "FloorFrame" or "RoofFrame" folder.
                o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Common_Settings.png";
                o.WallFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Wall_Framing.png";
                o.WindowFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Window_Framing.png";
                o.DoorFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Door_Framing.png";
                o.OpeningFraming.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Opening_Framing.png";
                o.LConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\L_Connections.png";
                o.TConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\T_Connections.png";
                o.FConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Free_End_Connection.png";
                o.VConnection.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\V_Connections.png";
                o.Ridge.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Ridge.png";
                o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Noging.png";
                o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Noging.png";
                o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "Frame\\ContinuousNoging.png";
                o.Brace.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prName + "_Batten\\Bracing.png";
                // The final CommonSettings preview for floor and roof battens.
                o.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                o.Nogging.DisplayName = "Batten";
                // L, T and F connections switch to "BattenFreeEnd"; VConnection keeps
                // "BattenOpeningFrame" from above.
                o.LConnection.PreviewResourceImage = "BattenFreeEnd";
                o.TConnection.PreviewResourceImage = "BattenFreeEnd";
                o.FConnection.PreviewResourceImage = "BattenFreeEnd";
                // Floors and roofs hide LConnection, TConnection and Nogging2 and show
                // WallFraming, FConnection and VerticalNogging. DoorFraming and VConnection stay
                // hidden from the siding branch.
                o.WallFraming.IsVisible = true;
                o.LConnection.IsVisible = false;
                o.FConnection.IsVisible = true;
                o.Ridge.IsVisible = IsRidgeVisible(o.Ct);
                o.TConnection.IsVisible = false;
                o.Nogging2.IsVisible = false;
                o.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall battens take the VerticalNogging icon from the Log folder and the
                // horizontal nailer captions for both nogging nodes.
                o.VerticalNogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                o.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer","");
                o.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2","");
                o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // Of the two Nogging icon assignments, this later one takes effect, and
                // CommonSettings uses the same HorizontalNailer picture.
                o.Nogging.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                o.CommonSettings.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                o.Nogging2.ResourceImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // Replaces the "SidingWallFrame" preview set before the branch.
                o.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                o.LConnection.IsVisible = true;
                o.FConnection.IsVisible = true;
                o.Ridge.IsVisible = IsRidgeVisible(o.Ct);
            }
            // Applies after both branches and replaces the vertical siding caption that
            // GetSidingInfo set.
            o.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return o;
        }
        /// <summary>
        /// Copies node references, not node contents. Afterwards the target and this instance share
        /// the same TreeNodeInfoVM objects, so a later edit through either one is seen by both. A
        /// null target is ignored. A new node property has to be added here too, or the floor and
        /// roof constructor path keeps the wall default for that node.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {  

            // A null target returns without doing anything.
            if (TreeInfo != null)
            {
                // Ct and Ft are copied together with the nodes, so the target's GetPreviewImage
                // and SetTabNames then behave as this instance's would. The assignments below copy
                // all 20 node properties.
                TreeInfo.Ct = this.Ct;             
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }
        /// <summary>
        /// Each node is matched to the first tab with the same TAG and written in its own try. A
        /// missing tab or a failing setter therefore does not stop the others. If TreeTabs is null
        /// every lookup throws, and the method then changes nothing.
        /// </summary>
        internal void SetTo(IxneVio.Wpf.Extensions.ObservableCollections.ObservableCollectionEx<IxneVio.Revit.FramingExtensions4D.Forms.RP.NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {

                // FirstOrDefault gives null when no tab has the TAG, and the two-argument SetTo
                // skips a null tab, so a missing tab does nothing. Matching uses case-sensitive
                // string equality and updates only the first tab with that TAG.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {

                // A null entry in TreeTabs throws inside the lambda for any lookup that reaches it
                // before a match. The catch then skips that node only.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {

                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {

                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {

                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            { 
                // Matching uses these string literals, not the TAG stored on each TreeNodeInfoVM,
                // so the steel TAG edit in the constructor does not change which tab this node
                // feeds.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            // Bridging tabs take the Nogging and Nogging2 node info, so one node can feed two
            // tabs.
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            // The tab TAG is "VerHoleElements" while the node property is VertHolesElements. The
            // string must match the tab's TAG, not the property name.
            try
            { 
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }
            try
            { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            { SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }

        }
        /// <summary>
        /// Writes the caption and icon. Visibility is pushed only when the tree is not forced open,
        /// so with OPEN_ALL_TREE each tab keeps its own visibility. A null realNode is skipped. A
        /// null nodeInfo throws before anything is written, and the exception is swallowed. A throw
        /// from a later setter leaves the earlier assignments in place.
        /// </summary>
        void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// A preview name is a prefix plus a base name, with the prefix chosen from Ct. Example: Ct
        /// = Batting, tag "DoorFraming" and KingStud give "BattenDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
           
            // An empty prefix selects the wall picture names.
            string prName="";
            // Siding and WoodLog share the "Log" pictures. Wood gives "Floor" for every non-wall
            // host, roofs included. Any Ct not listed keeps an empty prefix and gets the wall
            // names.
            switch (Ct)
            {
                case ConfigurationType.Siding:
                case ConfigurationType.WoodLog:
                    prName = "Log";
                    break;                 
                case ConfigurationType.Batting:
                    prName = "Batten";
                    break;
                case ConfigurationType.Wood:
                    {
                        if (Ft != FrameHostType.WallFrame) prName = "Floor";
                        break;
                    }
                case ConfigurationType.VerticalSiding:
                    prName = "VerticalSiding";
                    break;
            }
            try
            {
                switch (tag)
                {

                    // Openings use the window pictures. Example: Ct = Siding with KingStud gives
                    // "LogWindowFraming_King_Studs".
                    case "OpeningFraming":
                    case "WindowFraming":
                        {
                            switch (studType)
                            {
                                case StudType.KingStud:
                                    return prName + "WindowFraming_King_Studs";
                                case StudType.SillStud:
                                    return prName + "WindowFraming_Sill";
                                case StudType.TrimmerStud:
                                    return prName + "WindowFraming_Trimmer_Studs";
                                case StudType.TopTrimmerStud:
                                    return prName + "WindowFraming_Top_Trimmer_Studs";
                                case StudType.BottomCripleStud:
                                    return prName + "WindowFraming_Bottom_Cripple_Studs";
                                case StudType.TopCrippleStud:
                                    return prName + "WindowFraming_Top_Cripple_Studs";
                                case StudType.BottomTrimmerStud:
                                    return prName + "WindowFraming_Bottom_Trimmer_Studs";
                                // Both header stud types share one header picture.
                                case StudType.HeaderStud:
                                case StudType.TopSupportHeaderStud:
                                    return prName + "WindowFraming_Header";
                                default:
                                    // Falls back to the node's own preview name, which already
                                    // carries any host prefix, so prName is not added again.
                                    return this.WindowFraming.PreviewResourceImage;          
                            }                          
                        }
                    // Door tags have no cases for BottomCripleStud or BottomTrimmerStud, so those
                    // stud types fall to the door node's own preview name.
                    case "DoorFraming":
                        {
                            switch (studType)
                            {
                                case StudType.KingStud:
                                    return prName + "DoorFraming_King_Studs";
                                case StudType.SillStud:
                                    // Doors reuse the window sill picture.
                                    return prName + "WindowFraming_Sill";
                                case StudType.TrimmerStud:
                                    return prName + "DoorFraming_Trimmer_Studs";
                                case StudType.TopTrimmerStud:
                                    return prName + "DoorFraming_Top_Trimmer_Studs";
                                case StudType.TopCrippleStud:
                                    return prName + "DoorFraming_Top_Cripple_Studs";
                                case StudType.HeaderStud:
                                case StudType.TopSupportHeaderStud:
                                    return prName + "DoorFraming_Header";
                                default:
                                    return this.DoorFraming.PreviewResourceImage;
                            }
                        }
                    // Any other tag lands here, including "Nogging", the connection tags and a
                    // null tag.
                    default:
                        {
                            switch (studType)
                            {
                                // Example: Ct = VerticalSiding with TopStud gives
                                // "VerticalSidingWallFraming_Top_Plate".
                                case StudType.TopStud:
                                    return prName + "WallFraming_Top_Plate";
                                case StudType.BottomStud:
                                    // Only the bottom plate reads the tag, to choose the cut or
                                    // not-cut picture.
                                    switch (tag)
                                    {
                                        case "Bottom_Plate_Cut":
                                            return prName + "WallFraming_Bottom_Plate_Cut";
                                        // The tag must match this exactly, including the double
                                        // underscore; any other tag gives the plain bottom plate
                                        // picture.
                                        case "Bottom_Plate__Not_Cut":
                                            return prName + "WallFraming_Bottom_Plate__Not_Cut";
                                        default:
                                            return prName + "WallFraming_Bottom_Plate";
                                    }
                                case StudType.NoggingStud:
                                    // The tag itself is the base name; for example, Ct = WoodLog
                                    // and tag "Nogging" give "LogNogging".
                                    return prName + tag;                                    
                                // Example: Ct = Batting with VerticalStud gives
                                // "BattenWallFraming_Vertical_Stud".
                                case StudType.VerticalStud:
                                    return prName + "WallFraming_Vertical_Stud";
                                default:
                                    // Example: Ct = Batting gives "BattenOpeningFrame", the same
                                    // name GetBattenInfo gives most batten nodes.
                                    return prName + "OpeningFrame";

                            }
                        }
                }
            }
            catch { }
            // Reached only when the switch throws, since every case returns.
            return this.OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule providers inside each tab by their stud type. Tabs for details, holes
        /// and additional elements are skipped and keep their names. Each tab runs in its own try,
        /// so one failing tab leaves the rest renamed.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            // The outer try catches anything the per-tab tries do not, such as a failure while
            // enumerating treeTabs.
            try
            {
                // A null collection leaves every name unchanged.
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            // Null tabs and tabs without providers are passed over.
                            if (tab?.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" && tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                            {
                                // Providers are renamed in place. Only each provider's DisplayName
                                // changes, never the collection.
                                foreach(var ruleProv in tab.RuleParamProvider)
                                {
                                    // Providers tagged CustomDisplayName keep their name and are
                                    // not checked for nested openings either.
                                    if (ruleProv.TAG == "CustomDisplayName")
                                        continue;
                                    // These custom and joined providers keep their names, but they
                                    // still reach the nested-opening step below.
                                    if (ruleProv.TAG!= "CustomHeaderSill" && ruleProv.TAG!= "JoinedOpeningBottomTrimmer" && ruleProv.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // The provider's group name is passed as the fallback, so
                                        // a provider with no stud name keeps its group name before
                                        // any nogging suffix is added.
                                        string displayName = GetTabName(Ct, ruleProv.TAG, ruleProv.GroupName, ruleProv.StudsType, mt);
                                        // Nogging providers get an index suffix so that several of
                                        // them in one tab stay distinct. NoggingBlockVm uses its
                                        // own index string.
                                        if (ruleProv is Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingInfo)
                                            ruleProv.DisplayName = displayName  +
                                                Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                        else if (ruleProv is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlock)
                                            ruleProv.DisplayName = displayName + noggingBlock.GetIndexString();
                                        else
                                            ruleProv.DisplayName = displayName;
                                    }
                                    // Double-tab openings hold more providers inside their rule
                                    // parameter values, and those are renamed by the same rules.
                                    // At that level only CustomHeaderSill and CustomDisplayName
                                    // are excluded.
                                    if(ruleProv is IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase openingVM)
                                    {
                                        // A throw while walking this opening's nested values stops
                                        // the rest of that opening only. The outer loop moves on
                                        // to the next provider.
                                        try
                                        {
                                            foreach(var ruleParam in openingVM.RuleParameters)
                                            {
                                                // Only values that are an ObservableCollectionEx of
                                                // IRuleParameterExtendedProvider are walked; null
                                                // items inside are skipped.
                                                if(ruleParam.ValueObject is Wpf.Extensions.ObservableCollections.ObservableCollectionEx<Classes.DataClasses.DefaultConfig.IRuleParameterExtendedProvider> collection)
                                                {
                                                    foreach(var item in collection)
                                                    {
                                                        if(item != null && item.TAG != "CustomHeaderSill" && item.TAG != "CustomDisplayName")
                                                        {
                                                            // Nested items are named from their own TAG, group
                                                            // name and stud type, but with this instance's Ct
                                                            // and the same material.
                                                            string displayName = GetTabName(Ct, item.TAG, item.GroupName , item.StudsType, mt);
                                                            if (item is Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingInfo)
                                                                item.DisplayName = displayName +
                                                                    Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                            else if (item is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlock)
                                                                item.DisplayName = displayName + noggingBlock.GetIndexString();
                                                            else
                                                                item.DisplayName = displayName;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }

                            }
                        }
                        catch { }
                    }
                }
            }

            catch { }
        }

        /// <summary>
        /// Returns defaultValue, which callers pass as the group name, when st is INVALID, when the
        /// lookup returns blank or whitespace, or when it throws. Example: st = INVALID returns the
        /// group name unchanged.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID skips the lookup entirely and goes straight to the fallback.
                if(st != StudType.INVALID)
                {
                    // The configuration, material and tab tag are passed through unchanged, so the
                    // same stud type can get a different name in different tabs or configurations.
                    string name= StudTypeUtilities.GetEnumName(st, ct,mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(name))
                        return name;
                }
                
            }
            catch { }
            return defaultValue;
        }
    }
}

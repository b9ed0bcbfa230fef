/*
 * Builds the captions, icons, preview-image keys and visibility flags for the settings dialog's
 * tree of framing topics, then applies them to the live tree tabs. Each instance holds one
 * TreeNodeInfoVM per topic. Static factories start from a default instance and rewrite those nodes
 * for floor, roof, log, nailer, siding, vertical-siding and batten layouts, and some factories
 * build on others (log, then siding, then batten or vertical siding). Callers then use SetTo on a
 * tab collection to copy names, images and visibility by tag, and SetTabNames to rename panes.
 * GetPreviewImage maps a tag and stud type to a prefixed preview key.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses;
using Autodesk.Revit.DB.Structure;
using System.ComponentModel;
using System.Linq;

namespace DrareRa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one node descriptor per tree topic, plus the host type (Ft) and configuration type
    /// (Ct) that the factories set and that GetPreviewImage and SetTabNames later read. Node
    /// properties hand out the shared TreeNodeInfoVM objects themselves, so changing a node through
    /// a property changes it for every holder of that reference.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Starts as FloorFrame, and the parameterless constructor never changes it. An instance
        /// built without a factory or the two-argument constructor therefore counts as non-wall, so
        /// GetPreviewImage gives it the "Floor" prefix when Ct is Wood.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Host type that picks the Floor prefix in GetPreviewImage. The two-argument constructor
        /// and the floor, roof and SetTo paths assign it; the Log-based factories inherit WallFrame
        /// from GetLogInfo's base instance.
        /// </summary>
        public FrameHostType Ft { get => _ft; set => _ft = value; }
        /// <summary>
        /// Configuration type that picks the preview prefix in GetPreviewImage and is passed to
        /// GetTabName. It keeps the enum's default value until a factory or SetTo assigns it.
        /// </summary>
        public Classes.DataClasses.DefaultConfig.Config.ConfigurationType Ct { get => ct; set => ct = value; }
        /// <summary>
        /// The node properties only pass the backing field through. Their setters replace the whole
        /// node object, and SetTo(TreeNodesInfoVM) relies on that to make another instance share
        /// this instance's nodes.
        /// </summary>
        public TreeNodeInfoVM CommonSettings { get => _commonSettings; set => _commonSettings = value; }
        public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }
        public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }
        public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }
        public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }
        public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }
        public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }
        public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }
        public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }
        public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }
        public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }
        public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }
        public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }
        public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }
        public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }
        public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }
        public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }
        public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }
        public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }
        public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }

        /// <summary>
        /// Field initializers run before any constructor body, so every instance, including the
        /// temporary ones the factories create, gets its own fresh set of nodes. These start with
        /// icons from the generic Tree folder, which the factories then replace with icons from
        /// host- or layout-specific folders.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// The literal caption here does not last: the parameterless constructor overwrites
        /// WallFraming's DisplayName with a host-based or roof-specific caption.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        /// <summary>
        /// The caption loaded here with the free-end key is replaced in the parameterless
        /// constructor, which reads FConnection's caption from a different localization key.
        /// </summary>
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        /// <summary>
        /// Brace is the last node initializer. Every node field is declared after the properties
        /// that use it, which is legal in C# because declaration order does not matter for members.
        /// </summary>
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Backing field for Ct. Nothing in the constructors assigns it.
        /// </summary>
        Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct;

        /// <summary>
        /// Runs after the field initializers and only adjusts captions. It reads GLOBAL_STATE, so
        /// the captions depend on the global host and roof state at the moment of construction, not
        /// on any argument.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The wall caption joins the global host string, a single space, and the localized
            // "framing" caption.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            // When the global state reports a roof, this replaces the joined caption entirely with
            // the roof-specific caption, so the host string is not used.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // Reloads the four connection captions after the initializers have run. For
            // FConnection the key differs from the one used in its initializer, so this value is
            // the one that stays.
            LConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then optionally swaps in a whole floor or
        /// roof node set, and then applies material and host icon overrides. The order matters
        /// because each later block writes over the nodes the earlier block installed. With the
        /// default material, Wood, and a WallFrame host, nothing beyond the default state and Ft
        /// changes.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            // Only floor and roof hosts, or any non-wall host, get a replacement node set. For any
            // host other than RoofFrame, the floor layout is used.
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // GetRoofInfo builds a separate temporary instance, and SetTo copies its Ct,
                    // Ft and node references into this object. Afterwards this object's fields
                    // point at the temporary instance's nodes, and its own initial nodes are no
                    // longer referenced.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    GetFloorInfo().SetTo(this);
                }
            }
            // For steel, both nogging nodes switch to the bridging icon and the "Bridging" preview
            // key with tag "Nogging". The write goes through _nogging, which after a floor or roof
            // SetTo refers to the copied node.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                _nogging2.PreviewResourceImage = "Bridging";
            }
            // For non-wall hosts, this block replaces the nogging icons set just above, so a steel
            // floor or roof keeps only the tag and preview changes from the steel block.
            if (ft != FrameHostType.WallFrame)
            {
                // Enum ToString gives the member name, which becomes a folder name. For example,
                // FloorFrame gives ...Tree\FloorFrame\Noging.png for Nogging and
                // ...Tree\FloorFrame\ContinuousNoging.png for Nogging2.
                string val = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + val + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + val + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Builds a wood floor layout on a fresh default instance. It sets Ft and Ct, points every
        /// icon at the FloorFrame folder, adjusts captions and visibility, and then prefixes
        /// preview keys with "Floor". The two-argument constructor copies this result into itself
        /// through SetTo.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            TreeNodesInfoVM tn = new TreeNodesInfoVM();
            tn.Ft = FrameHostType.FloorFrame;
            tn.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Wood;
            // Every node's icon is replaced by the matching file in the FloorFrame folder.
            // DetailsOnStud and DetailsOnHorElements both use DetailsOnHorizontal.png, and
            // VerticalNogging shares Nogging2's ContinuousNoging.png.
            tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            tn.WallFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            tn.WindowFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            tn.DoorFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            tn.OpeningFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            tn.LConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            tn.TConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            tn.FConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            tn.VConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            tn.Ridge.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            tn.Brace.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            tn.HorAdditionalElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            tn.VerAdditionalElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            tn.CutOpenings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            tn.DetailsOnHorElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            tn.DetailsOnStud.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            tn.VertHolesElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // CommonSettings gets an absolute preview key here and is not part of the "Floor"
            // prefixing loop below, so it is not prefixed a second time.
            tn.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            tn.VerAdditionalElements.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            // The stud-details, horizontal-details and service-hole nodes switch to their
            // floor-specific caption keys.
            tn.DetailsOnStud.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tn.DetailsOnHorElements.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            tn.CutOpenings.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tn.VertHolesElements.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Floor hides the door and the L, T and V connection nodes and shows window framing
            // and ridge. FConnection, Nogging and the others keep their current visibility. These
            // flags reach the real tree only through the private SetTo when OPEN_ALL_TREE is
            // false.
            tn.WindowFraming.IsVisible = true;
            tn.DoorFraming.IsVisible = false;
            tn.Ridge.IsVisible = true;
            tn.LConnection.IsVisible = false;
            tn.TConnection.IsVisible = false;
            tn.VConnection.IsVisible = false;
            tn.Ridge.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Each listed node's current preview key is prefixed, not replaced. For example, a key
            // of "OpeningFrame" becomes "FloorOpeningFrame", and "Bridging" becomes
            // "FloorBridging". Calling this prefixing twice on the same nodes would give
            // "FloorFloor…".
            string type = "Floor";

            tn.WallFraming.PreviewResourceImage = type + tn.WallFraming.PreviewResourceImage;
            tn.WindowFraming.PreviewResourceImage = type + tn.WindowFraming.PreviewResourceImage;
            tn.DoorFraming.PreviewResourceImage = type + tn.DoorFraming.PreviewResourceImage;
            tn.OpeningFraming.PreviewResourceImage = type + tn.OpeningFraming.PreviewResourceImage;
            tn.LConnection.PreviewResourceImage = type + tn.LConnection.PreviewResourceImage;
            tn.TConnection.PreviewResourceImage = type + tn.TConnection.PreviewResourceImage;
            tn.FConnection.PreviewResourceImage = type + tn.FConnection.PreviewResourceImage;
            tn.VConnection.PreviewResourceImage = type + tn.VConnection.PreviewResourceImage;
            tn.Ridge.PreviewResourceImage = type + tn.Ridge.PreviewResourceImage;
            tn.Nogging.PreviewResourceImage = type + tn.Nogging.PreviewResourceImage;
            tn.Nogging2.PreviewResourceImage = type + tn.Nogging2.PreviewResourceImage;
            tn.VerticalNogging.PreviewResourceImage = type + tn.VerticalNogging.PreviewResourceImage;
            tn.Brace.PreviewResourceImage = tn.Brace.PreviewResourceImage;
            return tn;
        }

        /// <summary>
        /// Same construction as GetFloorInfo but for a roof. Icons come from the RoofFrame folder,
        /// CommonSettings preview is "RoofWallFrame", and the other preview keys get a "Roof"
        /// prefix. The caption, ridge and visibility settings use the same localization keys and
        /// flags as the floor layout.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM tn = new TreeNodesInfoVM();
            tn.Ft = FrameHostType.RoofFrame;
            tn.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Wood;
            tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            tn.WallFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            tn.WindowFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            tn.DoorFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            tn.OpeningFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            tn.LConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            tn.TConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            tn.FConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            tn.VConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            tn.Ridge.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            tn.Brace.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            tn.HorAdditionalElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            tn.VerAdditionalElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            tn.CutOpenings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            tn.DetailsOnHorElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            tn.DetailsOnStud.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            tn.VertHolesElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            tn.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            tn.VerAdditionalElements.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            tn.DetailsOnStud.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            tn.DetailsOnHorElements.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            tn.CutOpenings.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            tn.VertHolesElements.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            tn.WindowFraming.IsVisible = true;
            tn.DoorFraming.IsVisible = false;
            tn.Ridge.IsVisible = true;
            tn.LConnection.IsVisible = false;
            tn.TConnection.IsVisible = false;
            tn.VConnection.IsVisible = false;
            tn.Ridge.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prefixing works as on the floor path. For example, a preview key "Nogging" becomes
            // "RoofNogging".
            string type = "Roof";

            tn.WallFraming.PreviewResourceImage = type + tn.WallFraming.PreviewResourceImage;
            tn.WindowFraming.PreviewResourceImage = type + tn.WindowFraming.PreviewResourceImage;
            tn.DoorFraming.PreviewResourceImage = type + tn.DoorFraming.PreviewResourceImage;
            tn.OpeningFraming.PreviewResourceImage = type + tn.OpeningFraming.PreviewResourceImage;
            tn.LConnection.PreviewResourceImage = type + tn.LConnection.PreviewResourceImage;
            tn.TConnection.PreviewResourceImage = type + tn.TConnection.PreviewResourceImage;
            tn.FConnection.PreviewResourceImage = type + tn.FConnection.PreviewResourceImage;
            tn.VConnection.PreviewResourceImage = type + tn.VConnection.PreviewResourceImage;
            tn.Ridge.PreviewResourceImage = type + tn.Ridge.PreviewResourceImage;
            tn.Nogging.PreviewResourceImage = type + tn.Nogging.PreviewResourceImage;
            tn.Nogging2.PreviewResourceImage = type + tn.Nogging2.PreviewResourceImage;
            tn.VerticalNogging.PreviewResourceImage = type + tn.VerticalNogging.PreviewResourceImage;
            tn.Brace.PreviewResourceImage = tn.Brace.PreviewResourceImage;
            return tn;
        }

        /// <summary>
        /// Base layout for the log-style families: GetSidingInfo starts from it, and so do batten
        /// and vertical siding through GetSidingInfo. It begins from a wall-host instance, so the
        /// floor/roof node swap and host icon overrides of the two-argument constructor do not
        /// apply. It then sets Ct to WoodLog and points icons at the Log folder.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // With WallFrame and the default Wood material, the two-argument constructor skips all
            // three override blocks. This amounts to a default instance with Ft set to WallFrame.
            TreeNodesInfoVM tn = new TreeNodesInfoVM(FrameHostType.WallFrame);
            tn.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.WoodLog;
            tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            tn.CommonSettings.PreviewResourceImage = "LogWallFrame";
            tn.WallFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            tn.WindowFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            tn.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            tn.DoorFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            tn.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            tn.OpeningFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            tn.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            tn.LConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            tn.TConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            tn.FConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            tn.VConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            tn.Ridge.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            // Most log nodes share the single "LogOpeningFrame" preview key instead of
            // topic-specific keys. DoorFraming is switched to its own bottom-plate-cut key further
            // down.
            tn.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            tn.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            tn.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // This caption is a literal string, not a localization lookup.
            tn.Nogging.DisplayName = "Wood Log";
            tn.Brace.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log hides brace, ridge, cut openings, stud details, vertical holes and horizontal
            // details, and shows all four connection types and both additional-element nodes.
            tn.Brace.IsVisible = false;

            tn.Ridge.IsVisible = false;
            tn.LConnection.IsVisible = true;
            tn.TConnection.IsVisible = true;
            tn.VConnection.IsVisible = true;
            tn.FConnection.IsVisible = true;
            tn.CutOpenings.IsVisible = false;
            tn.HorAdditionalElements.IsVisible = true;
            tn.DetailsOnStud.IsVisible = false;
            tn.VerAdditionalElements.IsVisible = true;
            tn.VertHolesElements.IsVisible = false;
            tn.DetailsOnHorElements.IsVisible = false;

            // This replaces the "LogOpeningFrame" preview key assigned to DoorFraming a few lines
            // above. The door node's final key is therefore the bottom-plate-cut preview.
            tn.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            tn.LConnection.PreviewResourceImage = "LogOpeningFrame";
            tn.TConnection.PreviewResourceImage = "LogOpeningFrame";
            tn.FConnection.PreviewResourceImage = "LogOpeningFrame";
            tn.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Nogging2's icon goes back to the generic Tree folder, replacing the Log folder icon
            // set earlier in this method.
            tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return tn;
        }

        /// <summary>
        /// Builds the nailer layout from a wall-host instance. The given configuration type becomes
        /// Ct as is, and icons come from the Nail folder. Unlike GetLogInfo, it does not rewrite
        /// preview keys other than CommonSettings, so the other nodes keep their initializer keys.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Classes.DataClasses.DefaultConfig.Config.ConfigurationType cf)
        {
            TreeNodesInfoVM tn = new TreeNodesInfoVM(FrameHostType.WallFrame);
            tn.Ct = cf;
            tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            tn.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            tn.WallFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            tn.WindowFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            tn.DoorFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            tn.OpeningFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            tn.LConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            tn.TConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            tn.FConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            tn.VConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            tn.Ridge.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            tn.Brace.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            tn.Brace.IsVisible = false;
            // Horizontal nogging visibility follows IsConcreteVisible. The node is shown outside
            // the concrete tool, and inside it only when OPEN_ALL_TREE is set.
            tn.Nogging.IsVisible = IsHorizontalNoggingVisible(tn.Ct);
            tn.Nogging2.IsVisible = true;
            // TConnection is assigned again at the end of the method, and that later true value is
            // the one the node keeps.
            tn.TConnection.IsVisible = false;
            tn.DetailsOnStud.IsVisible = false;

            tn.CutOpenings.IsVisible = false;
            tn.HorAdditionalElements.IsVisible = true;
            tn.VerAdditionalElements.IsVisible = true;
            tn.VertHolesElements.IsVisible = false;
            tn.DetailsOnHorElements.IsVisible = false;

            tn.TConnection.IsVisible = true;
            return tn;
        }

        /// <summary>
        /// Layers vertical-siding changes on top of GetSidingInfo for the same host, so everything
        /// the siding and log factories set stays unless changed here. Ct ends as VerticalSiding,
        /// which makes GetPreviewImage use the "VerticalSiding" prefix.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // GetSidingInfo has already branched on wall versus floor/roof. The overrides below
            // apply to both branches alike.
            TreeNodesInfoVM tn = GetSidingInfo(ft);
            tn.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.VerticalSiding;
            tn.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            tn.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tn.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";

            tn.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            tn.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";

            // DoorFraming gets the vertical-siding bottom-plate-cut preview, and the nogging nodes
            // fall back to the shared log preview key.
            tn.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            tn.Nogging.PreviewResourceImage = "LogOpeningFrame";
            tn.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // The CommonSettings icon reuses the vertical nogging image from the VerticalSiding
            // folder.
            tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return tn;
        }

        /// <summary>
        /// Builds the siding layout on GetLogInfo. A floor or roof host gets Floor_ or Roof_
        /// flooring icons, flooring captions and flooring visibility. A wall host gets
        /// vertical-siding icons and connection visibility. Both then share a common block of
        /// visibility flags. GetVerticalSidingInfo and GetBattenInfo build on the result.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Ct is first WoodLog from GetLogInfo and is replaced with Siding here. IsRidgeVisible
            // and IsBraceVisible take this value as an argument.
            TreeNodesInfoVM tn = GetLogInfo(ft);
            tn.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Siding;
            tn.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            tn.Nogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Flooring");
            tn.VerticalNogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Any non-wall host takes the flooring branch. type stays "Floor" unless the host is
            // RoofFrame.
            if (ft != FrameHostType.WallFrame)
            {
                string type = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    type = "Roof";
                // The folder name is type plus "_Flooring". For example, RoofFrame gives
                // ...Tree\Roof_Flooring\Common_Settings.png.
                tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Common_Settings.png";
                tn.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                tn.WallFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Wall_Framing.png";
                tn.WindowFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Window_Framing.png";
                tn.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                tn.DoorFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Door_Framing.png";
                tn.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                tn.OpeningFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Opening_Framing.png";
                tn.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                tn.LConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\L_Connections.png";
                tn.TConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\T_Connections.png";
                tn.FConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Free_End_Connection.png";
                tn.VConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\V_Connections.png";
                tn.Ridge.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Ridge.png";
                tn.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring Common_Settings icon, and
                // VerticalNogging gets FLFlooring.png.
                tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Common_Settings.png";
                tn.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Common_Settings.png";
                tn.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\FLFlooring.png";
                tn.Nogging2.DisplayName = "Flooring";

            // Still inside the floor/roof branch. Brace takes its icon from the flooring folder,
            // and CommonSettings is again set to the flooring preview key.
            tn.Brace.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Flooring\\Bracing.png";

            tn.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // In flooring, window framing, wall framing, free-end connection and vertical
                // nogging are shown. Door framing and the L, T and V connections are hidden.
                tn.WallFraming.IsVisible = true;
                tn.WindowFraming.IsVisible = true;
                tn.DoorFraming.IsVisible = false;
                tn.LConnection.IsVisible = false;
                tn.FConnection.IsVisible = true;
                tn.Ridge.IsVisible = IsRidgeVisible(tn.Ct);
                tn.VConnection.IsVisible = false;
                tn.TConnection.IsVisible = false;
                tn.Nogging2.IsVisible = true;
                tn.Brace.IsVisible = false;
                tn.VerticalNogging.IsVisible = true;
                tn.Nogging.IsVisible = IsHorizontalNoggingVisible(tn.Ct);
                // The longitudinal and transverse flooring captions replace the vertical nogging
                // and horizontal nogging captions set at the top of this method.
                tn.VerticalNogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                tn.Nogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the plain host frame folder (type plus "Frame", for
                // example FloorFrame), not from the flooring folder.
                tn.VerAdditionalElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "Frame\\AddVer.png";
                tn.HorAdditionalElements.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "Frame\\AddHor.png";
                tn.CutOpenings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "Frame\\CutOpenings.png";
            }
            else
            {
                // Wall branch. VerticalNogging first gets the VerticalSiding Noging icon and then,
                // a few lines below, the VerticalNoging icon from the same folder, which is the
                // one it keeps.
                tn.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                // Nogging2 gets the "NoggingNotAlternating" preview key and the generic Tree
                // Noging icon.
                tn.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                tn.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                tn.LConnection.PreviewResourceImage = "LogOpeningFrame";
                tn.TConnection.PreviewResourceImage = "LogOpeningFrame";
                tn.FConnection.PreviewResourceImage = "LogOpeningFrame";
                tn.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // On walls, L, T and free-end connections are shown. VConnection keeps the
                // visibility it got from GetLogInfo.
                tn.LConnection.IsVisible = true;
                tn.FConnection.IsVisible = true;
                tn.Ridge.IsVisible = IsRidgeVisible(tn.Ct);
                tn.TConnection.IsVisible = true;
            }
            // This block runs for every host, so it overrides any earlier setting of the same
            // flags in either branch. For example, CutOpenings, hidden by GetLogInfo, is shown
            // here.
            tn.CutOpenings.IsVisible = true;
            tn.Ridge.IsVisible = IsRidgeVisible(tn.Ct);
            tn.HorAdditionalElements.IsVisible = true;
            tn.VerAdditionalElements.IsVisible = true;
            // Brace visibility follows the concrete-tool rule. Outside the concrete tool it is
            // true, so it overrides the false set in the flooring branch.
            tn.Brace.IsVisible = IsBraceVisible(tn.Ct);
            // Stud details, vertical holes and horizontal details are hidden for siding on every
            // host.
            tn.DetailsOnStud.IsVisible = false;

            tn.VertHolesElements.IsVisible = false;
            tn.DetailsOnHorElements.IsVisible = false;
            return tn;
        }

        /// <summary>
        /// The configuration type argument is not consulted. Ridge visibility is exactly the
        /// IsConcreteVisible result.
        /// </summary>
        private static bool IsRidgeVisible(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Brace visibility also reduces to IsConcreteVisible and ignores the passed type.
        /// </summary>
        private static bool IsBraceVisible(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Same rule again, used for the horizontal nogging node by the nailer and siding
        /// factories.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns true whenever the concrete tool is not active. When it is active, it returns
        /// GLOBAL_SETTINGS.OPEN_ALL_TREE, so true only if the whole tree is forced open.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return GLOBAL_STATE.IsConcreteTool() ? GLOBAL_SETTINGS.OPEN_ALL_TREE : true;
        }

        /// <summary>
        /// Builds the batten layout on GetSidingInfo for the same host, sets Ct to Batting and
        /// points most preview keys at "BattenOpeningFrame". It then branches like siding. A floor
        /// or roof host uses type_Batten icons. A wall host gets horizontal-nailer captions and
        /// icons.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Starts from the siding result, so its flooring or wall choices, including
            // visibility, carry over unless reassigned below.
            TreeNodesInfoVM tn = GetSidingInfo(ft);
            tn.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Batting;
            tn.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // This literal caption is replaced again in both branches below: with "Batten" for
            // floor/roof and with the localized horizontal-nailer caption for walls.
            tn.Nogging.DisplayName = "Flooring";
            tn.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            tn.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            tn.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            tn.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            tn.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            tn.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            tn.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            tn.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            tn.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            tn.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // Same host split as GetSidingInfo. type becomes "Roof" only for RoofFrame.
            if (ft != FrameHostType.WallFrame)
            {


                string type = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    type = "Roof";
                // The folder name is type plus "_Batten". For example, FloorFrame gives
                // ...Tree\Floor_Batten\Wall_Framing.png.
                tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Common_Settings.png";
                tn.WallFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Wall_Framing.png";
                tn.WindowFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Window_Framing.png";
                tn.DoorFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Door_Framing.png";
                tn.OpeningFraming.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Opening_Framing.png";

                tn.LConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\L_Connections.png";
                tn.TConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\T_Connections.png";
                tn.FConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Free_End_Connection.png";
                tn.VConnection.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\V_Connections.png";

                tn.Ridge.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Ridge.png";

                tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Noging.png";
                tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Noging.png";

                // VerticalNogging takes its icon from the plain host frame folder, such as
                // RoofFrame\ContinuousNoging.png, not from the batten folder.
                tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "Frame\\ContinuousNoging.png";

                tn.Brace.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + type + "_Batten\\Bracing.png";

                // The L, T and free-end connection previews switch to "BattenFreeEnd". VConnection
                // keeps "BattenOpeningFrame".
                tn.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                tn.Nogging.DisplayName = "Batten";
                tn.LConnection.PreviewResourceImage = "BattenFreeEnd";
                tn.TConnection.PreviewResourceImage = "BattenFreeEnd";
                tn.FConnection.PreviewResourceImage = "BattenFreeEnd";
                tn.WallFraming.IsVisible = true;
                tn.LConnection.IsVisible = false;
                tn.FConnection.IsVisible = true;
                tn.Ridge.IsVisible = IsRidgeVisible(tn.Ct);
                tn.TConnection.IsVisible = false;
                // On floor and roof, batten hides Nogging2 and the L and T connections and shows
                // wall framing, free-end connection and vertical nogging.
                tn.Nogging2.IsVisible = false;
                tn.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall branch. Nogging ends with the HorizontalNailer folder icon, because the
                // second of its two icon assignments is the one that stays. CommonSettings uses
                // that same icon.
                tn.VerticalNogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                tn.Nogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                tn.Nogging2.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                tn.Nogging.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                tn.Nogging.ResourceImage= "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                tn.CommonSettings.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                tn.Nogging2.ResourceImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                tn.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                tn.LConnection.IsVisible = true;
                tn.FConnection.IsVisible = true;
                tn.Ridge.IsVisible = IsRidgeVisible(tn.Ct);
            }
            // Runs for both branches and replaces the vertical caption that GetSidingInfo set,
            // using the generic vertical nogging tree caption.
            tn.VerticalNogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return tn;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference from this instance into TreeInfo. After the call
        /// both instances share the same node objects, so later edits through either are visible in
        /// both. A null target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                // Assigns references, not copies. The two-argument constructor depends on this to
                // adopt a floor or roof node set in place of its own nodes.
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
        /// Pushes each node's caption, icon and visibility onto the first tab with the matching
        /// tag. Each lookup has its own try block, so a failure on one tag does not stop the
        /// remaining tags. A tag missing from the collection gives null from FirstOrDefault, which
        /// the private overload ignores.
        /// </summary>
        internal void SetTo(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                // A null TreeTabs would make FirstOrDefault throw. The empty catch swallows that,
                // so every lookup is skipped and nothing is applied.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), this.CommonSettings);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), this.WallFraming);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), this.WindowFraming);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), this.DoorFraming);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), this.OpeningFraming);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), this.LConnection);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), this.TConnection);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), this.FConnection);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), this.VConnection);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), this.Ridge);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), this.Nogging);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), this.Nogging2);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), this.VerticalNogging);
            }
            catch
            {
            }
            try
            {
                // "Bridging" and "Bridging2" tabs receive the same node data as "Nogging" and
                // "Nogging2". A collection holding tabs under both tags gets matching captions and
                // icons on each.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), this.Brace);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements);
            }
            catch
            {
            }
            try
            {
                // The tab tag here is "VerHoleElements", while the node is VertHolesElements. The
                // two spellings differ, so the lookup string must match the tag the tabs actually
                // carry.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements);
            }
            catch
            {
            }
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies one node onto one real tab. Name and image always follow the node. Visibility
        /// follows it only when the tree is not forced fully open, so with OPEN_ALL_TREE set each
        /// tab keeps whatever visibility it already had.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                // A missing tab is skipped. Any exception from the assignments is swallowed,
                // leaving the tab as it was from that point on.
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a preview key from a prefix chosen by Ct and a stem chosen by tag and stud type.
        /// For example, Ct Batting, tag "DoorFraming" and KingStud give
        /// "BattenDoorFraming_King_Studs". A Wood wall host uses no prefix.
        /// </summary>
        public string GetPreviewImage(string tag, Classes.Mark.StudType studType)
        {
            var ext = "";
            // Ct values not listed keep the empty prefix. WoodLog and Siding share "Log".
            switch (Ct)
            {
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    ext = "VerticalSiding";
                    break;
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.WoodLog:
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Siding:
                    ext = "Log";
                    break;
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Batting:
                    ext = "Batten";
                    break;
                // Wood gets "Floor" for any non-wall host, roof included. For example, Wood on
                // RoofFrame with TopStud gives "FloorWallFraming_Top_Plate", not a roof key.
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Wood:
                    if(Ft != FrameHostType.WallFrame)
                    {
                        ext = "Floor";
                    }
                    break;
            }
            try
            {
                // Opening and window tags share the window key set. For example, Ct VerticalSiding
                // with SillStud gives "VerticalSidingWindowFraming_Sill". HeaderStud and
                // TopSupportHeaderStud both map to the header key.
                if (tag == "OpeningFraming" || tag == "WindowFraming")
                {
                    switch (studType)
                    {
                        case Classes.Mark.StudType.HeaderStud:
                        case Classes.Mark.StudType.TopSupportHeaderStud: return ext + "WindowFraming_Header";
                        case Classes.Mark.StudType.KingStud: return ext + "WindowFraming_King_Studs";
                        case Classes.Mark.StudType.SillStud: return ext + "WindowFraming_Sill";

                        case Classes.Mark.StudType.TrimmerStud: return ext + "WindowFraming_Trimmer_Studs";
                        case Classes.Mark.StudType.TopTrimmerStud: return ext + "WindowFraming_Top_Trimmer_Studs";
                        case Classes.Mark.StudType.BottomTrimmerStud: return ext + "WindowFraming_Bottom_Trimmer_Studs";

                        case Classes.Mark.StudType.BottomCripleStud: return ext + "WindowFraming_Bottom_Cripple_Studs";
                        case Classes.Mark.StudType.TopCrippleStud: return ext + "WindowFraming_Top_Cripple_Studs";
                    }
                    // Stud types not listed fall back to the WindowFraming node's own preview key,
                    // with no prefix added.
                    return WindowFraming.PreviewResourceImage;
                }
                else if(tag == "DoorFraming")
                {
                    switch (studType)
                    {
                        case Classes.Mark.StudType.HeaderStud:
                        case Classes.Mark.StudType.TopSupportHeaderStud: return ext + "DoorFraming_Header";
                        case Classes.Mark.StudType.KingStud: return ext + "DoorFraming_King_Studs";
                        // Door sills reuse the window sill key. The door branch has no bottom
                        // trimmer or bottom cripple case, so those stud types fall through to the
                        // door node's own preview key.
                        case Classes.Mark.StudType.SillStud: return ext + "WindowFraming_Sill";

                        case Classes.Mark.StudType.TrimmerStud: return ext + "DoorFraming_Trimmer_Studs";
                        case Classes.Mark.StudType.TopTrimmerStud: return ext + "DoorFraming_Top_Trimmer_Studs";
                        case Classes.Mark.StudType.TopCrippleStud: return ext + "DoorFraming_Top_Cripple_Studs";
                    }
                    return DoorFraming.PreviewResourceImage;
                }
                else
                {
                    // Any other tag is resolved by stud type first. Only BottomStud and
                    // NoggingStud look at the tag itself.
                    switch (studType)
                    {
                        // For a bottom stud, the tag picks the cut or not-cut variant. For
                        // example, Ct WoodLog with tag "Bottom_Plate_Cut" gives
                        // "LogWallFraming_Bottom_Plate_Cut". Any other tag gives the plain bottom
                        // plate key.
                        case Classes.Mark.StudType.BottomStud:
                            switch (tag)
                            {
                                case "Bottom_Plate_Cut": return ext + "WallFraming_Bottom_Plate_Cut";
                                case "Bottom_Plate__Not_Cut": return ext + "WallFraming_Bottom_Plate__Not_Cut";
                            }
                            return ext + "WallFraming_Bottom_Plate";
                        case Classes.Mark.StudType.TopStud: return ext + "WallFraming_Top_Plate";
                        // For nogging studs the tag itself becomes the stem. For example, Ct
                        // Batting with tag "Nogging" gives "BattenNogging".
                        case Classes.Mark.StudType.NoggingStud:
                            return ext + tag;
                        case Classes.Mark.StudType.VerticalStud:
                            return ext + "WallFraming_Vertical_Stud";
                        // Stud types with no case in this branch give the prefix plus
                        // "OpeningFrame", such as "LogOpeningFrame" for a WoodLog configuration.
                        default:
                            return ext + "OpeningFrame";
                    }
                }

            }
            catch
            {
            }
            // Every branch inside the try returns, so this line runs only after an exception. For
            // example, a null WindowFraming or DoorFraming node leads here to the OpeningFraming
            // node's preview key.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Walks every tab and renames its panes from stud-type names, with group names as
        /// fallback. It also renames panes nested inside double-tab opening providers. Failures are
        /// caught per tab, per nested provider and for the whole call, so a bad entry skips only
        /// its own part.
        /// </summary>
        public void SetTabNames(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                // A null collection leaves everything unchanged. Tabs that are null or have no
                // RuleParamProvider are skipped one at a time.
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            if (tab != null && tab.RuleParamProvider != null)
                            {
                                // Tabs with these five tags are not walked at all, so their panes
                                // keep their existing display names.
                                if (tab.TAG != "DetailsOnHorElements" &&
                                    tab.TAG != "VerHoleElements" &&
                                    tab.TAG != "DetailsOnStud" &&
                                    tab.TAG != "AdditionalDetails" &&
                                    tab.TAG != "HorAdditionalElements")
                                    foreach (var pane in tab.RuleParamProvider)
                                    {
                                        // Panes tagged CustomDisplayName are left fully alone,
                                        // including the nested walk below.
                                        if (pane.TAG != "CustomDisplayName")
                                        {
                                            // These three pane tags keep their own names. The
                                            // nested double-tab walk below still runs for them,
                                            // because it sits outside this check.
                                            if (pane.TAG != "CustomHeaderSill"
                                                && pane.TAG != "JoinedOpeningBottomTrimmer"
                                                && pane.TAG != "JoinedTrimmerCustomType"
                                                )
                                            {
                                                // The pane's GroupName is the fallback when the stud
                                                // type gives no usable name.
                                                string name = GetTabName(Ct, pane.TAG, pane.GroupName, pane.StudsType, mt);
                                                // Nogging panes get a suffix that NoggingInfoVM
                                                // derives from the pane's Index, and nogging block
                                                // panes get the block's index string. Other panes
                                                // get the plain name.
                                                if (pane is Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingInfo)
                                                    pane.DisplayName = name + Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                else if (pane is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlock)
                                                    pane.DisplayName = name + noggingBlock.GetIndexString();
                                                else
                                                    pane.DisplayName = name;

                                            }

                                            // Double-tab opening providers hold further pane
                                            // collections inside their rule parameter values. Only
                                            // values of that exact collection type are walked, and
                                            // other values are skipped.
                                            if (pane is Classes.DataClasses.DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase dbt)
                                            {
                                                try
                                                {
                                                    foreach (var item in dbt.RuleParameters)
                                                    {
                                                        if (item.ValueObject is Wpf.Extensions.ObservableCollections.ObservableCollectionEx<Classes.DataClasses.DefaultConfig.IRuleParameterExtendedProvider> panes)
                                                        {
                                                            foreach (var item2 in panes)
                                                            {
                                                                if (item2 != null)
                                                                {
                                                                    // Nested panes skip only CustomHeaderSill and
                                                                    // CustomDisplayName. A nested pane tagged
                                                                    // JoinedOpeningBottomTrimmer or
                                                                    // JoinedTrimmerCustomType is therefore renamed,
                                                                    // unlike at the top level.
                                                                    if (item2.TAG != "CustomHeaderSill" && item2.TAG != "CustomDisplayName")
                                                                    {
                                                                        string name = GetTabName(Ct, item2.TAG, item2.GroupName, item2.StudsType, mt);
                                                                        if (item2 is Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingInfo)
                                                                            item2.DisplayName = name + Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfo.Index);
                                                                        else if (item2 is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlock)
                                                                            item2.DisplayName = name + noggingBlock.GetIndexString();
                                                                        else
                                                                            item2.DisplayName = name;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                            }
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

        /// <summary>
        /// Returns the stud type's enum name from StudTypeUtilities for this configuration,
        /// material and tag, or defaultValue when there is none. The ct parameter, not the
        /// instance's Ct, is what gets passed on.
        /// </summary>
        private string GetTabName(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct, string tabTag, string defaultValue, Classes.Mark.StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID goes straight to the fallback without calling the lookup.
                if(st != Classes.Mark.StudType.INVALID)
                {
                    // A null, empty or whitespace result, or any exception from the lookup, also
                    // falls through to defaultValue.
                    var res = Classes.Mark.StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(res))
                        return res;
                }
            }
            catch { }

            // defaultValue is the pane's GroupName at both call sites, so a failed lookup keeps
            // the group name as the display name.
            return defaultValue;
        }
    }
}

/*
 * Tests for TreeNodesInfoVM, which holds the settings tree nodes (display names, images, previews
 * and visibility) for each frame host type, configuration type and material. Instances come from
 * the constructor or from the static Get...Info factories. They are then read directly, copied
 * onto another info with SetTo, or used to name tab collections with SetTo and SetTabNames.
 * Several tests change GLOBAL_STATE and GLOBAL_SETTINGS before building or querying, so their
 * expectations depend on that static state.
 */
using System.Linq;
using Autodesk.Revit.DB.Structure;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using DrareRa.Revit.FramingExtensions4D.Classes.Mark;
using DrareRa.Revit.FramingExtensions4D.Forms;
using DrareRa.Revit.FramingExtensions4D.Forms.RP;
using DrareRa.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class TreeNodesInfoTests : ProcessStateTests
    {
        /// <summary>
        /// Pack URI prefix shared by every expected image path; file names or subfolders such as
        /// FloorFrame\ and RoofFrame\ are appended with backslashes.
        /// </summary>
        private const string Tree = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        [Fact]
        public void WallFloorAndRoofInfosTakeTheirImagesPreviewsAndNames()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            // The global host type is switched to roof before the roof info is built, so the roof
            // values below are checked under that state; the wall and floor infos were built
            // before the change.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);

            // Wall: the nogging image sits in the tree root with preview "Nogging", and L
            // connections are shown.
            Assert.Equal(("Wall Framing", Tree + "Noging.png", "Nogging", true), (wall.WallFraming.DisplayName, wall.Nogging.ResourceImage, wall.Nogging.PreviewResourceImage, wall.LConnection.IsVisible));
            Assert.Equal(Tree + "FloorFrame\\Wall_Framing.png", floor.WallFraming.ResourceImage);
            Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
            // Floor: images move to the FloorFrame subfolder, previews take a Floor prefix,
            // details are named for joists instead of studs, and the L connection node is hidden.
            Assert.Equal(("FloorOpeningFrame", "FloorWallFrame", "Details on Joist", false), (floor.OpeningFraming.PreviewResourceImage, floor.CommonSettings.PreviewResourceImage, floor.DetailsOnStud.DisplayName, floor.LConnection.IsVisible));
            // Roof previews take a Roof prefix and the wall framing node becomes "Rafters and
            // Plates".
            Assert.Equal(("RoofOpeningFrame", "RoofWallFrame", "Rafters and Plates"), (roof.OpeningFraming.PreviewResourceImage, roof.CommonSettings.PreviewResourceImage, roof.WallFraming.DisplayName));
            Assert.Equal(Tree + "RoofFrame\\ContinuousNoging.png", roof.Nogging2.ResourceImage);
        }

        [Fact]
        public void SteelToolsShowBridging()
        {
            // Steel replaces the image and preview of both nogging nodes with bridging, whatever
            // the host type.
            var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);

            Assert.Equal((Tree + "Bridging.png", "Bridging"), (steel.Nogging.ResourceImage, steel.Nogging.PreviewResourceImage));
            Assert.Equal((Tree + "Bridging.png", "Bridging"), (steel.Nogging2.ResourceImage, steel.Nogging2.PreviewResourceImage));
        }

        [Fact]
        public void LogNailerSidingAndBattenInfosForAWallAndAFloor()
        {
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood);
            var wallSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            var floorSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            var verticalSiding = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            var floorBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);

            // Log walls report the WoodLog configuration type and hide the ridge node.
            Assert.Equal((ConfigurationType.WoodLog, "Wood Log", "LogWallFrame", false), (log.Ct, log.Nogging.DisplayName, log.CommonSettings.PreviewResourceImage, log.Ridge.IsVisible));
            // The nailer info keeps the configuration type passed in, here Wood, and shows T
            // connections but hides braces.
            Assert.Equal((ConfigurationType.Wood, "NailerWallFrame", true, false), (nailer.Ct, nailer.CommonSettings.PreviewResourceImage, nailer.TConnection.IsVisible, nailer.Brace.IsVisible));
            Assert.Equal(("Siding", "NoggingNotAlternating", true), (wallSiding.Nogging.DisplayName, wallSiding.Nogging2.PreviewResourceImage, wallSiding.LConnection.IsVisible));
            // The same siding factory gives flooring names and hides L connections when asked for
            // a floor instead of a wall.
            Assert.Equal(("Transverse Flooring", "Longitudinal Flooring", "Flooring", "FlooringWallFrame", false), (floorSiding.Nogging.DisplayName, floorSiding.VerticalNogging.DisplayName, floorSiding.Nogging2.DisplayName, floorSiding.CommonSettings.PreviewResourceImage, floorSiding.LConnection.IsVisible));
            Assert.Equal((ConfigurationType.VerticalSiding, "VerticalSidingWallFrame", "Vertical Siding"), (verticalSiding.Ct, verticalSiding.CommonSettings.PreviewResourceImage, verticalSiding.VerticalNogging.DisplayName));
            // A wall batten is named as horizontal nailers, with images in the HorizontalNailer
            // subfolder.
            Assert.Equal(("Horizontal Nailer", "Horizontal Nailer 2", Tree + "HorizontalNailer\\Noging.png", "HorizontalNailerWallFrame"), (wallBatten.Nogging.DisplayName, wallBatten.Nogging2.DisplayName, wallBatten.Nogging.ResourceImage, wallBatten.CommonSettings.PreviewResourceImage));
            // A floor batten keeps batten names, hides the second nogging and uses a free-end L
            // connection preview.
            Assert.Equal(("Batten", "BattenFreeEnd", "BattenWallFrame", false, "Vertical Nogging"), (floorBatten.Nogging.DisplayName, floorBatten.LConnection.PreviewResourceImage, floorBatten.CommonSettings.PreviewResourceImage, floorBatten.Nogging2.IsVisible, floorBatten.VerticalNogging.DisplayName));
        }

        [Fact]
        public void ConcreteToolsShowTheConcreteNodesOnlyWithTheWholeTreeOpen()
        {
            // Passes only while GLOBAL_STATE.MATERIAL_TYPE is not Concrete when the test starts.
            Assert.True(TreeNodesInfoVM.IsConcreteVisible());

            GLOBAL_STATE.MATERIAL_TYPE = StructuralMaterialType.Concrete;
            Assert.False(TreeNodesInfoVM.IsConcreteVisible());

            // Opening the whole tree overrides the concrete material and shows the nodes again.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.IsConcreteVisible());
        }

        [Fact]
        public void SetToCopiesTheNodesOntoAnotherInfo()
        {
            var floor = TreeNodesInfoVM.GetFloorInfo();
            var other = new TreeNodesInfoVM();

            // SetTo copies the host and configuration types and hands over the same node objects,
            // as Assert.Same shows, so a change to a node through one info shows through the
            // other.
            floor.SetTo(other);

            Assert.Equal((FrameHostType.FloorFrame, ConfigurationType.Wood), (other.Ft, other.Ct));
            Assert.Same(floor.WindowFraming, other.WindowFraming);
            Assert.Same(floor.DetailsOnStud, other.DetailsOnStud);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void SetToNamesTheTreeTabsByTheirTags(bool openAllTree, bool hiddenNodeTabVisible)
        {
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;
            var info = TreeNodesInfoVM.GetFloorInfo();
            var lConnection = new NameIRuleParameterProviderExtended { TAG = "LConnection" };
            var bridging = new NameIRuleParameterProviderExtended { TAG = "Bridging" };
            // Tabs are matched to nodes by TAG; the third tag matches none, so its preset name
            // must survive.
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { lConnection, bridging, new NameIRuleParameterProviderExtended { TAG = "Unknown", Name = "Kept" } };

            info.SetTo(tabs);

            Assert.Equal(("L Connection", Tree + "FloorFrame\\L_Connections.png", hiddenNodeTabVisible), (lConnection.Name, lConnection.ImageResourceName, lConnection.IsVisible));
            // The Bridging tag takes its name and image from the Nogging node.
            Assert.Equal((info.Nogging.DisplayName, info.Nogging.ResourceImage), (bridging.Name, bridging.ImageResourceName));
            Assert.Equal("Kept", tabs[2].Name);
        }

        /// <summary>
        /// Rows map tag, stud type and configuration type to a preview name. Siding reuses the Log
        /// window previews, Batting adds a Batten prefix, and a plain door trimmer gives only
        /// "DoorFraming". Both a log vertical stud and the Ridge tag come back as "OpeningFrame".
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.Wood, "WindowFraming", StudType.KingStud, "WindowFraming_King_Studs")]
        [InlineData(FrameHostType.FloorFrame, ConfigurationType.Wood, "OpeningFraming", StudType.TopSupportHeaderStud, "FloorWindowFraming_Header")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.WoodLog, "WindowFraming", StudType.VerticalStud, "OpeningFrame")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.Siding, "DoorFraming", StudType.SillStud, "LogWindowFraming_Sill")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.Wood, "DoorFraming", StudType.BottomTrimmerStud, "DoorFraming")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.Batting, "Bottom_Plate_Cut", StudType.BottomStud, "BattenWallFraming_Bottom_Plate_Cut")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.Wood, "WallFraming", StudType.BottomStud, "WallFraming_Bottom_Plate")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.VerticalSiding, "Nogging", StudType.NoggingStud, "VerticalSidingNogging")]
        [InlineData(FrameHostType.WallFrame, ConfigurationType.Wood, "Ridge", StudType.KingStud, "OpeningFrame")]
        public void GetPreviewImageByTagStudTypeAndConfigurationType(FrameHostType ft, ConfigurationType ct, string tag, StudType studType, string preview)
        {
            var info = new TreeNodesInfoVM { Ft = ft, Ct = ct };

            Assert.Equal(preview, info.GetPreviewImage(tag, studType));
        }

        [Fact]
        public void SetTabNamesNamesThePanesAfterTheirStudTypes()
        {
            // The Index values make the numbering visible: the NoggingInfoVM with index 2 becomes
            // "Nogging III", while the NoggingBlockVm with index 1 becomes "Nogging 2", so both
            // count from index plus one but only the info uses Roman numerals.
            var king = new NoggingBlockVm { TAG = "King", StudsType = StudType.KingStud };
            var third = new NoggingInfoVM { TAG = "Nogging", StudsType = StudType.NoggingStud, Index = 2 };
            var second = new NoggingBlockVm { TAG = "Block", StudsType = StudType.NoggingStud, Index = 1 };
            // An INVALID stud type takes its GroupName as its display name.
            var invalid = new NoggingBlockVm { TAG = "Other", GroupName = "Group", StudsType = StudType.INVALID };
            // The CustomHeaderSill tag keeps the DisplayName it already has instead of one built
            // from the sill stud type.
            var custom = new NoggingBlockVm { TAG = "CustomHeaderSill", StudsType = StudType.SillStud, DisplayName = "Custom" };
            // Providers under the DetailsOnStud tab keep their DisplayName.
            var skipped = new NoggingBlockVm { TAG = "Details", StudsType = StudType.KingStud, DisplayName = "Skipped" };
            var inner = new NoggingInfoVM { TAG = "Inner", StudsType = StudType.HeaderStud, Index = 1 };
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", StudsType = StudType.TrimmerStud };
            // The inner provider sits inside a rule parameter's value collection, so the expected
            // "Header II" requires SetTabNames to name nested providers too.
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner } });
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new() { TAG = "WallFraming", RuleParamProvider = { king, third, second, invalid, custom, opening } },
                new() { TAG = "DetailsOnStud", RuleParamProvider = { skipped } }
            };

            new TreeNodesInfoVM().SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal(new[] { "King Stud", "Nogging III", "Nogging 2", "Group", "Custom", "Trimmer Stud", "Header II", "Skipped" },
                new[] { king, third, second, invalid, custom, opening, inner, (IRuleParameterExtendedProvider)skipped }.Select(p => p.DisplayName));
        }
    }
}

/*
 * Checks the sheathing part configuration tabs. Each tab class sets its tag, caption and a pair of
 * default images built from one resource prefix, and the image folder changes with the frame host
 * type and material held in global state. Hovering a group caption swaps in suffixed images, and
 * leaving restores the defaults. The tab builder keeps what it was given. VisibilityVMTests covers
 * the rule that keeps Front editable only when Side and Back are off, and the two copy paths.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using DrareRa.Revit.FramingExtensions4D.Classes.Connectors;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class PartConfigurationTabTests : ProcessStateTests
    {
        /// <summary>
        /// Pack URI prefix of the add-in's resources. Every expected image path starts with it and
        /// uses backslash separators.
        /// </summary>
        private const string Resources = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        /// <summary>
        /// Each row holds a factory for the tab, its expected TAG, its English caption, and its
        /// image path under Images\Tabs without the _2D or _3D suffix. Factories are used instead
        /// of instances, so each case builds a fresh tab. Several classes share one TAG, such as
        /// ElementIdNameConfigTab and ElementNamingConfigTab, so the TAG does not identify the
        /// class.
        /// </summary>
        public static IEnumerable<object[]> Tabs() => new[]
        {
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new CncNailingTab()), "CncNailingTab", "Sheathing CNC Nailing", "CNC\\CNC_Nailing_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ElementIdNameConfigTab()), "ElementIdNameConfigTab", "Element Identification", "CNC\\CNC_Mark_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ElementNamingConfigTab()), "ElementIdNameConfigTab", "Element Identification", "CNC\\CNC_Mark_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "", "noSuchCode", "Nailing")), "ExteriorSheatingNailingTab", "Outer Sheathing", "CNC\\CNC_Nailing_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new InteriorSheatingNailingTab("globalCaptionInnerSheating", "", "noSuchCode", "Nailing")), "InteriorSheatingNailingTab", "Inner Sheathing", "CNC\\CNC_Nailing_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new MembraneNailingConfigTab()), "MembraneNailingConfigTab", "Membrane Nailing", "CNC\\MembraneNailing_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new NailersMarkingConfigTabProvider()), "NailersMarkingConfigTab", "Position Marking", "CNC\\NailersMarking_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new FreeEndEndTabProvider()), "PartEndConnectionSettingsTab", "Free End Connection Sheathing", "EndConnection\\Free-End-Outer\\EndConnectionTree_Tab4" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new FreeStartEndInner()), "PartEndConnectionSettingsTab", "Start/End Connection Inner Sheathing", "EndConnection\\Start-End-Connection-Inner\\EndConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new FreeStartEndOuter()), "PartEndConnectionSettingsTab", "Start/End Connection Outer Sheathing", "EndConnection\\Start-End-Connection-Outer\\EndConnectionTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LInnerCornerInnerTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner Inner Sheathing", "L\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LInnerCornerOuterTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner Outer Sheathing", "L\\Inner-Corner-Outer-Sheating\\LConnectionTree_Tab4" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LOuterCornerOuterTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner Outer Sheathing", "L\\Outer-Corner-Outer-Sheating\\LConnectionTree_Tab3" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LOutterCornerInnerTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner Inner Sheathing", "L\\Outer-Corner-Inner-Sheating\\LConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new AdditionalOpeningOffsetInnerTabProvider()), "AdditionalOpeningOffsetTab", "Inner Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new AdditionalOpeningOffsetOutterTabProvider()), "AdditionalOpeningOffsetTab", "Outer Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new DivisionProfileInnerTabProvider()), "DivisionProfileTab", "Inner Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new DivisionProfileOuterTabProvider()), "DivisionProfileTab", "Outer Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingLayoutInnerTabProvider()), "SheathingLayoutTab", "Inner Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingLayoutOuterTabProvider()), "SheathingLayoutTab", "Outer Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingMarkInnerTabProvider()), "SheatingMarkTab", "Inner Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingMarkOuterTabProvider()), "SheatingMarkTab", "Outer Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SplitSettingsTabProvider()), "SplitSettingsTab", "Special Layout", "SheathingLayout\\Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VInnerCornerInnerTab()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner Inner Sheathing", "V\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VInnerCornerOuterTab()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner Outer Sheathing", "V\\Inner-Corner-Outer-Sheating\\LConnectionTree_Tab4" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VOuterCornerInnerTab()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner Inner Sheathing", "V\\Outer-Corner-Inner-Sheating\\LConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VOuterCornerOuterTab()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner Outer Sheathing", "V\\Outer-Corner-Outer-Sheating\\LConnectionTree_Tab3" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingDimensionsTabProvider()), "SheathingDimensionsTree_Tab1", "Sheathing Dimensions", "SheatingDimensions\\SheathingDimensionsTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ConnectionTabProvider()), "PartConnectionSettingsWithSecondaryTab", "T Connection Inner Sheathing", "T\\TConnectionTree_Tab1" },
        };

        /// <summary>
        /// The theory runs once for each row of Tabs.
        /// </summary>
        [Theory]
        [MemberData(nameof(Tabs))]
        public void EachTabHasItsTagCaptionAndDefaultImages(Func<MouseMoveChangeImageTabBase> create, string tag, string caption, string image)
        {
            var tab = create();

            // The caption is English text, so for the sheathing nailing tabs the first code
            // argument picks the caption, not the unknown one.
            Assert.Equal((tag, caption), (tab.TAG, tab.DisplayName));
            // Trace for CncNailingTab: the prefix plus Images\Tabs\ plus CNC\CNC_Nailing_Tab1 plus
            // _2D.png gives the inner image, and the outer image ends in _3D.png instead.
            Assert.Equal(Resources + "Images\\Tabs\\" + image + "_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + "Images\\Tabs\\" + image + "_3D.png", tab.TabOutterImage);
        }

        /// <summary>
        /// Trace: a floor or roof host picks ImagesFloorWood or ImagesFloorMetal by material, and a
        /// wall host with steel picks ImagesM. Only the Images segment changes, so a
        /// NonSheathingParts prefix stays in front.
        /// </summary>
        [Theory]
        [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Wood, "Images", "ImagesFloorWood")]
        [InlineData(FrameHostType.RoofFrame, StructuralMaterialType.Steel, "Images", "ImagesFloorMetal")]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Steel, "Images", "ImagesM")]
        [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Wood, "NonSheathingParts\\Images", "NonSheathingParts\\ImagesFloorWood")]
        [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Steel, "NonSheathingParts\\Images", "NonSheathingParts\\ImagesFloorMetal")]
        [InlineData(FrameHostType.WallFrame, StructuralMaterialType.Steel, "NonSheathingParts\\Images", "NonSheathingParts\\ImagesM")]
        public void ImagesMoveWithTheFrameHostAndTheSteelTool(FrameHostType frameHost, StructuralMaterialType material, string folder, string expectedFolder)
        {
            // Static globals, not tab properties, choose the folder, and static values outlive
            // this test.
            GLOBAL_STATE.FRAME_HOST_TYPE = frameHost;
            GLOBAL_STATE.MATERIAL_TYPE = material;
            // BaseImagePath is set before SetDefaultImages, which builds TabInnerImage from it.
            var tab = new CncNailingTab { BaseImagePath = Resources + folder + "\\Tabs\\CNC\\" };

            tab.SetDefaultImages();

            Assert.Equal(Resources + expectedFolder + "\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void MouseEnterShowsTheCaptionImagesAndMouseLeaveRestoresTheDefaults()
        {
            var tab = new CncNailingTab();
            var changed = new List<string>();
            // Collects every property name raised, to check the image change notices.
            tab.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Trace: caption names are added before .png, with Edge going to the 2D image and
            // Corner to the 3D image.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Edge", DisplayImageSecondary = "Corner" });
            var entered = (tab.TabInnerImage, tab.TabOutterImage);
            // With no secondary image, the 3D image returns to its default instead of keeping
            // Corner.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Edge" });
            var onlyPrimary = tab.TabOutterImage;
            // Leave restores the plain _2D and _3D defaults and accepts null as its parameter.
            tab.MouseLeaveCommand.Execute(null);

            Assert.Equal((Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D_Edge.png", Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_3D_Corner.png"), entered);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", onlyPrimary);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            // Both image properties raise PropertyChanged, so bound controls refresh.
            Assert.Contains("TabInnerImage", changed);
            Assert.Contains("TabOutterImage", changed);
        }

        [Fact]
        public void AddRemoveConfigurationTabBuilderBuildsWhatWasSet()
        {
            var data = new object();

            // Fluent builder: each Set call returns the builder, and Build creates the tab.
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Nailing").SetDisplayName("CNC Nailing").SetDataContext(data).Build();
            var withImage = AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage("inner.png").Build();

            // With no inner image set, the built tab falls back to the SidingNailing default under
            // CNC.
            Assert.Equal(("Nailing", "CNC Nailing", Resources + "Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png"), (tab.TAG, tab.DisplayName, tab.TabInnerImage));
            // The data object is stored by reference, not copied.
            Assert.Same(data, tab.Data);
            // An explicit inner image is kept as given, without the resource prefix.
            Assert.Equal("inner.png", withImage.TabInnerImage);
        }
    }

    /// <summary>
    /// VisibilityVM holds Front, Side and Back flags, and these tests need no process state.
    /// </summary>
    public class VisibilityVMTests
    {
        [Fact]
        public void FrontIsEditableOnlyWithSideAndBackOff()
        {
            // Trace: Side and Back are off, so after the update Front stays editable.
            var visibility = new VisibilityVM { Side = false, Back = false };

            // SettingsChangeed applies the rule and is called directly with a null sender and null
            // arguments, like an event handler.
            visibility.SettingsChangeed(null, null);
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);

            // Front cleared while Back is on: the update sets Front back to true and makes it
            // read-only.
            visibility.Front = false;
            visibility.Back = true;
            visibility.SettingsChangeed(null, null);
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);
            Assert.True(visibility.Front);
        }

        [Fact]
        public void CopiesKeepTheThreeFlags()
        {
            // Mixed flags, so each copy must carry every value over.
            var visibility = new VisibilityVM { Front = false, Side = false, Back = true };

            // Two ways to copy, both checked to give the same three flags.
            var copy = new VisibilityVM(visibility);
            var clone = visibility.GetCopy();

            Assert.Equal((false, false, true), (copy.Front, copy.Side, copy.Back));
            Assert.Equal((false, false, true), (clone.Front, clone.Side, clone.Back));
        }
    }
}

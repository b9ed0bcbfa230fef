/*
 * Tests for framing helpers: line de-duplication, radiator symbol text, the left/right join
 * setters, mark parameter writing, frame configurations, type matching and view renaming. Every
 * test builds its own Document, elements and inputs and asserts one helper's result.
 * ViewConfigItemTests also reads the static AssemblyErrorLoger.Items to see which rename failures
 * were logged.
 */
using System.Linq;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using DrareRa.Geometry;
using DrareRa.Revit.Extentions.Calculate.Heating;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using DrareRa.Revit.FramingExtensions4D.Classes.WorkShop;
using DrareRa.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using DrareRa.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class RevitElementTests
    {
        [Fact]
        public void LineComparerDropsRepeatedLinesAndKeepsAReversedOne()
        {
            // Five lines: a-b twice, its reverse b-a once, and a-c twice. The comparer must count
            // the two a-b copies as one and the a-c copies as one, but keep b-a as its own line,
            // giving 3.
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 0, 0), c = new XYZ(0, 2, 0);
            var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(a, b), Line.CreateBound(b, a), Line.CreateBound(a, c), Line.CreateBound(a, c) };

            Assert.Equal(3, lines.Distinct(new LineComparer()).Count());
        }

        [Fact]
        public void RadiatorSymbolInfoNamesIdPowerAndLength()
        {
            // The symbol is the only element created in this new document, and the expected text
            // reads its id as 1.
            var document = new Document();
            var symbol = new FamilySymbol(document, "Radiator 600");

            Assert.Equal("symbolId=1;Power=1200;Length=600", new RadiatorSymbolInfo(symbol, 1200, 600).ToString());
        }

        /// <summary>
        /// Rows: with ridges the standard setter comes back; without ridges it comes back only when
        /// applyMitterOff is on and miter is off; every other mix gives the empty setter.
        /// </summary>
        [Theory]
        [InlineData(false, true, true, false)]
        [InlineData(false, false, false, false)]
        [InlineData(false, false, true, true)]
        [InlineData(true, true, false, true)]
        public void LeftRightSetterFactoryGivesTheEmptySetterOnlyWithoutRidgesAndMitterOff(bool insertRidges, bool miter, bool applyMitterOff, bool standard)
        {
            // Create takes miter before insertRidges, the reverse of the theory's parameter order.
            var setter = LeftRightSetterFactory.Create(false, false, XYZ.BasisZ, miter, insertRidges, applyMitterOff);

            Assert.IsType(standard ? typeof(StandartLeftRightSetter) : typeof(EmptyLeftRightSetter), setter);
        }

        [Theory]
        [InlineData(false, false, 0, 0, 1, true)]
        [InlineData(false, false, 1, 0, 0, false)]
        [InlineData(true, false, 0, 0, -1, true)]
        [InlineData(true, false, 0, 0, 1, false)]
        [InlineData(false, true, 1, 0, 0, true)]
        public void StandardSetterMarksTheJoinsByWhetherThePitchIsARightAngle(bool bottom, bool rotateBySlope, double x, double y, double z, bool rightAngle)
        {
            // Ridges on, miter and mitter-off off, which per the factory test above yields the
            // standard setter, with (1,0,0) as the slope vector.
            var setter = LeftRightSetterFactory.Create(bottom, rotateBySlope, new XYZ(1, 0, 0), false, true, false);
            var origin = new XYZ(0, 0, 0);
            // The pitched segment runs from the origin along (x,y,z). Without rotateBySlope a
            // right angle is expected only for straight up (top) or straight down (bottom); with
            // rotateBySlope the segment along the slope vector (1,0,0) counts.
            var pitched = new ProfileSegment(origin, new XYZ(x, y, z));
            var current = new ProfileSegment(origin, new XYZ(0, 1, 0));
            var next = new ProfileSegment(origin, new XYZ(0, 1, 0));

            setter.CurrentIsPerpendicularSetNext(pitched, next);
            setter.NextIsPerpendicularSetCurrent(current, pitched);

            // A right angle marks an end join and clears the T connection; otherwise the T
            // connection is set and the end flag cleared, on the next segment's start and the
            // current segment's end alike.
            Assert.Equal((rightAngle, !rightAngle), (next.IsEndLeft, next.IsTConnectionStart));
            Assert.Equal((rightAngle, !rightAngle), (current.IsEndRight, current.IsTConnectionEnd));
        }

        [Fact]
        public void MarkParametersWithFramingLayerWriteTheWoodGradeOnlyWhenAsked()
        {
            var element = new Element(new Document(), "Stud");
            foreach (var name in new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" })
                element.AddParameter(name);
            var mark = new MarkParametersWithFramingLayer { Framing = "Wall 1", FramingLayer = "Layer 2", Mark = "S-1", WoodGrade = "C24" };

            // Without the second argument the wood grade parameter stays unset while the other
            // three are written.
            mark.Apply(element);
            Assert.Null(element.LookupParameter("FM Wood Grade").AsString());

            mark.Apply(element, true);
            Assert.Equal(new[] { "Wall 1", "Layer 2", "S-1", "C24" },
                new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" }.Select(n => element.LookupParameter(n).AsString()));
        }

        [Fact]
        public void FrameConfigurationBaseFallsBackAndTakesItsMaterialFromItsNumber()
        {
            // GetNone is the fallback entry, named None with guid -1 and type NONE.
            var none = FrameConfigurationBase.GetNone();
            // The fourth argument is a material number cast from StructuralMaterialType.Steel and
            // read back as StrMaterialType; the fifth becomes DisplayName.
            var named = new FrameConfigurationBase("Wall 140", "g1", ConfigurationType.Wood, (int)StructuralMaterialType.Steel, "Wall 140 mm");

            Assert.Equal(("None", "None", "-1", ConfigurationType.NONE), (none.Name, none.DisplayName, none.Guid, none.Ct));
            Assert.Equal(("Wall 140 mm", StructuralMaterialType.Steel), (named.DisplayName, named.StrMaterialType));
            // The last constructor argument is returned unchanged as ThicknessApi, here 0.14.
            Assert.Equal(0.14, new FrameConfigurationBaseSmartWalls("Wall", "g2", ConfigurationType.Wood, 0, 0.14).ThicknessApi);
        }

        [Fact]
        public void OriginalTypeInfoMatchesOnNamesAndUidWhateverTheSizes()
        {
            var original = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "45x145", "uid-1", 45, 145);

            // Matching uses family name, type name and uid only, so the width 1 and depth 2 set
            // here differ from 45 and 145 and still match.
            Assert.True(original.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x145", TypeUID = "uid-1", Width = 1 }));
            Assert.True(original.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x145", TypeUID = "uid-1", Depth = 2 }));
            Assert.False(original.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x145", TypeUID = "uid-2" }));
            // Both overloads must answer false for null instead of throwing.
            Assert.False(original.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.False(original.IsEqaulTo((SerializedType)null));
        }
    }

    public class ViewConfigItemTests : ProcessStateTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with its own document and
        /// its own set of view names.
        /// </summary>
        private readonly Document _document = new Document();

        [Fact]
        public void SetViewNameSetsAFreeName()
        {
            var view = new View(_document, "Assembly A");

            Assert.True(new ViewConfigItem().SetViewName(view, "Assembly B"));
            Assert.Equal("Assembly B", view.Name);
        }

        [Fact]
        public void SetViewNameOntoATakenNameFailsAndLogsIt()
        {
            new View(_document, "Assembly A");
            var view = new View(_document, "Assembly B");

            // The third argument is a prefix, so the requested name is "Assembly A", which another
            // view already holds. The call returns false, keeps the old name, and logs one error
            // holding the view id and the full name.
            Assert.False(new ViewConfigItem().SetViewName(view, "A", "Assembly "));
            Assert.Equal("Assembly B", view.Name);
            var item = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal((ReportItemType.Error, view.Id), (item.Type, item.ElementId));
            Assert.Equal("The view name \"Assembly A\" could not be set.", item.Message);
        }

        [Fact]
        public void SetViewNameCanTakeTheNameWithANumber()
        {
            new View(_document, "Assembly A");
            var view = new View(_document, "Assembly B");

            // With the last flag true the taken name gets " 1" appended instead of failing. The
            // call still returns false while the view ends up renamed.
            Assert.False(new ViewConfigItem().SetViewName(view, "Assembly A", "", true));
            Assert.Equal("Assembly A 1", view.Name);
        }

        [Fact]
        public void SetViewNameThatRevitRefusesFailsAndLogsIt()
        {
            var view = new LockedView(_document, "Assembly A");

            Assert.False(new ViewConfigItem().SetViewName(view, "Assembly B"));
            Assert.Equal("The view name \"Assembly B\" could not be set.", Assert.Single(AssemblyErrorLoger.Items).Message);
        }

        /// <summary>
        /// View whose Name setter always throws, so SetViewName meets a refused rename and must
        /// catch it, return false and log the message.
        /// </summary>
        private class LockedView : View
        {
            public LockedView(Document document, string name) : base(document, name)
            {
            }

            public override string Name
            {
                get => base.Name;
                set => throw new System.InvalidOperationException("The document is read-only.");
            }
        }
    }
}

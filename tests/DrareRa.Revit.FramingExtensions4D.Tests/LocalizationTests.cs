/*
 * Checks English text lookup in SmartBrowserMui with its fallback and placeholder filling. It also
 * checks how control texts are translated across a WinForms control tree, and the captions and
 * change notice of a dimension side item.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DrareRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using DrareRa.Revit.FramingExtensions4D.Classes.Connectors;
using DrareRa.SmartBrowser.Mui;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void GetStringGivesTheEnglishTextOrTheDefaultAndFillsPlaceholders()
        {
            Assert.Equal("Only Hosted", SmartBrowserMui.GetString("globalCaptionOnlyHosted", "x"));
            // An unknown code returns the caller's default.
            Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
            // The object array fills the quoted placeholder with A-1.
            Assert.Equal("The view name \"A-1\" could not be set.",
                SmartBrowserMui.GetString("warnSettingAssemblyViewNameFailed", new object[] { "A-1" }));
        }

        [Fact]
        public void SetControlsTextTranslatesTheCodesOfNestedControlsAndKeepsOtherTexts()
        {
            using (var form = new Form { Text = "globalCaptionAll" })
            {
                var panel = new Panel();
                var nested = new Label { Text = "labelFrontElementsInView" };
                var plain = new Label { Text = "plain text" };
                panel.Controls.Add(nested);
                form.Controls.Add(panel);
                form.Controls.Add(plain);

                // Walks the form and its nested children: a text that is a known code is replaced,
                // and plain text is kept.
                SmartBrowserMui.SetControlsText(form);

                Assert.Equal("All", form.Text);
                Assert.Equal("Front elements in view", nested.Text);
                Assert.Equal("plain text", plain.Text);
            }
        }

        [Fact]
        public void DimensionSideNamesEachPositionAndAnnouncesCreateDimensions()
        {
            var item = new DimensionSideAndJoinBetweenItem();
            string changed = null;
            // Records the name of the last property raised.
            item.PropertyChanged += (sender, e) => changed = e.PropertyName;

            item.CreateDimensions = true;

            Assert.Equal(nameof(DimensionSideAndJoinBetweenItem.CreateDimensions), changed);
            // Each position maps to its own English caption.
            Assert.Equal("Front elements in view", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.FrontOrLeft }.Name);
            Assert.Equal("Back elements in view", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.BackOrRight }.Name);
            Assert.Equal("Side elements in view", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Side }.Name);
        }
    }
}

/*
 * Checks ConfigAppDomain's named settings. It covers defaults for absent keys, the sub-product
 * rules that mark the documentation and CLT tools, what InitAppDomain records and resets, the help
 * URL lookup by a component's GUID, and the language fallback.
 */
using System.Collections.Generic;
using Ac.Products;
using DrareRa.Utilities.AppDomainUtils;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class ConfigAppDomainTests : ProcessStateTests
    {
        [Fact]
        public void ValuesRoundTripThroughTheAppDomainWithTheirDefaults()
        {
            // An absent key returns the caller's default.
            Assert.Equal("default", ConfigAppDomain.GetValue("ApplicationData_ProductG36", "default"));

            ConfigAppDomain.SetValue("ApplicationData_ProductG36", "Product");

            Assert.Equal("Product", ConfigAppDomain.GetValue("ApplicationData_ProductG36", "default"));
        }

        /// <summary>
        /// Trace: DOCUMENTATION as the sub-product or as the CLT sub-product marks documentation,
        /// CLT or OAK mark the CLT tool, and plain FRAMING with no CLT sub-product marks neither.
        /// The combined check is the OR of the two.
        /// </summary>
        [Theory]
        [InlineData("DOCUMENTATION", "", true, false)]
        [InlineData("FRAMING", "DOCUMENTATION", true, false)]
        [InlineData("CLT", "", false, true)]
        [InlineData("OAK", "", false, true)]
        [InlineData("FRAMING", "", false, false)]
        public void SubProductsNameTheSmartDocumentationAndCltTools(string subProduct, string cltSubProduct, bool documentation, bool clt)
        {
            // Both keys are set in every case, so no earlier value can change the result.
            ConfigAppDomain.SetValue("ApplicationData_SubProductG36", subProduct);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG36CLT", cltSubProduct);

            Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
            Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
            Assert.Equal(documentation || clt, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void InitAppDomainStoresTheToolAndClearsTheActiveFunction()
        {
            // Set first, so the test can see InitAppDomain reset it to an empty string.
            ConfigAppDomain.SetActiveFunction("Framing");

            ConfigAppDomain.InitAppDomain("de", "Product", "SubProduct", "https://help", "Display");

            Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsG36.LocalizationLanguage", ""));
            Assert.Equal("https://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Product", ConfigAppDomain.GetValue("ApplicationData_ProductG36", ""));
            Assert.Equal("SubProduct", ConfigAppDomain.GetValue("ApplicationData_SubProductG36", ""));
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
        }

        [Fact]
        public void GetHelpAdressFindsTheHelpUrlByTheAppGuidParameter()
        {
            // The help URL is stored under the GUID followed by HelpUrl.
            System.AppDomain.CurrentDomain.SetData("GUID-1HelpUrl", "https://help/framing");
            var withGuid = new Component { Parameters = new List<Parameter> { new Parameter { Key = "AppGuid", Value = "GUID-1" } } };

            Assert.Equal("https://help/framing", ConfigAppDomain.GetHelpAdress(withGuid));
            // A component with no AppGuid parameter gives an empty string.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
            // Clears the key again, so later code in the process does not see it.
            System.AppDomain.CurrentDomain.SetData("GUID-1HelpUrl", null);
        }

        [Fact]
        public void DesiredLanguageFallsBackToEnglish()
        {
            // With nothing set, English is returned.
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage());

            // A whitespace-only value counts as unset and also falls back to en.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage());

            ConfigAppDomain.SetDesiredLanguage("fr");
            Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage());
        }
    }
}

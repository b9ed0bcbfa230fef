/*
 * Checks that after Preloader.Load an AvailableThemeResources exposes a CommonTheme as its common
 * resources and the light and dark themes under their ThemeType keys.
 */
using DrareRa.Wpf.Preload;
using DrareRa.Wpf.Styles;
using DrareRa.Wpf.Styles.Resources.Themes;
using Xunit;

namespace DrareRa.Revit.FramingExtensions4D.Tests
{
    public class PreloadAndThemeTests
    {
        [Fact]
        public void PreloaderCreatesEachPreloadClassAndTheThemesAreAvailable()
        {
            Preloader.Load();
            var themes = new AvailableThemeResources();

            Assert.IsType<CommonTheme>(themes.CommonResources);
            Assert.IsType<LightTheme>(themes.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(themes.ThemesResources[ThemeType.Dark]);
        }
    }
}

using System.Collections.Generic;
using DrareRa.Wpf.Styles.Resources.Themes;

namespace DrareRa.Wpf.Styles;

internal class AvailableThemeResources
{
    /// <summary>
    /// The common theme resources (for all themes)
    /// </summary>
    public IThemeResources CommonResources { get; set; }

    /// <summary>
    /// Theme Resources (by theme type)
    /// </summary>
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

    /// <summary>
    /// Constructor
    /// </summary>
    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();
        // Add throws on a duplicate key, so register each theme type once; lookups for any other
        // type find nothing.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}

/*
 * Another IThemeResources implementation that declares no members of its own.
 */
namespace DrareRa.Wpf.Styles.Resources.Themes;

public class LightTheme : IThemeResources { }

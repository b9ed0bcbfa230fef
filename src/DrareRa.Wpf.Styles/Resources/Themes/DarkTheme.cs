/*
 * Implements IThemeResources, which has no members, and declares nothing else.
 */
namespace DrareRa.Wpf.Styles.Resources.Themes;

public class DarkTheme : IThemeResources { }

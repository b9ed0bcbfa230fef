/*
 * Implements the member-less IThemeResources interface and adds no members of its own.
 */
namespace DrareRa.Wpf.Styles.Resources.Themes;

public class CommonTheme : IThemeResources { }

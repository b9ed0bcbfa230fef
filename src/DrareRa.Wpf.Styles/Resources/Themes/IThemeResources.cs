/*
 * Interface with no members, which the theme classes implement to share one type.
 */
namespace DrareRa.Wpf.Styles.Resources.Themes;

public interface IThemeResources { }

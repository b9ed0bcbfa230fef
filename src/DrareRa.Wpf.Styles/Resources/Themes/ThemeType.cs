/*
 * Two theme choices; Light has value zero, so it is the default.
 */
namespace DrareRa.Wpf.Styles.Resources.Themes;

public enum ThemeType
{
    Light,
    Dark
}

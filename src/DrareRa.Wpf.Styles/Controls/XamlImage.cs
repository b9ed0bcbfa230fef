using System.Windows.Controls;

namespace DrareRa.Wpf.Styles.Controls;

/// <summary>
/// Image drawn by its control template
/// </summary>
public class XamlImage : Control { }

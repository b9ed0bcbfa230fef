using System.Windows.Controls;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per GlobalGeometryMeasureSettingsView.xaml
/// </summary>
public partial class GlobalGeometryMeasureSettingsView : UserControl {
	/// <summary>
	/// Code-behind only builds the XAML content; no logic lives here.
	/// </summary>
	public GlobalGeometryMeasureSettingsView() {
		InitializeComponent();
	}
}

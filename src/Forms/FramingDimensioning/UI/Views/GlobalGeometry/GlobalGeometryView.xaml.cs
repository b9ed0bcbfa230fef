using System.Windows.Controls;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per GlobalGeometryView.xaml
/// </summary>
public partial class GlobalGeometryView : UserControl {
	/// <summary>
	/// Code-behind only builds the XAML content; no logic lives here.
	/// </summary>
	public GlobalGeometryView() {
		InitializeComponent();
	}
}

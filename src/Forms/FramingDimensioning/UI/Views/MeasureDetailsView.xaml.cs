using System.Windows.Controls;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per MeasureDetailsView.xaml
/// </summary>
public partial class MeasureDetailsView : UserControl {
	/// <summary>
	/// Code-behind only builds the XAML content; no logic lives here.
	/// </summary>
	public MeasureDetailsView() {
		InitializeComponent();
	}
}

using System.Windows.Controls;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per MeasureDetailsSectionView.xaml
/// </summary>
public partial class MeasureDetailsSectionView : UserControl {
	/// <summary>
	/// Code-behind only builds the XAML content; no logic lives here.
	/// </summary>
	public MeasureDetailsSectionView() {
		InitializeComponent();
	}
}

using System.Windows.Controls;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per GroupingView.xaml
/// </summary>
public partial class GroupingView : UserControl {
	/// <summary>
	/// Code-behind only builds the XAML content; no logic lives here.
	/// </summary>
	public GroupingView() {
		InitializeComponent();
	}
}

/*
 * Code-behind for a WPF window whose constructor only builds the elements declared in its XAML
 * markup.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// MultiSelectOkCancelWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MultiSelectOkCancelWindow
    {
        public MultiSelectOkCancelWindow()
        {
            InitializeComponent();
        }
    }
}

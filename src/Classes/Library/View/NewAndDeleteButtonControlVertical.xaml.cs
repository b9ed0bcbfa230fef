/*
 * Code-behind for a WPF control whose constructor only builds the elements declared in its XAML
 * markup.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// NewAndDeleteButtonControlVertical.xaml 的交互逻辑
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF view whose constructor only builds the elements declared in its XAML
 * markup.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// MultiSelectWithNewDelete.xaml 的交互逻辑
    /// </summary>
    public partial class MultiSelectWithNewDelete
    {
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF view whose constructor only builds the elements declared in its XAML
 * markup.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// MultiSelectItemsWithCombobox.xaml 的交互逻辑
    /// </summary>
    public partial class MultiSelectItemsWithCombobox
    {
        public MultiSelectItemsWithCombobox()
        {
            InitializeComponent();


        }
    }
}

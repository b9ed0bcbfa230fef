/*
 * Code-behind for a WPF window whose constructor calls Preloader.Load and then builds the elements
 * declared in its XAML markup.
 */
using DrareRa.Wpf.Preload;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// MultiSelectWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MultiSelectWindow
    {
        public MultiSelectWindow()
        {
            // Called before InitializeComponent, so it finishes before any markup is loaded.
            Preloader.Load();

            InitializeComponent();
        }
    }
}

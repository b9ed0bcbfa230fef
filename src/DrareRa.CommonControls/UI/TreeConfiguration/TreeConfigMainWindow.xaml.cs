/*
 * The tree configuration window; its layout comes from the XAML markup.
 */
using System.Windows;

namespace DrareRa.CommonControls.UI.TreeConfiguration;

public partial class TreeConfigMainWindow : Window
{
    public TreeConfigMainWindow()
    {
        InitializeComponent();
    }
}

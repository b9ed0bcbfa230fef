/*
 * A WPF dialog showing a title, a group box header and an editable location, whose Location
 * property reads back the text box.
 */
using System.Windows;

namespace DrareRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
  /// <summary>
  /// Dialog that picks the location of the configuration files
  /// </summary>
  public partial class ConfigurePathsWindow : Window
  {
    public ConfigurePathsWindow(string title, string header, string location)
    {
      InitializeComponent();
      Title = title;
      MainOuterGroupBox.Header = header;
      LocationTextBox.Text = location;
    }

    public string Location => LocationTextBox.Text;

    private void OnOkClick(object sender, RoutedEventArgs e)
    {
      // Setting DialogResult closes the modal dialog and makes ShowDialog return true.
      DialogResult = true;
    }
  }
}

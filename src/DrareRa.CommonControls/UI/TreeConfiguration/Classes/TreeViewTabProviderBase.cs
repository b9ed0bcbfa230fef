/*
 * A tab's tag and display name, with a PropertyChanged helper that subclasses call from setters;
 * TAG and DisplayName themselves raise no change notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DrareRa.CommonControls.UI.TreeConfiguration.Classes
{
  /// <summary>
  /// A tab of the tree configuration window
  /// </summary>
  public class TreeViewTabProviderBase : INotifyPropertyChanged
  {
    public string TAG { get; set; }

    public string DisplayName { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}

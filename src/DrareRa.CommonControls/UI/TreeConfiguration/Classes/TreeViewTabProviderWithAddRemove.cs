/*
 * A tree tab that also carries the weak add and remove actions it was built with, a group box
 * name, two image strings, a visibility flag for the outer image and any data object.
 */
using DrareRa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace DrareRa.CommonControls.UI.TreeConfiguration.Classes
{
  /// <summary>
  /// A tab of the tree configuration window that can be added and removed, with its images
  /// </summary>
  public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
  {
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private string _tabInnerImage;
    private string _tabOutterImage;

    public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
    {
      _addTabAction = addTabAction;
      _removeTabAction = removeTabAction;
    }

    public string GroupBoxDisplayName { get; set; }

    public string TabInnerImage
    {
      get => _tabInnerImage;
      // Only the two image setters raise PropertyChanged, and they raise it on every assignment,
      // even when the value is unchanged.
      set
      {
        _tabInnerImage = value;
        OnPropertyChanged();
      }
    }

    public string TabOutterImage
    {
      get => _tabOutterImage;
      set
      {
        _tabOutterImage = value;
        OnPropertyChanged();
      }
    }

    public bool TabOutterImageVisible { get; set; }

    public object Data { get; set; }
  }
}

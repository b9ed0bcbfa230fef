using DrareRa.CommonControls.UI.TreeConfiguration.Classes;
using DrareRa.Wpf.Extensions.EventsHandlers.WeakAction;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
  /// <summary>
  /// Builder for the TreeViewTabProviderWithAddRemove class
  /// </summary>
  public class AddRemoveConfigurationTabBuilder
  {
    /// <summary>
    /// Fields keep their defaults until set. Build checks none of them, so anything left unset
    /// reaches the provider as null, or false for the visibility flag.
    /// </summary>
    private string _tagName;
    private string _displayName;
    /// <summary>
    /// Used as the inner image unless SetTabInnerImage replaces it; the builder's other strings
    /// start as null.
    /// </summary>
    private string _tabInnerImage = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private object _dataContext;

    /// <summary>
    /// Initialize new builder
    /// </summary>
    /// <returns></returns>
    public static AddRemoveConfigurationTabBuilder InitNew()
    {
      // Each call returns a fresh builder, so values never carry over from one InitNew chain to
      // the next.
      return new AddRemoveConfigurationTabBuilder();
    }

    /// <summary>
    /// Set tag name
    /// </summary>
    /// <param name="tagName"></param>
    /// <returns></returns>
    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
      _tagName = tagName;
      // Every setter returns this so calls can be chained; calling a setter twice keeps only the
      // last value.
      return this;
    }

    /// <summary>
    /// Set display name
    /// </summary>
    /// <param name="displayName"></param>
    /// <returns></returns>
    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
      _displayName = displayName;
      return this;
    }

    /// <summary>
    /// Set tab inner image path
    /// </summary>
    /// <param name="tabInnerImage"></param>
    /// <returns></returns>
    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
      // The value is stored as given, so passing null here also discards the default image path.
      _tabInnerImage = tabInnerImage;
      return this;
    }

    /// <summary>
    /// Set add tab action
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
      _addTabAction = action;
      return this;
    }

    /// <summary>
    /// Set remove tab action
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
      _removeTabAction = action;
      return this;
    }

    /// <summary>
    /// Set data context
    /// </summary>
    /// <param name="dataContext"></param>
    /// <returns></returns>
    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
      // Stored as object and assigned to the provider's Data unchanged in Build.
      _dataContext = dataContext;
      return this;
    }

    /// <summary>
    /// Build new TreeViewTabProviderWithAddRemove object
    /// </summary>
    /// <returns></returns>
    public TreeViewTabProviderWithAddRemove Build()
    {
      // Each call creates a new provider from the current fields, so one builder can produce
      // several tabs. Only the two actions go to the constructor; the initializer assigns the
      // other properties after the constructor has run.
      return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
      {
        TAG = _tagName,
        DisplayName = _displayName,
        TabInnerImage = _tabInnerImage,
        TabOutterImageVisible = _tabOutterImageVisible,
        GroupBoxDisplayName = _groupBoxDisplayName,
        Data = _dataContext
      };
    }
  }
}

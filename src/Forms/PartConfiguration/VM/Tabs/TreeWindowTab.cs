using DrareRa.CommonControls.UI.TreeConfiguration.Classes;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  /// <summary>
  /// Base tab for the tree window
  /// </summary>
  public class TreeWindowTab : TreeViewTabProviderBase
  {
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="displayName"></param>
    /// <param name="tag"></param>
    public TreeWindowTab(string displayName, string tag)
    {
      // This class sets only TAG and DisplayName and no image path. It derives from
      // TreeViewTabProviderBase instead of MouseMoveChangeImageTabBase.
      TAG = tag;
      DisplayName = displayName;
    }
  }
}

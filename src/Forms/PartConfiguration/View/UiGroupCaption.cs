namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
  /// <summary>
  /// Caption of a group in a configuration tab, with the images shown while the mouse is over it
  /// </summary>
  public class UiGroupCaption
  {
    /// <summary>
    /// Suffix of the 2D image while hovered; blank means the default image.
    /// </summary>
    public string DisplayImage { get; set; }

    public string DisplayImageSecondary { get; set; }
  }
}

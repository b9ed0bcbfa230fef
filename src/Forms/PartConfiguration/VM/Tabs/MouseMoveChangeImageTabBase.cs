/*
 * Gives tree view tabs a 2D inner image and a 3D outer image, whose paths are built from
 * BaseImagePath and BaseImageName; derived constructors set both fields before calling
 * SetDefaultImages. Through MouseEnterCommand, entering a UiGroupCaption appends its DisplayImage
 * and DisplayImageSecondary suffixes to the file names, and through MouseLeaveCommand, leaving
 * restores the plain names. Every path passes through GetBaseImagePath, which uses GLOBAL_STATE to
 * redirect the image folder for steel tools and for non-default frame host types.
 */
using DrareRa.CommonControls.UI.TreeConfiguration.Classes;
using DrareRa.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Windows.Input;
using System.Xml.Serialization;
using DrareRa.Wpf.Extensions.Base;
using DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace DrareRa.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  /// <summary>
  /// Base class to make the UiTreeWindowProvider with changing images
  /// </summary>
  public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
  {
    /// <summary>
    /// Backing fields for the commands; the property getters create them on first read, and the
    /// setters can replace them.
    /// </summary>
    private ICommand _mouseEnterCommand;
    private ICommand _mouseLeaveCommand;

    public MouseMoveChangeImageTabBase() : base(null, null)
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
    {
    }


    /// <summary>
    /// Sets the default images for the tab
    /// </summary>
    public void SetDefaultImages()
    {
      SetSecondaryImage("");
      SetPrimaryImage("");
    }

    private void SetSecondaryImage(string parameter)
    {
      // A suffix X gives BaseImageName_3D_X.png; a null, empty or whitespace suffix gives
      // BaseImageName_3D.png.
      if (!string.IsNullOrWhiteSpace(parameter))
        TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
      else
        TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
    }

    private string GetBaseImagePath()
    {
      string packImagesPath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
      // Paths under NonSheathingParts use their own prefix to replace, so the remapping lands in
      // the matching NonSheathingParts image folders.
      if (BaseImagePath.Contains("NonSheathingParts"))
      {
        packImagesPath = "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
        // A non-default FRAME_HOST_TYPE selects the floor folders, metal or wood, and is checked
        // before the plain steel case.
        if (GLOBAL_STATE.FRAME_HOST_TYPE != default(Classes.DataClasses.FrameHostType))
        {
          if (GLOBAL_STATE.IsSteelTool())
            return BaseImagePath.Replace(packImagesPath, "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
          return BaseImagePath.Replace(packImagesPath, "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
        }
        if (GLOBAL_STATE.IsSteelTool())
          return BaseImagePath.Replace(packImagesPath, "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
      }
      else
      {
        // For example, a BaseImagePath ending in Resources\Images\Tabs\CNC\, with a non-default
        // host type and a steel tool, becomes Resources\ImagesFloorMetal\Tabs\CNC\.
        if (GLOBAL_STATE.FRAME_HOST_TYPE != default(Classes.DataClasses.FrameHostType))
        {
          if (GLOBAL_STATE.IsSteelTool())
            return BaseImagePath.Replace(packImagesPath, "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
          return BaseImagePath.Replace(packImagesPath, "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
        }
        if (GLOBAL_STATE.IsSteelTool())
          return BaseImagePath.Replace(packImagesPath, "pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
      }
      // Reached from either branch when the host type is the default and the tool is not steel, so
      // the path stays as set; Replace also leaves a path unchanged when it lacks the prefix.
      return BaseImagePath;
    }

    private void SetPrimaryImage(string parameter)
    {
      if (!string.IsNullOrWhiteSpace(parameter))
        TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
      else
        TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
    }
   


    #region Properties

    
    /// <inheritdoc />
    [XmlIgnore]
    public ICommand MouseEnterCommand { get => _mouseEnterCommand ??= new RelayCommandWithRS(param => MouseEnter(param)); set => _mouseEnterCommand = value; }

    /// <inheritdoc />
    [XmlIgnore]
    public ICommand MouseLeaveCommand { get => _mouseLeaveCommand ??= new RelayCommandWithRS(param => MouseLeave(param)); set => _mouseLeaveCommand = value; }

    
    #endregion

    private void MouseEnter(object param)
    {
      // Any exception thrown while swapping images is caught and ignored, which leaves whatever
      // images were already set.
      try
      {
        if (param != null)
        {
          // A parameter that is not a UiGroupCaption leaves the images unchanged.
          var tab = param as UiGroupCaption;

          if (tab != null)
          {
            // A caption without a DisplayImage falls back to the default 2D image rather than
            // keeping an earlier hover image.
            if (!string.IsNullOrWhiteSpace(tab.DisplayImage))
            {
              SetPrimaryImage(tab.DisplayImage);
            }
            else
            {
              SetPrimaryImage("");
            }

            if (!string.IsNullOrWhiteSpace(tab.DisplayImageSecondary))
            {
              SetSecondaryImage(tab.DisplayImageSecondary);
            }
            else
            {
              SetSecondaryImage("");
            }
          }
        }
      }
      catch { }

    }
    /// <summary>
    /// Restores both default images, undoing any suffix a hover applied.
    /// </summary>
    private void MouseLeave(object param)
    {
      SetDefaultImages();
    }

    public int SelectedTypeTabIndex
    {
      get;
      set;
    }
    /// <summary>
    /// Read on every path rebuild, so a later change takes effect at the next hover or
    /// SetDefaultImages call; both fields start empty.
    /// </summary>
    public string BaseImagePath = "";
    public string BaseImageName = "";
  }
}

/*
 * Defines serializable configuration descriptors. FrameConfigurationBase carries a name, guid,
 * configuration type, structural material and optional display name.
 * FrameConfigurationBaseSmartWalls adds a runtime-only thickness. HostObjAttributesInfoExtended
 * wraps a Revit host type with a lazily built preview image and a curtain wall visibility flag.
 * Members marked XmlIgnore exist only at runtime. GetNone builds a placeholder configuration with
 * guid "-1" and type NONE.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using DrareRa.ElementUtils.ElementTypeUtils;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using HostObjAttributesInfoBase = DrareRa.Revit.FramingExtensions4D.FrameHost.HostObjAttributes.HostObjAttributesInfoBase;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
  /// <summary>
  /// The Frame configurarion Bsase
  /// </summary>
  public class FrameConfigurationBase
  {
    private string _displayName;
    private ConfigurationType _ct;
    private string _name;
    private string _guid;

    public ConfigurationType Ct { get => _ct; set => _ct = value; }

    public string Name { get => _name; set => _name = value; }

    [XmlIgnore]
    public string DisplayName { get => !String.IsNullOrWhiteSpace(_displayName) ? _displayName : Name; set => _displayName = value; }

    public string Guid { get => _guid; set => _guid = value; }

    public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;


    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to create instances before it fills
    /// in fields.
    /// </summary>
    public FrameConfigurationBase()
    {

    }

    public FrameConfigurationBase(string name, string guid, ConfigurationType configurationType, int structuralMaterialType,string displayName = null)
    {
      _name = name;
      _guid = guid;
      Ct = configurationType;
      
      try
      {
        // An enum cast does not check range, so an integer with no matching member is stored as
        // is. StrMaterialType keeps Wood only if no value is assigned here.
        StrMaterialType = (StructuralMaterialType)structuralMaterialType;
      }
      catch
      {
        // ignored because structuralMaterialType may not be correctly set
      }

      _displayName = displayName;
    }

    public static FrameConfigurationBase GetNone()
    {
      // The placeholder uses the NONE description as its name, guid "-1", and 0 cast to
      // StructuralMaterialType. No display name is passed, so DisplayName shows the name.
      return new FrameConfigurationBase(GetNoneString(), "-1", ConfigurationType.NONE,0);
    }

    public static string GetNoneString()
    {
      return EnumHellper.GetDescription(ConfigurationType.NONE);
    }
  }


  public class FrameConfigurationBaseSmartWalls: FrameConfigurationBase
  {
    [XmlIgnore]
    public double ThicknessApi = -1;

    public FrameConfigurationBaseSmartWalls()
    {

    }

    public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, double thicknessApi) : base(name, guid, configurationType, structuralMaterialType)
    {
      // No display name is forwarded to the base constructor, so DisplayName falls back to Name.
      ThicknessApi = thicknessApi;
    }
  }


  public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
  {
    private BitmapSource _previewImage;

    // Get the preview image if it doesn't exist yet
    [XmlIgnore]
    public BitmapSource PreviewImage
    {
      get
      {
        // The image is built once, on the first read after FrameHostType is set, and then cached.
        // While FrameHostType is null, the getter returns null and tries again on the next read.
        if (_previewImage == null && FrameHostType != null)
        {
          _previewImage = ElementTypeUtils.GetPreviewImage(FrameHostType, new System.Drawing.Size(256, 256), new System.Drawing.Size(32, 32));
        }
        return _previewImage;
      }
      // Assigning null clears the cache, so the next read rebuilds the image from FrameHostType.
      set => _previewImage = value;
    }

    public HostObjAttributesInfoExtended()
    {

    }

    [XmlIgnore]
    public HostObjAttributes FrameHostType { get; set; }

    // Visible only for curtain wall types
    [XmlIgnore]
    public Visibility IsCurtainWallSettingsVisible
    {
      get
      {
        // Only a WallType whose Kind is Curtain shows the settings. Any other host type, or null,
        // collapses them.
        if(FrameHostType is WallType wallType && wallType.Kind == WallKind.Curtain)
        {
          return Visibility.Visible;
        }
        return Visibility.Collapsed;
      }
    }

    public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
    {
      CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
      FrameHostType = frameHostType;
    }

    /// <summary>
    /// Not XmlIgnore, so unlike FrameHostType this flag is written out when the object is
    /// serialized.
    /// </summary>
    public bool CurtainWallCenterlineIsInCoreLayer { get; set; }
  }
}

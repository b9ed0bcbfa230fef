namespace DrareRa.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
  /// <summary>
  /// Name and id of a host type (wall, floor or roof type)
  /// </summary>
  public class HostObjAttributesInfoBase
  {
    public string Name { get; set; }

    public long Id { get; set; }

    /// <summary>
    /// Leaves Name null and Id 0.
    /// </summary>
    public HostObjAttributesInfoBase()
    {
    }

    public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostObjAttributes)
    {
      Name = hostObjAttributes.Name;
      // ElementId.Value is a 64-bit id, hence a long Id.
      Id = hostObjAttributes.Id.Value;
    }
  }
}

/*
 * Lists the hosts a frame can belong to: wall, floor or roof.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses
{
  public enum FrameHostType
  {
    WallFrame,
    FloorFrame,
    RoofFrame
  }
}

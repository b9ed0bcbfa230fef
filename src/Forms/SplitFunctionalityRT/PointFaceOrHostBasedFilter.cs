/*
 * Three filter choices; All is zero, so it is the default value.
 */
namespace DrareRa.Revit.FramingExtensions4D.Forms.SplitFunctionalityRT
{
  public enum PointFaceOrHostBasedFilter
  {
    All,
    OnlyFace,
    OnlyHosted
  }
}

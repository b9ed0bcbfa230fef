/*
 * Lists the view positions: front or left, back or right, and side.
 */
namespace DrareRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;

public enum DimensionElementsInViewPosition
{
    FrontOrLeft,
    BackOrRight,
    Side
}

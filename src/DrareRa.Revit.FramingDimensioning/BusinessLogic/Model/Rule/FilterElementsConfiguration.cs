/*
 * Holds a rule's PointFaceOrHostBasedFilter setting.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.SplitFunctionalityRT;

namespace DrareRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

public class FilterElementsConfiguration
{
    public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
}

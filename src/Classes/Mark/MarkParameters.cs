/*
 * Writes a mark and, on request, a wood grade to named parameters of a Revit element.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.Mark
{
  public class MarkParameters
  {
    public string Mark { get; set; }

    public string WoodGrade { get; set; }

    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
      FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
      // The mark is always written; the wood grade only when asked.
      if (applyFmWoodGrade)
        FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", WoodGrade);
    }
  }
}

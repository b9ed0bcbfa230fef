/*
 * MarkParametersWithFramingLayer adds two values written to an element's "Framing" and "Framing
 * Layer" parameters before the base mark parameters are applied.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Mark;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D
{

  public class MarkParametersWithFramingLayer : MarkParameters
  {
    public string Framing { get; set; }

    /// <summary>
    /// Defaults to an empty string, while Framing starts as null.
    /// </summary>
    public string FramingLayer { get; set; } = "";

    public MarkParametersWithFramingLayer()
    {

    }

    /// <summary>
    /// The new modifier hides, not overrides, the base Apply. A call through a MarkParameters-typed
    /// reference runs only the base and skips both framing parameters.
    /// </summary>
    public new void Apply(Element element, bool applyFmWoodGrade = false)
    {
      FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
      FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);

      base.Apply(element, applyFmWoodGrade);
    }

  }
}

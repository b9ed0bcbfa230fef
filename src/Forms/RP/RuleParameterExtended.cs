/*
 * Holds one value of any type in a settable object property.
 */
namespace DrareRa.Revit.FramingExtensions4D.Forms.RP
{
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}

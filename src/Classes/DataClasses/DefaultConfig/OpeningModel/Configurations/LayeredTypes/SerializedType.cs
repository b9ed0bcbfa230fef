/*
 * Declares SerializedType, which adds nothing to the CommonTypeInfoBase properties it inherits.
 */
namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    public class SerializedType : CommonTypeInfoBase
    {
    }
}

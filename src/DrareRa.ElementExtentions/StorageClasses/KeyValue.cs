/*
 * Declares the KeyValue storage class, which has no members.
 */
namespace DrareRa.ElementExtentions.StorageClasses
{
    public class KeyValue
    {
    }
}

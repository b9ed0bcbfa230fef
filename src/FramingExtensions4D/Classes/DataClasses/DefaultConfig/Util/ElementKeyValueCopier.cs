using DrareRa.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    /// <summary>
    /// DTO for storing elements with their key values.
    /// </summary>
    public class ElementAndKeyValue
    {
        #region Fields

        /// <summary>
        /// The revit element.
        /// </summary>
        public Element Element;

        /// <summary>
        /// The corresponding key value.
        /// </summary>
        public KeyValue KeyValue;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementAndKeyValue"/> class.
        /// </summary>
        /// <param name="element">Element.</param>
        /// <param name="keyValue">The corresponding key value.</param>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            // Neither argument is checked for null, so either field may be null and readers must
            // allow for that. Both fields stay public and writable, so the pairing can change
            // after construction.
            Element = element;
            KeyValue = keyValue;
        }

        #endregion
    }
}

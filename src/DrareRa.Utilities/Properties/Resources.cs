namespace DrareRa.Utilities.Properties
{
    /// <summary>
    /// The product's and the tool's application data folder names
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Product folder name; ApplicationData_SubProductG36 names the tool's folder below it.
        /// </summary>
        internal const string ApplicationData_ProductG36 = "Tools4Revit";

        internal const string ApplicationData_SubProductG36 = "FramingExtensions4D";
    }
}

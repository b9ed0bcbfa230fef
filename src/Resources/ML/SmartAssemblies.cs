namespace DrareRa.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Codes of the smart assemblies texts in the string table
    /// </summary>
    public enum SmartAssemblies
    {
        /// <summary>
        /// The member name itself is the lookup code, so renaming it changes the text key.
        /// </summary>
        warnSettingAssemblyViewNameFailed
    }
}

using System.Collections.Generic;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace DrareRa.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// A tab of the configuration tree with its panes
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        /// <summary>
        /// Matched by exact, case-sensitive string comparison in TreeNodesInfoVM, both to choose
        /// which node info a tab receives and to exclude tabs from renaming.
        /// </summary>
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public List<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new();
    }
}

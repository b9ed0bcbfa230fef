/*
 * Groups one element kind's settings as five RuleParameterExtended properties, with no logic of
 * its own.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.RP;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

    public class TypeSettingsVM
    {
        /// <summary>
        /// No constructor sets these, so each stays null until assigned.
        /// </summary>
        public RuleParameterExtended SelectedType { get; set; }
        public RuleParameterExtended Width { get; set; }
        public RuleParameterExtended Depth { get; set; }
        public RuleParameterExtended DepthByLayer { get; set; }
        public RuleParameterExtended UseForAll { get; set; }
    }

/*
 * Has no members of its own, so closing through CloseView is all it offers.
 */
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails { }

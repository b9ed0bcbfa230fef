/*
 * Loads XAML resource dictionaries from this assembly by pack URI and merges them into a
 * TreeConfigMainWindow's resources, so the templates they define can be found when the window
 * shows its views. SetTemplateDictionaries merges a fixed set of dictionaries;
 * SetTrussNumberingTemplateDictionaries merges only the truss member mark templates. Every call
 * creates fresh dictionaries and appends them, so calling a method twice on one window merges the
 * same templates again.
 */
using System;
using System.Windows;
using DrareRa.CommonControls.UI.TreeConfiguration;

namespace DrareRa.Revit.FramingExtensions4D
{
  /// <summary>
  /// Configuration helper used to load dictionary templates
  /// </summary>
  public static class TreeConfigWindowHelper
  {
    /// <summary>
    /// this templates are used by 
    /// SinglePartVm, PostVm and ConfigurationVm
    /// </summary>
    /// <param name="window"></param>
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {

      // Setting Source loads and parses the XAML at once, so a path that does not resolve makes
      // that assignment throw before anything is merged.
      ResourceDictionary comboBoxDictionary = new ResourceDictionary();
      // Pack URI form: the application authority, the assembly short name, ";component", then the
      // resource path inside the assembly.
      comboBoxDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute);
      ResourceDictionary headerTemplateDictionary = new ResourceDictionary();
      headerTemplateDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute);

      ResourceDictionary mainConfigurationDictionary = new ResourceDictionary();
      mainConfigurationDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute);

      ResourceDictionary configurationDictionary = new ResourceDictionary();
      configurationDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute);

      ResourceDictionary configurationViewDictionary = new ResourceDictionary();
      configurationViewDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute);

      //CUSTOM JOINS - T992-01
      ResourceDictionary customJoinDictionary = new ResourceDictionary();
      customJoinDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute);

      //HIP AND VALLEY - T1057
      ResourceDictionary hipValleyDictionary = new ResourceDictionary();
      hipValleyDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute);

      //FRAMING DIMENSIONING - T1355
      ResourceDictionary framingDimVmDictionary = new ResourceDictionary();
      framingDimVmDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute);

      //CNC MARKING CONFIG - T1096
      ResourceDictionary cncMarkingConfigDictionary = new ResourceDictionary();
      cncMarkingConfigDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute);

      ResourceDictionary framingMarkingNumberingSetupDictionary = new ResourceDictionary();
      framingMarkingNumberingSetupDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute);

      ResourceDictionary trussNumberingSetupDictionary = new ResourceDictionary();
      trussNumberingSetupDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute);

      // Order sets precedence: WPF searches merged dictionaries from the last one added backward,
      // so for a duplicate key the later dictionary wins.
      window.Resources.MergedDictionaries.Add(comboBoxDictionary);
      window.Resources.MergedDictionaries.Add(headerTemplateDictionary);
      window.Resources.MergedDictionaries.Add(mainConfigurationDictionary);
      window.Resources.MergedDictionaries.Add(configurationDictionary);
      window.Resources.MergedDictionaries.Add(configurationViewDictionary);
      window.Resources.MergedDictionaries.Add(customJoinDictionary);
      window.Resources.MergedDictionaries.Add(hipValleyDictionary);
      window.Resources.MergedDictionaries.Add(framingDimVmDictionary);
      window.Resources.MergedDictionaries.Add(cncMarkingConfigDictionary);
      window.Resources.MergedDictionaries.Add(framingMarkingNumberingSetupDictionary);
    }

    /// <summary>
    /// Loads the truss member mark templates
    /// </summary>
    /// <param name="window"></param>
    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
      // Builds a new dictionary from the same truss member mark path used above and appends it,
      // leaving any dictionaries already merged in place.
      ResourceDictionary trussNumberingSetupDictionary = new ResourceDictionary();
      trussNumberingSetupDictionary.Source = new Uri("pack://application:,,,/DrareRa.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute);

      window.Resources.MergedDictionaries.Add(trussNumberingSetupDictionary);
    }
  }
}

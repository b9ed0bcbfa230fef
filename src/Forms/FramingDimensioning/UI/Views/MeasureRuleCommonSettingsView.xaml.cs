/*
 * Sets up the shared measure-rule settings panel and makes the OrderedMeasureDetails list both a
 * drag source and a drop target, so items can be dragged within it.
 */
using System.Windows.Controls;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Logica di interazione per MeasureRuleCommonSettingsView.xaml
/// </summary>
public partial class MeasureRuleCommonSettingsView : UserControl {
	public MeasureRuleCommonSettingsView() {
		InitializeComponent();
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}

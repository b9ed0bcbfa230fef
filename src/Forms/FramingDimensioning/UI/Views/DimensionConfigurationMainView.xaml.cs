/*
 * Shows the dimension configuration view model as a dialog and tells the view model to Load once
 * the window is loaded. Closing works like the settings dialog: a close requested by the view
 * model keeps its result, and a close started by the user reports false to it and clears the
 * DataContext.
 */
using DrareRa.Common.UI.ViewInitialization;
using DrareRa.Common.UI.ViewInitialization.ViewInitiliazers;
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using DrareRa.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per DimensionConfigurationMainView.xaml
/// </summary>
public partial class DimensionConfigurationMainView : Window {
	public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer()) {}

	public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer) {
		Preloader.Load();
		InitializeComponent();
		viewInitializer.InitializeView(this);
		DataContext = viewModel;
		Loaded += Load;
		viewModel.Close += CloseView;
		Closing += ViewClosing;
	}

	private void ViewClosing(object? sender, CancelEventArgs e) {
		// Detaches itself and Close before notifying the view model, so a Close raised by
		// CloseView(false) does not re-enter.
		Closing -= ViewClosing;
		((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
		((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
		DialogResult = false;
		DataContext = null;
	}

	private void CloseView(bool result) {
		// Without this, the Close below would run ViewClosing and replace the result with false.
		Closing -= ViewClosing;
		((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
		DialogResult = result;
		Close();
	}

	private void Load(object sender, System.EventArgs args) {
		// One-shot: the view model's Load runs only on the first Loaded, even if the window is
		// loaded again.
		Loaded -= Load;
		((DimensionConfigurationMainViewModel)this.DataContext).Load();
	}
}

/*
 * Shows a details view model as a dialog that closes when the view model raises Close and passes
 * the bool it receives on as DialogResult. Both handlers cast DataContext to
 * ConfigurationSelectionMainViewModel, so the view model passed in must be of that type.
 */
using DrareRa.Common.UI.ViewInitialization;
using DrareRa.Common.UI.ViewInitialization.ViewInitiliazers;
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using DrareRa.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;
/// <summary>
/// Logica di interazione per ConfigurationSelectionMainView.xaml
/// </summary>
public partial class ConfigurationSelectionMainView : Window {
	public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, new EmptyViewInitializer()) { }

	public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer) {
		Preloader.Load();
		InitializeComponent();
		viewInitializer.InitializeView(this);
		DataContext = viewModel;
		viewModel.Close += CloseView;
		Closing += ViewClosing;
	}

	/// <summary>
	/// Covers closing from the title bar, where CloseView never ran, so the view model does not
	/// keep a handler on a closed window.
	/// </summary>
	private void ViewClosing(object? sender, CancelEventArgs e) {
		((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
	}

	/// <summary>
	/// The handler is detached before Close, so the closing pass does not find it still attached.
	/// </summary>
	private void CloseView(bool result) {
		((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
		DialogResult = result;
		Close();
	}
}

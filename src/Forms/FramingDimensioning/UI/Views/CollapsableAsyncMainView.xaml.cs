/*
 * Hosts an AsyncMainViewModel in a window that can shrink to a narrow strip and expand again. Once
 * the native handle exists, the window gets square corners and its minimize and maximize buttons
 * are hidden. The first real size change records the laid-out width as the expanded width. After
 * that, the template's collapse button toggles between that width and the collapsed one, swapping
 * its arrow icon and clearing or restoring the title. SetStartAsCollapsed can be called before
 * that first size change; it is applied again once the expanded width is known.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using DrareRa.Wpf.Preload;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Collapsable AsyncMainView.xaml è la logica di interazione
/// </summary>
public partial class CollapsableAsyncMainView : Window {
	/// <summary>
	/// Width of the collapsed strip; IsCollapsed and the toggle compare Width against it.
	/// </summary>
	private double _widthCollapsed = 59;
	/// <summary>
	/// Expanded width; zero means it has not been recorded yet.
	/// </summary>
	private double _widthOnStart;
	/// <summary>
	/// Set by SetStartAsCollapsed, so the collapse is applied again after the expanded width is
	/// recorded.
	/// </summary>
	private bool _startCollapsed;
	private string? _title = string.Empty;

	public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string? title = null) {
		_title = title;
		Preloader.Load();
		InitializeComponent();
		DataContext = viewModel;
		SizeChanged += OnWindowSizeChanged;
		SourceInitialized += OnSourceInitialized;
	}

	private void OnSourceInitialized(object? sender, EventArgs e) {
		IntPtr windowHandle = new WindowInteropHelper(this).Handle;
		SetWindowSharpCorners(windowHandle);
	}

	private enum DwmWindowCornerPreference : int {
		DWMWCP_DEFAULT = 0,   // Completa gestione di Windows
		DWMWCP_DONOTROUND = 1,
		DWMWCP_ROUND = 2,
		DWMWCP_ROUNDSMALL = 3
	}

	[DllImport("dwmapi.dll")]
	static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

	private void SetWindowSharpCorners(IntPtr hwnd) {
		var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
		// The enum is int-backed, so 4 is the byte size of the data passed.
		DwmSetWindowAttribute(hwnd, 33, ref preference, 4);
	}

	private void OnCloseClick(object sender, RoutedEventArgs e) {
		// The sender lives in the window's control template, so its TemplatedParent is this
		// window.
		Window hostWindow = (Window)((FrameworkElement)sender).TemplatedParent;
		hostWindow.Close();
	}

	protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e) {
		double newWidth = e.NewSize.Width;
		double oldWidth = e.PreviousSize.Width;

		// Runs once: only height stays sized to content and the width is set explicitly, so the
		// toggle controls Width from then on.
		if (_widthOnStart == 0 && oldWidth != 0) {
			_widthOnStart = newWidth;

			SizeToContent = SizeToContent.Height;
			Width = newWidth;

			if(_startCollapsed) {
				SetStartAsCollapsed();
				_startCollapsed = false;
			}
		}
	}

	public override void OnApplyTemplate() {
		DependencyObject? btnCollapse = GetTemplateChild("btnCollapse");

		if(btnCollapse != null) {
			((Button)btnCollapse).Click += btnCollapseClick;
		}

		base.OnApplyTemplate();
	}

	public void SetStartAsCollapsed() {
		_startCollapsed = true;

		DependencyObject? btnCollapse = GetTemplateChild("btnCollapse");
		Width = _widthCollapsed;

		if(btnCollapse != null) {
			(((Button)btnCollapse).Content as Wpf.Styles.Controls.XamlImage)!.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
		}
	}

	public bool IsCollapsed() {
		return Math.Abs(Width - _widthCollapsed) < 1;
	}

	private void btnCollapseClick(object sender, RoutedEventArgs e) {
		// An exact compare works because both collapse paths assign _widthCollapsed itself.
		if (Width == _widthCollapsed) {
			Width = _widthOnStart;
			(((Button)sender).Content as Wpf.Styles.Controls.XamlImage)!.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
			Title = _title;
		}
		else {
			Width = _widthCollapsed;
			(((Button)sender).Content as Wpf.Styles.Controls.XamlImage)!.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
			Title = "";
		}
	}

	
	protected override void OnSourceInitialized(EventArgs e) {
		// The base call raises SourceInitialized, so the square-corner handler runs before the
		// buttons are hidden.
		base.OnSourceInitialized(e);
		WindowExtensions.HideMinimizeAndMaximizeButtons(this);
	}


}

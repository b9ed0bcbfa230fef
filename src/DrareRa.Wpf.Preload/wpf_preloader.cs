using DrareRa.Wpf.Extensions;
using DrareRa.Wpf.Styles;
using DrareRa.Wpf.Controls;
using DrareRa.Wpf.Common;
using Ac.WpfControls;
using DrareRa.DataAnalytics;
using DrareRa.HelpWindow.ToolTipModlessWindow;
using DrareRa.TreeListViewControl.TreeListViewCustom;
using DrareRa.Microsoft.Xaml.Behaviors.Media;

namespace DrareRa.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// Creating an instance of a type, or calling into it, makes the runtime load that type's
        /// assembly; the objects are discarded. CollapsableAsyncMainView calls this before
        /// InitializeComponent so the assemblies its XAML references are already loaded.
        /// </summary>
        public static void Load()
        {
            //Preloading custom WPF Files with batcontrol mode requirement.
            //There should be one entry here per Namespace that has XAML control and is referenced by the ACCore DLLs
            new DrareRa.Wpf.Extensions.WpfStylesPreload(); //preloading DrareRa.Wpf.Extensions WPF XAML file namespace
            new DrareRa.Wpf.Styles.WpfStylesPreload(); //preloading DrareRa.Wpf.Styles WPF XAML file namespace
            new DrareRa.Wpf.Controls.Preload(); //preloading DrareRa.Wpf.Controls WPF XAML file namespace
            new DrareRa.Wpf.Common.Preload(); //preloading DrareRa.Wpf.Common WPF XAML file namespace
            // Any type from the target assembly would do; the instance is not kept.
            new IntegerUpDown(); //preloading Ac.WpfControls namespace
            new TextChangedBehavior(); //preloading DrareRa.TreeListViewControl namespace
            new HelpItem(); //preloading DrareRa.HelpWindow namespace
            new PlaySoundAction(); //preloading DrareRa.Microsoft.Xaml.Behaviors namespace

            //Preloading .NET Files with batcontrol mode requirement.
            //There should be one entry here per namespace that has a dll referenced by the ACCore DLLs
            TelemetryEvent.Create("dummy", "dummy", 1); //preloading DrareRa.DataAnalytics namespace
        }
    }
}

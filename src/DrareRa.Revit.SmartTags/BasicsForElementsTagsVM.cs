using DrareRa.Revit.FramingExtensions4D.AddIn;
using DrareRa.Wpf.Extensions;
using System.Windows;
using System.Runtime;
using DrareRa.ElementUtils;
using DrareRa.Revit.FramingExtensions4D.Classes;
using Autodesk.Revit.DB;
using DrareRa.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using DrareRa.Geometry;
using System.Windows.Controls;
using Microsoft.VisualBasic;
using DrareRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Microsoft.Win32;
using DrareRa.Utilities;
using DrareRa.ProgressBar;
namespace DrareRa.Revit.FramingDimensioning.Plugin
{
}

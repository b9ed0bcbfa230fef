/*
 * Declares a view model class that has no members and derives only from object.
 */
namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

public class AsyncMainViewModel { }

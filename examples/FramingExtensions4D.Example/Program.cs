/*
 * Loads the add-in the way Revit would: the manifest beside the executable names an assembly and a
 * class, and the created object gets one UIControlledApplication for both its start-up and
 * shut-down calls. Between those calls it gives the add-in's code a few small inputs and prints
 * the results: a line comparer, a view rename onto a name already taken with the error log read
 * afterwards, and the floor-frame tree nodes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DrareRa.Geometry;
using DrareRa.Revit.FramingExtensions4D;
using DrareRa.Revit.FramingExtensions4D.Classes.DataClasses;
using DrareRa.Revit.FramingExtensions4D.Classes.WorkShop;
using DrareRa.Revit.FramingExtensions4D.Forms;
using DrareRa.WorkshopDrawings.Assembly.Log;

namespace FramingExtensions4D.Example
{
    /// <summary>
    /// Does Revit's part: reads the add-in manifest, starts the application it names, runs a few jobs
    /// on a small stand-in document and shuts the application down.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            // The manifest's root must hold an AddIn element with Assembly and FullClassName
            // children; if one is missing, Element gives null and reading from it throws a
            // NullReferenceException.
            var addIn = XDocument.Load(Path.Combine(folder, "DrareRa.Revit.FramingExtensions4D.addin")).Root.Element("AddIn");
            var assembly = Assembly.LoadFrom(Path.Combine(folder, addIn.Element("Assembly").Value));
            // GetType returns null for a class name the assembly lacks, and CreateInstance then
            // throws ArgumentNullException; the class also needs a public parameterless
            // constructor.
            var application = (IExternalApplication)Activator.CreateInstance(assembly.GetType(addIn.Element("FullClassName").Value));
            var revit = new UIControlledApplication();

            Console.WriteLine($"OnStartup: {application.OnStartup(revit)}");
            foreach (var path in revit.ControlledApplication.GetLibraryPaths())
                Console.WriteLine($"  library path {path.Key} = {path.Value}");

            var document = new Document();
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(4, 0, 0), c = new XYZ(4, 3, 0);
            // The first and third segments are both a to b, and the fourth is b to c reversed, so
            // the printed count is 2 of 4 if the comparer ignores direction and 3 of 4 if it does
            // not.
            var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(b, c), Line.CreateBound(a, b), Line.CreateBound(c, b) };
            Console.WriteLine($"Distinct lines: {lines.Distinct(new LineComparer()).Count()} of {lines.Length}");

            // This view is kept only in the document's element list, and that is what makes
            // "Assembly 1" a taken name for the rename below.
            new View(document, "Assembly 1");
            var view = new View(document, "Assembly 2");
            var renamed = new ViewConfigItem().SetViewName(view, "Assembly 1");
            Console.WriteLine($"Rename \"Assembly 2\" onto \"Assembly 1\": {renamed}, the view is \"{view.Name}\"");
            foreach (var item in AssemblyErrorLoger.Items)
                Console.WriteLine($"  {item.Type} on element {item.ElementId}: {item.Message}");

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            foreach (var node in new[] { floor.CommonSettings, floor.WallFraming, floor.Ridge, floor.DetailsOnStud, floor.LConnection })
                Console.WriteLine($"Floor tree node {node.TAG}: \"{node.DisplayName}\", visible {node.IsVisible}, preview {node.PreviewResourceImage}");

            Console.WriteLine($"OnShutdown: {application.OnShutdown(revit)}, library paths left: {revit.ControlledApplication.GetLibraryPaths().Count}");
        }
    }
}

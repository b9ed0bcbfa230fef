/*
 * Groups one view with the elements to tag in it and the tagging configuration to use; it is a
 * plain settable holder with no checks.
 */
using DrareRa.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using DrareRa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;
using System.Collections.Generic;
namespace DrareRa.Revit.FramingDimensioning.Plugin
{
    internal class ElementsToTag
    {
        public View View { get; set; }
        public List<ElementOrLinkedElement> ElementsComb { get; set; }
        public TaggingConfiguration TagConfig { get; set; }
    }
}

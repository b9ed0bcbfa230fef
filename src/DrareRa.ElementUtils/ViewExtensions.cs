using System;
using Autodesk.Revit.DB;

namespace DrareRa.ElementUtils
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Sets the view's name; a name Revit refuses (another view holds it) leaves the old one
        /// </summary>
        public static void SetViewName(this View view, string name)
        {
            try
            {
                // Only ArgumentException is swallowed; other exceptions still reach the caller.
                view.Name = name;
            }
            catch (ArgumentException)
            {
            }
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}

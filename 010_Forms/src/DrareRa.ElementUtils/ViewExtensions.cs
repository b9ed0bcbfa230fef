using Autodesk.Revit.DB;

namespace DrareRa.ElementUtils
{
    public static class ViewExtensions
    {
        public static void SetViewName(this View view, string name)
        {
            view.Name = name;
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}

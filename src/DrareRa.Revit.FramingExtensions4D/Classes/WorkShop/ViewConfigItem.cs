/*
 * Renames a Revit view to a prefixed name, optionally retrying numbered variants when the
 * requested name does not stick. Failure returns false and can add an entry to the assembly error
 * log. A null view or a blank combined name leaves the view untouched and returns true.
 */
using DrareRa.ElementUtils;
using DrareRa.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using DrareRa.Revit.FramingExtensions4D.Resources.ML;
using DrareRa.WorkshopDrawings.Assembly.Log;
using System.Text;

namespace DrareRa.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        public bool SetViewName(Autodesk.Revit.DB.View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        var newname = name;

                        //Remove  suffix digits
                        var buffername = newname;
                        // Trailing digits are stripped so numbered variants replace an existing
                        // number: "Section 3" becomes "Section ". At least one character is kept,
                        // so "7" stays "7".
                        while (buffername.Length > 1 && char.IsDigit(buffername[buffername.Length - 1]))
                            buffername = buffername.Substring(0, buffername.Length - 1);

                        // The first pass tries the passed name itself. Later passes use the
                        // previous counter, so "Plan" is followed by "Plan 1" through "Plan 49".
                        for (int i = 1; i <= 50; i++)
                        {
                            // If setting the name throws, the next candidate is the unstripped
                            // name plus the counter with no space, such as "Plan1".
                            try
                            {
                                view.SetViewName(viewNamePrefix + newname);
                                // Reading the name back catches a rename that had no effect
                                // without throwing.
                                if (view.GetViewName() == viewNamePrefix + newname)
                                    break;

                                if (buffername[buffername.Length - 1] != ' ')
                                    buffername += " ";

                                newname = buffername + i.ToString();
                            }
                            catch { newname = name + i.ToString(); }
                        }
                    }
                    else
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }
                    // This check compares against the originally requested name, not the last
                    // candidate tried.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }

                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions outside the retry loop, including from the plain rename, are logged
                // and reported here.
                if (addErrorsToLog)
                {
                    AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                }

                return false;
            }
            return true;
        }
    }
}

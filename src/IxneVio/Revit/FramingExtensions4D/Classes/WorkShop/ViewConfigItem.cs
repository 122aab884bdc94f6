/*
 * Renames a Revit view to a prefix plus a requested name, optionally retrying with numbered
 * variants, and reports whether the view ended up with exactly the requested name. Failures,
 * including thrown exceptions, are logged as warnings against the view when addErrorsToLog is set.
 */
using Autodesk.Revit.DB;
using IxneVio.ElementUtils;
using IxneVio.Utilities;
using ML=IxneVio.Revit.FramingExtensions4D.Resources.ML.SmartAssembliesML;
using IxneVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using static System.Windows.SystemParameters;
using IxneVio.WorkshopDrawings.Assembly.Log;

namespace IxneVio.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// Holds no state; the method acts only on the view passed in.
    /// </summary>
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns true without doing anything when the view is null or the combined name is blank;
        /// otherwise true only if the view's name reads back as prefix plus name.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                // The blank check is on the concatenation, so an empty name with a non-blank
                // prefix still goes ahead.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string newName = name;
                        string newNameWthOutDigits = newName;
                        // Trailing digits are stripped so numbering restarts from the base, e.g.
                        // "Section 12" becomes "Section ", and then "Section 1", "Section 2"; a
                        // name of digits only becomes "", and then "1", "2".
                        while (newNameWthOutDigits.Length > 0 && char.IsDigit(newNameWthOutDigits[newNameWthOutDigits.Length - 1]))
                            newNameWthOutDigits = newNameWthOutDigits.Substring(0, newNameWthOutDigits.Length - 1);

                        // Allows up to 50 attempts; the first uses the name unchanged, and each
                        // failed read-back prepares a numbered name for the next pass.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newName);
                                // Success is judged by reading the name back, not by the call
                                // finishing without an exception.
                                if (view.GetViewName() == viewNamePrefix + newName)
                                    break;
                                else
                                {
                                    // The space is added only once, since the base then ends in a
                                    // space; "Section" failing twice leads to "Section 1" and then
                                    // "Section 2".
                                    if (newNameWthOutDigits.Length > 0 && newNameWthOutDigits[newNameWthOutDigits.Length - 1] != ' ')
                                        newNameWthOutDigits += " ";
                                    newName = newNameWthOutDigits + i;
                                }
                            }
                            catch
                            {
                                // The number goes onto the original unstripped name, so "Section
                                // 12" with i = 3 gives "Section 123".
                                newName = name + i;
                            }
                        }
                    }
                    else
                        view.SetViewName(viewNamePrefix + name);

                    // This compares with the requested name, not the last one tried, so a view
                    // that took a numbered name still returns false and is logged.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(ReportItemType.Warning, view, string.Format(
                                ML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed),
                                viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch
            {
                // A rename that throws is a failure too, and is logged as one.
                if (addErrorsToLog)
                    AssemblyErrorLoger.Log(ReportItemType.Warning, view, string.Format(
                        ML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed),
                        viewNamePrefix + name));
                return false;
            }

            return true;
        }
    }
}

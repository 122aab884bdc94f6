/*
 * Passes the application and the element set to a new Hellper's
 * DimensionPreselectedFromSettingsXML and returns Succeeded once that call returns; an exception
 * from it is not caught here.
 */
using IxneVio.ElementUtils;
using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;

namespace IxneVio.Revit.SmartDimensions.Core
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class PreselectedWallsDimensioning
    {
        public static Result Execute(UIApplication uiApp, ref string message, ElementSet elements)
        {
            Hellper hellper = new Hellper();
            hellper.DimensionPreselectedFromSettingsXML(uiApp, elements);

            return Result.Succeeded;
        }

        static void testSerialization()
        {
        }
    }
}

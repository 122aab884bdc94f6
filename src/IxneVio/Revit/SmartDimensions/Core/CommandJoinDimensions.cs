/*
 * Entry for the join-dimensions command: it builds a DimensionJoininingManager bound to the given
 * application and lets it run the whole pick, join and delete sequence.
 */
using System.Windows.Forms;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;

using Ac.Mui;

using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions;
using IxneVio.ElementUtils;
using IxneVio.Revit.SmartDimensions.Forms;

using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Common.Filters;



namespace IxneVio.Revit.SmartDimensions.Core
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class CommandJoinDimensions 
    {
        public static Result JoinDimensions(UIApplication uiApp, ref string message, ElementSet elements)
        {
            DimensionJoininingManager joiningManager = new DimensionJoininingManager(uiApp);
            joiningManager.JoinSelectedDimensions();

            // Succeeded is returned whatever the join did, including a cancelled pick or an error
            // already shown to the user.
            return Result.Succeeded;
        }
    }
}

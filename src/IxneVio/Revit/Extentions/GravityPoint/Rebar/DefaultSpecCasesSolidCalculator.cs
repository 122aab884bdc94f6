/*
 * Supplies the base rebar-mass calculator with the document's active view as its 3D view.
 */
using Autodesk.Revit.DB;

using Autodesk.Revit.UI;

namespace IxneVio.Revit.Extentions.GravityPoint.Rebar
{
    public class DefaultSpecCasesSolidCalculator : NoSolidRebarMassBase
    {
        public DefaultSpecCasesSolidCalculator(Document doc) : base(doc, true) { }
        protected override View3D GetView()
        {
            // The `as` cast yields null when the active view is not a 3D view.
            return new UIDocument(_doc).ActiveView as View3D;
        }
    }
}

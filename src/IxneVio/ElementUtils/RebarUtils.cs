using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace IxneVio.ElementUtils
{
    /// <summary>
    /// Rebar centre lines.
    /// </summary>
    public static partial class RebarUtils
    {
        /// <summary>The centre line curves of the rebar's first bar.</summary>
        public static List<Curve> GetRebarCenterLines(Rebar rebar, bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius, MultiplanarOption multiplanarOption)
        {
            return rebar.GetCenterlineCurves(adjustForSelfIntersection, suppressHooks, suppressBendRadius, multiplanarOption, 0).ToList();
        }
    }
}

/*
 * Extends an analyzed custom join item with start, mid and end points, which can be listed or
 * matched against a given point.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using IxneVio.Geometry;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class CustomJoinItemAnalyzedData : CustomJoinItemAnalyzed
    {
        #region Public Properties
        public XYZ StartPoint { get; set; }
        public XYZ EndPoint { get; set; }
        public XYZ MidPoint { get; set; }
        #endregion

        #region Public Methods
        internal IEnumerable<XYZ> GetPoints()
        {
            // Returned in start, mid, end order, which differs from property order; unset points
            // appear as null.
            return new List<XYZ>() { StartPoint, MidPoint, EndPoint };
        }

        public bool ContainsPoint(XYZ point)
        {
            // Matches through the IsTwoPointsEqual extension and stops at the first of start, mid,
            // end that matches.
            return StartPoint.IsTwoPointsEqual(point) || MidPoint.IsTwoPointsEqual(point) || EndPoint.IsTwoPointsEqual(point);
        }
        #endregion
    }
}

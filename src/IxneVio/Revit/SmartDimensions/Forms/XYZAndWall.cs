using Autodesk.Revit.DB;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// A wall end point with its wall, for ordering walls along a run.
    /// </summary>
    public class XYZAndWall
    {
        public XYZ Point;
        public Wall Wall;

        public XYZAndWall(XYZ point, Wall wall)
        {
            Point = point;
            Wall = wall;
        }
    }
}

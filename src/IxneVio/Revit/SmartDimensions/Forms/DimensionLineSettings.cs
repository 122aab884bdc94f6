/*
 * Holds five independent boolean flags; the parameterless constructor leaves all of them false,
 * and the other copies each argument into the field of the same name.
 */
using System.Windows.Forms;


namespace IxneVio.Revit.SmartDimensions.Forms
{
    public class DimensionLineSettings
    {
        public bool walls;
        public bool wallEnds;
        public bool intersectingWalls;
        public bool openings;
        public bool grids;
        public DimensionLineSettings()
        {

        }

        public DimensionLineSettings(bool _walls, bool _wallEnds, bool _intersectingWalls, bool _openings, bool _grids)
        {
            walls = _walls;
            wallEnds = _wallEnds;
            intersectingWalls = _intersectingWalls;
            openings = _openings;
            grids = _grids;
        }
    }
}

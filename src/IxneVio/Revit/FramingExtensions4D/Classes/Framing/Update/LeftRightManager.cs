/*
 * Keeps two segment counts fixed at construction and reports whether exactly one segment exists in
 * total, with one on one side and none on the other.
 */
namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class LeftRightManager
    {
        int _leftSegmentsCount;
        int _rightSegmentsCount;
        public LeftRightManager(
            int leftSegmentsCount,
            int rightSegmentsCount)
        {
            _leftSegmentsCount = leftSegmentsCount;
            _rightSegmentsCount = rightSegmentsCount;
        }

        public bool IsTopOrBottomSegmentSingleOne()
        {
            try
            {
                if(_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
                {
                    return true;
                }
                else if(_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
                {
                    return true;
                }
            }
            catch { }
            // Every other pair falls through to false, for example 1 and 1, 0 and 0, or 2 and 0.
            return false;
        }
    }
}

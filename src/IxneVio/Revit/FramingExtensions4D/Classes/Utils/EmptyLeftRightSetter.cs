/*
 * Implements ILeftRightSetter with two methods that do nothing, so callers can keep one join path
 * while leaving every segment unchanged.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.Profile;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Utils
{
    public class EmptyLeftRightSetter : ILeftRightSetter
    {
        public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment
        {
        }

        public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment
        {
        }
    }
}

using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LeftRightSetterFactory
    {
        public static ILeftRightSetter Create(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection, bool miter, bool isertRidges, bool applyMitterOffToWallToolMitterTopBottomPlates)
        {
            // Returns the no-op setter only when isertRidges is false and either miter is true or
            // applyMitterOffToWallToolMitterTopBottomPlates is false. For example, false, false,
            // true falls through to the standard setter.
            if (!isertRidges)
                if (miter || !applyMitterOffToWallToolMitterTopBottomPlates)
                    return new EmptyLeftRightSetter();

            return new StandartLeftRightSetter(bottom, rotateBySlope, bottomToTopDirection);
        }
    }
}

/*
 * Flags segments at perpendicular joins, using the perpendicular segment's pitch to choose between
 * an end flag and a T-connection flag. The constructor's bottom, slope and direction values feed
 * every pitch calculation and 90° test.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Utils
{
    public class StandartLeftRightSetter : ILeftRightSetter
    {
        private readonly bool _bottom;

        private readonly bool _rotateBySlope;

        private readonly XYZ _bottomToTopDirection;

        /// <summary>
        /// This is readonly and set to true, so both methods always act.
        /// </summary>
        private readonly bool setLeftRightInPerpendicularJoins = true;

        public StandartLeftRightSetter(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection)
        {
            _bottom = bottom;
            _rotateBySlope = rotateBySlope;
            _bottomToTopDirection = bottomToTopDirection;
        }

        public void CurrentIsPerpendicularSetNext<T>(T current, T next) where T : ProfileSegment
        {
            // When current's pitch counts as 90°, next gets IsEndLeft. Otherwise next is marked as
            // a T-connection start.
            if (setLeftRightInPerpendicularJoins)
                if (MitterByParameters.IsAngle90(current.GetRealPitch(_rotateBySlope, _bottomToTopDirection),
                        _bottom))
                    next.IsEndLeft = true;
                else
                    next.IsTConnectionStart = true;
        }

        public void NextIsPerpendicularSetCurrent<T>(T current, T next) where T : ProfileSegment
        {
            if (setLeftRightInPerpendicularJoins)
                if (!MitterByParameters.IsAngle90(next.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
                    current.IsEndRight = true;
                else
                    current.IsTConnectionEnd = true;
        }
    }
}

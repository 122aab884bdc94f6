/*
 * Describes a plate end as a plane plus a lengthen type, which defaults to auto-calculated from
 * the profile. It also carries an optional settings object. A plane can be given directly or built
 * from a normal and an origin. The static factory gives a plane shifted along the normal and marks
 * it as lengthened by other elements.
 */
using Autodesk.Revit.DB;
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter
{
    public class EndLengthen
    {
        public EndLengthenType LengthenType;
        public AdditionalSerializableSettingsBase Settings { get; set; }

        public readonly Plane Plane;
        public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = plane;
            LengthenType = lengthenType;
        }

        public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            Plane = Plane.CreateByNormalAndOrigin(normal, origin);
            LengthenType = lengthenType;
        }

        /// <summary>
        /// Shifts the origin by normal times distance, so origin (0,0,0), normal (1,0,0) and
        /// distance 2 give a plane through (2,0,0). A non-unit normal scales the shift.
        /// </summary>
        public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
        {
            return new EndLengthen(
                normal, 
                origin + (normal * distance),                 
                EndLengthenType.ExternallyLengthenedByOtherElements);
        }
        
        /// <summary>
        /// Creates Settings on first use, so callers need no null check before storing a value.
        /// </summary>
        public void SetSetting<T>(string key, T value)
        {
            if(this.Settings == null)
            {
                this.Settings = new AdditionalSerializableSettingsBase();
            }

            this.Settings.SetSerializedSetting(key, value);
        }
    }
}

/*
 * Carries a segment's line, UID, beam and stud type through the base constructor, and adds a gap
 * value and an optional join view-model item.
 */
using Autodesk.Revit.DB;
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses;

// ReSharper disable VirtualMemberCallInConstructor

using StudType = IxneVio.Revit.FramingExtensions4D.Classes.Mark.StudType;
using IxneVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    public class ElementToSplitInfo : LineBeamAndSegmentUID
    {
        public ItemInJoinVm CustomItemRepresentingBeam { get; set; }
        public double Gap { get; set; }
        /// <summary>
        /// If omitted, the stud type defaults to INVALID and the item to null, so callers need only
        /// pass the line, UID, beam and gap.
        /// </summary>
        public ElementToSplitInfo(Line segmentLine, string segmentUid, FamilyInstance segmentBeam,double gap, StudType typeOStud = StudType.INVALID, ItemInJoinVm item = null) : base(segmentLine, segmentUid, segmentBeam, typeOStud)
        {
            CustomItemRepresentingBeam = item;
            Gap = gap;
        }
    }
}

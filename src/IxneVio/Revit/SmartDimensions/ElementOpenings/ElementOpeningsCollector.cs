using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using IxneVio.Revit.SmartDimensions.Forms;

namespace IxneVio.Revit.SmartDimensions.ElementOpenings
{
    /// <summary>
    /// The doors and windows of a wall as dimension references.
    /// </summary>
    public static class ElementOpeningsCollector
    {
        /// <summary>
        /// Each door or window hosted by the wall and shown in the view, with its centre reference
        /// and/or its two side references, at its point on the wall.
        /// </summary>
        public static List<DimensionedElement> wallsDimensionedByOpenings(Wall wall, bool center, bool sides, View view)
        {
            List<DimensionedElement> openings = new List<DimensionedElement>();
            ICollection<ElementId> visible = new FilteredElementCollector(wall.Document, view.Id).ToElementIds();
            foreach (FamilyInstance opening in new FilteredElementCollector(wall.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(x => x.Host != null && x.Host.Id == wall.Id && visible.Contains(x.Id) && x.Location is LocationPoint))
            {
                XYZ point = (opening.Location as LocationPoint).Point;
                XYZ hand = opening.HandOrientation.Normalize();
                DimensionedElement dimensionedElement = new DimensionedElement(opening.Id, opening.Category.Id);
                if (sides)
                {
                    Add(dimensionedElement, opening, FamilyInstanceReferenceType.Left, point - hand * opening.Width / 2);
                    Add(dimensionedElement, opening, FamilyInstanceReferenceType.Right, point + hand * opening.Width / 2);
                }
                if (center)
                    Add(dimensionedElement, opening, FamilyInstanceReferenceType.CenterLeftRight, point);
                if (dimensionedElement.PointAndReference.Count != 0)
                    openings.Add(dimensionedElement);
            }
            return openings;
        }

        static void Add(DimensionedElement dimensionedElement, FamilyInstance opening, FamilyInstanceReferenceType type, XYZ point)
        {
            Reference reference = opening.GetReferences(type).FirstOrDefault();
            if (reference != null)
                dimensionedElement.AddPointAndReference(point, reference);
        }

        /// <summary>
        /// The wall's references with the openings' added; the wall's own faces at its openings
        /// (its entry of several references, beside its one-reference end entries) give way to them.
        /// </summary>
        public static List<DimensionedElement> SyncDimensionedElementByOpenings(List<DimensionedElement> wallElements, List<DimensionedElement> openings, Wall wall, View view)
        {
            List<DimensionedElement> result = wallElements.Where(x => x != null).ToList();
            if (openings.Count != 0)
                result.RemoveAll(x => x.ElementId == wall.Id && x.PointAndReference.Count > 1);
            result.AddRange(openings);
            return result;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace IxneVio.ElementUtils
{
    public static partial class DimensionUtilities
    {
        /// <summary>
        /// A grid reference read from a dimension is given back as a reference to the grid itself,
        /// which a new dimension accepts; any other reference is given back as it is.
        /// </summary>
        public static Reference FixIfGridReference(Reference reference, Document doc)
        {
            return doc.GetElement(reference) is Grid grid ? new Reference(grid) : reference;
        }

        /// <summary>
        /// A dimension with zero-length segments is made again in the view without them, and the old
        /// one is deleted. Outside a transaction the method opens its own.
        /// </summary>
        public static void RemoveZeroSegments(List<Dimension> dimensions, View view, bool isInTransaction)
        {
            foreach (Dimension d in dimensions.Where(x => x.Segments.Cast<DimensionSegment>().Any(s => s.Value < 1e-6)))
            {
                Transaction t = isInTransaction ? null : new Transaction(d.Document, "RemoveZeroSegments");
                t?.Start();
                ReferenceArray ra = new ReferenceArray();
                ra.Append(d.References[0]);
                for (int i = 1; i < d.References.Size; i++)
                {
                    if (d.Segments[i - 1].Value >= 1e-6)
                        ra.Append(d.References[i]);
                }
                if (ra.Size > 1)
                    d.Document.Create.NewDimension(view, d.Curve as Line, ra, d.DimensionType);
                d.Document.Delete(d.Id);
                t?.Commit();
            }
        }
    }
}

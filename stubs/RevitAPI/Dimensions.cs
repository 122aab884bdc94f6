// Stand-in for the Revit host: the members the levels, join and offset commands use (level plane
// references and extents, boxes in a view, the values of a recorded dimension, moving an element).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        /// <summary>The box of the element's location; null when it has none.</summary>
        public virtual BoundingBoxXYZ get_BoundingBox(View view)
        {
            var points = new List<XYZ>();
            if (Location is LocationCurve lc && lc.Curve.IsBound) { points.Add(lc.Curve.GetEndPoint(0)); points.Add(lc.Curve.GetEndPoint(1)); }
            if (Location is LocationPoint lp) points.Add(lp.Point);
            return BoxOf(points);
        }

        /// <summary>The box around the points; null when there are none.</summary>
        internal static BoundingBoxXYZ BoxOf(IList<XYZ> points) => points.Count == 0 ? null : new BoundingBoxXYZ
        {
            Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
            Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
        };
    }

    public partial class Level
    {
        /// <summary>Stand-in only: the level's datum line in the views (its X and Y; null = not shown).</summary>
        public Line Extent { get; set; }
        public override BoundingBoxXYZ get_BoundingBox(View view) => Extent == null ? null
            : BoxOf(new[] { Extent.GetEndPoint(0), Extent.GetEndPoint(1) }.Select(p => new XYZ(p.X, p.Y, Elevation)).ToList());
        /// <summary>The level's plane (GlobalPoint: a point of it).</summary>
        public Reference GetPlaneReference() => new Reference(this) { GlobalPoint = new XYZ(0, 0, ProjectElevation), ElementReferenceType = ElementReferenceType.REFERENCE_TYPE_SURFACE };
    }

    public partial class DimensionSegment
    {
        public double? Value { get; internal set; }
    }

    public partial class Dimension
    {
        /// <summary>The distances between consecutive references, measured along the dimension line.</summary>
        public List<DimensionSegment> Segments
        {
            get
            {
                var dir = ((Line)Curve).Direction;
                var at = References.Cast<Reference>().Select(r => Point(r).DotProduct(dir)).ToList();
                return at.Skip(1).Select((c, i) => new DimensionSegment { Value = Math.Abs(c - at[i]) }).ToList();
            }
        }
        public double? Value => References.Size == 2 ? Segments[0].Value : null;

        static XYZ Point(Reference r)
        {
            var geometry = r.Geometry ?? (r.Element as Grid)?.Curve ?? (r.Element?.Location as LocationCurve)?.Curve;
            if (geometry is Line l) return l.Origin;
            if (geometry is PlanarFace f) return f.Origin;
            return (r.Element?.Location as LocationPoint)?.Point ?? r.GlobalPoint ?? XYZ.Zero;
        }

        /// <summary>Revit keeps a dimension's references in their order along its line.</summary>
        internal Dimension InOrderAlongLine()
        {
            var dir = ((Line)Curve).Direction;
            var sorted = new ReferenceArray();
            foreach (Reference r in References.Cast<Reference>().OrderBy(r => Point(r).DotProduct(dir))) sorted.Append(r);
            References = sorted;
            return this;
        }
    }

    public static partial class ElementTransformUtils
    {
        /// <summary>Moves a dimension's line, or an element's location, by the vector.</summary>
        public static void MoveElement(Document document, ElementId elementId, XYZ translation)
        {
            var e = document.GetElement(elementId);
            if (e is Dimension d) d.Curve = d.Curve.CreateTransformed(Transform.CreateTranslation(translation));
            else if (e.Location is LocationCurve c) c.Curve = c.Curve.CreateTransformed(Transform.CreateTranslation(translation));
            else if (e.Location is LocationPoint p) p.Point = p.Point + translation;
        }
    }
}

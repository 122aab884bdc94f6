// Stand-in for the Revit host (issue 5 and 7 members): geometry options, element geometry as plain
// boxes whose planar faces carry references (walls with their openings cut, hosted doors and
// windows, beams and other instances on a line), face and line intersection, geometry boxes and
// their filter, wall joins at the ends, model lines whose curve carries a reference, truss, rebar,
// floor, pipe and conduit elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel { Undefined, Fine }
    public enum SetComparisonResult { Disjoint, Overlap }
    public enum FamilyInstanceReferenceType { CenterLeftRight, CenterFrontBack, Left, Right }

    public partial class Options
    {
        public bool ComputeReferences { get; set; }
        public bool IncludeNonVisibleObjects { get; set; }
        public View View { get; set; }
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Undefined;
    }

    public partial class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        internal readonly List<GeometryObject> Items = new List<GeometryObject>();
        public IEnumerator<GeometryObject> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Family geometry placed by a transform; the stand-in's elements have their geometry in place.</summary>
    public abstract partial class GeometryInstance : GeometryObject
    {
        public abstract Transform Transform { get; }
        public abstract GeometryElement GetSymbolGeometry();
        public abstract GeometryElement GetInstanceGeometry();
    }

    public partial class Solid : GeometryObject
    {
        public List<Face> Faces { get; } = new List<Face>();
    }

    public partial class IntersectionResultArray : IEnumerable
    {
        internal readonly List<IntersectionResult> Items = new List<IntersectionResult>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public abstract partial class Face : GeometryObject
    {
        public Reference Reference { get; internal set; }
        public abstract SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results);
    }

    /// <summary>A rectangle (origin, two unit directions, two lengths) with rectangular holes.</summary>
    public partial class PlanarFace : Face
    {
        public PlanarFace(XYZ origin, XYZ xVector, XYZ yVector, double width, double height)
        { Origin = origin; XVector = xVector; YVector = yVector; Width = width; Height = height; }
        public XYZ Origin { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public double Width { get; }
        public double Height { get; }
        public XYZ FaceNormal => XVector.CrossProduct(YVector).Normalize();
        /// <summary>Stand-in only: holes as (u0, v0, u1, v1) in the face's own lengths.</summary>
        public List<double[]> Holes { get; } = new List<double[]>();
        public IEnumerable<XYZ> Corners => new[] { Origin, Origin + XVector * Width, Origin + YVector * Height, Origin + XVector * Width + YVector * Height };

        public override SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results)
        {
            results = null;
            var line = curve as Line;
            var n = FaceNormal;
            double dn = line == null ? 0 : line.Direction.DotProduct(n);
            if (Math.Abs(dn) < 1e-9) return SetComparisonResult.Disjoint;
            double t = (Origin - line.Origin).DotProduct(n) / dn;
            if (line.IsBound && (t < -1e-9 || t > line.Length + 1e-9)) return SetComparisonResult.Disjoint;
            var p = line.Origin + line.Direction * t;
            double u = (p - Origin).DotProduct(XVector), v = (p - Origin).DotProduct(YVector);
            const double tol = 1e-9;
            if (u < -tol || u > Width + tol || v < -tol || v > Height + tol) return SetComparisonResult.Disjoint;
            if (Holes.Any(h => u > h[0] + tol && u < h[2] - tol && v > h[1] + tol && v < h[3] - tol)) return SetComparisonResult.Disjoint;
            results = new IntersectionResultArray();
            results.Items.Add(new IntersectionResult { XYZPoint = p });
            return SetComparisonResult.Overlap;
        }
    }

    /// <summary>A curved face; the stand-in's boxes have none.</summary>
    public abstract partial class CylindricalFace : Face { }

    public partial class Element
    {
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
        public virtual GeometryElement get_Geometry(Options options) => null;
        public GeometryObject GetGeometryObjectFromReference(Reference reference) => reference?.Geometry;

        /// <summary>The box of the element's geometry; null when it has none.</summary>
        internal BoundingBoxXYZ GeometryBoundingBox()
        {
            var points = new List<XYZ>();
            Collect(get_Geometry(new Options()), points);
            return BoxOf(points);
        }

        static void Collect(GeometryElement geometry, List<XYZ> points)
        {
            if (geometry == null) return;
            foreach (var o in geometry)
            {
                if (o is Solid s) foreach (var f in s.Faces.OfType<PlanarFace>()) points.AddRange(f.Corners);
                else if (o is Curve c && c.IsBound) { points.Add(c.GetEndPoint(0)); points.Add(c.GetEndPoint(1)); }
            }
        }

        /// <summary>Stand-in only: a solid box from a base corner, three unit axes and their lengths.</summary>
        internal Solid Box(XYZ origin, XYZ x, XYZ y, XYZ z, double lx, double ly, double lz)
        {
            var solid = new Solid();
            void Add(XYZ o, XYZ a, XYZ b, double la, double lb)
            {
                var face = new PlanarFace(o, a, b, la, lb);
                face.Reference = new Reference(this) { Geometry = face, GlobalPoint = o, ElementReferenceType = ElementReferenceType.REFERENCE_TYPE_SURFACE };
                solid.Faces.Add(face);
            }
            Add(origin, z, y, lz, ly);                        // normal -x
            Add(origin + x * lx, y, z, ly, lz);               // normal +x
            Add(origin, x, z, lx, lz);                        // normal -y
            Add(origin + y * ly, z, x, lz, lx);               // normal +y
            Add(origin, y, x, ly, lx);                        // normal -z (bottom)
            Add(origin + z * lz, x, y, lx, ly);               // normal +z (top)
            return solid;
        }

        internal Line WithReference(Line line)
        {
            line.Reference = new Reference(this) { Geometry = line, ElementReferenceType = ElementReferenceType.REFERENCE_TYPE_LINEAR };
            return line;
        }
    }

    public partial class LocationCurve
    {
        internal Element Owner;
        /// <summary>The walls whose location line reaches this curve's end (0 or 1), the owner included.</summary>
        public ElementArray get_ElementsAtJoin(int end)
        {
            var result = new ElementArray();
            if (Owner?.Document == null) return result;
            var point = Curve.GetEndPoint(end);
            result.Append(Owner);
            foreach (var wall in Owner.Document.Elements.OfType<Wall>())
                if (wall != Owner && wall.Location is LocationCurve other && other.Curve is Line line
                    && Distance2D(line, point) <= wall.Width / 2 + 1e-6)
                    result.Append(wall);
            return result;
        }

        static double Distance2D(Line line, XYZ p)
        {
            var a = line.GetEndPoint(0); var b = line.GetEndPoint(1);
            var flat = Line.CreateBound(new XYZ(a.X, a.Y, 0), new XYZ(b.X, b.Y, 0));
            return flat.Distance(new XYZ(p.X, p.Y, 0));
        }
    }

    public partial class ElementArray : IEnumerable
    {
        readonly List<Element> items = new List<Element>();
        public void Append(Element e) => items.Add(e);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public partial class View
    {
        public BoundingBoxXYZ CropBox { get; } = new BoundingBoxXYZ();
    }

    /// <summary>A straight wall: a box along its location line, of its width and height, with the
    /// rectangles of its hosted doors and windows cut from its sides and their jamb faces added.</summary>
    public partial class Wall
    {
        public double Height { get; set; } = 10;
        public override BoundingBoxXYZ get_BoundingBox(View view) => GeometryBoundingBox();
        public override Location Location
        {
            get => base.Location;
            set { base.Location = value; if (value is LocationCurve lc) lc.Owner = this; }
        }

        public override GeometryElement get_Geometry(Options options)
        {
            var g = new GeometryElement();
            if (!(Location is LocationCurve lc) || !(lc.Curve is Line line)) return g;
            var dir = line.Direction; var side = Orientation; var up = XYZ.BasisZ;
            double baseZ = (Document?.GetElement(LevelId) as Level)?.Elevation ?? 0;
            baseZ += get_Parameter(BuiltInParameter.WALL_BASE_OFFSET)?.AsDouble() ?? 0;
            var start = new XYZ(line.Origin.X, line.Origin.Y, baseZ);
            var solid = Box(start - side * (Width / 2), dir, side, up, line.Length, Width, Height);
            foreach (var opening in Document?.Elements.OfType<FamilyInstance>().Where(f => f.Host == this) ?? Enumerable.Empty<FamilyInstance>())
            {
                var p = (opening.Location as LocationPoint)?.Point;
                if (p == null) continue;
                double along = (p - start).DotProduct(dir), w = opening.Width;
                double sill = opening.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM)?.AsDouble() ?? 0;
                double u0 = along - w / 2, u1 = along + w / 2, v0 = sill, v1 = sill + opening.Height;
                // side faces: face 2 (-y) runs along x then z; face 3 (+y) runs along z then x
                ((PlanarFace)solid.Faces[2]).Holes.Add(new[] { u0, v0, u1, v1 });
                ((PlanarFace)solid.Faces[3]).Holes.Add(new[] { v0, u0, v1, u1 });
                foreach (var u in new[] { u0, u1 })
                {
                    var face = new PlanarFace(start - side * (Width / 2) + dir * u + up * v0, side, up, Width, v1 - v0);
                    face.Reference = new Reference(this) { Geometry = face, GlobalPoint = face.Origin, ElementReferenceType = ElementReferenceType.REFERENCE_TYPE_SURFACE };
                    solid.Faces.Add(face);
                }
            }
            g.Items.Add(solid);
            if (options != null && options.IncludeNonVisibleObjects)
                g.Items.Add(WithReference(Line.CreateBound(start, start + dir * line.Length)));
            return g;
        }
    }

    /// <summary>A box of its width, its host's thickness (or 1 ft) and its height, centred on its point;
    /// on a location line, a box along the line of its length, its width and its height, hanging
    /// below the line as a beam does.</summary>
    public partial class FamilyInstance
    {
        public double Width { get; set; } = 3;
        public double Height { get; set; } = 7;
        public override BoundingBoxXYZ get_BoundingBox(View view) => GeometryBoundingBox() ?? base.get_BoundingBox(view);

        public override GeometryElement get_Geometry(Options options)
        {
            var g = new GeometryElement();
            var c = (Location as LocationCurve)?.Curve as Line;
            var p = (Location as LocationPoint)?.Point ?? c?.Evaluate(0.5, true);
            if (p == null) return g;
            double depth = c != null ? Width : (Host as Wall)?.Width ?? 1, length = c?.Length ?? Width;
            double sill = get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM)?.AsDouble() ?? 0;
            var x = c?.Direction ?? HandOrientation.Normalize(); var y = c != null ? XYZ.BasisZ.CrossProduct(x) : FacingOrientation.Normalize();
            g.Items.Add(Box(p - x * (length / 2) - y * (depth / 2) + XYZ.BasisZ * (c != null ? -Height : sill), x, y, XYZ.BasisZ, length, depth, Height));
            return g;
        }

        /// <summary>
        /// The centre planes and the left and right side planes (at half its width along the hand
        /// orientation), each standing for a line of the plane through the instance's point.
        /// </summary>
        public IList<Reference> GetReferences(FamilyInstanceReferenceType type)
        {
            var p = (Location as LocationPoint)?.Point ?? (Location as LocationCurve)?.Curve.GetEndPoint(0);
            var along = Location is LocationCurve lc ? (lc.Curve.GetEndPoint(1) - lc.Curve.GetEndPoint(0)).Normalize()
                : type == FamilyInstanceReferenceType.CenterFrontBack ? HandOrientation : FacingOrientation;
            double shift = type == FamilyInstanceReferenceType.Left ? -Width / 2 : type == FamilyInstanceReferenceType.Right ? Width / 2 : 0;
            if (p == null || (shift == 0 && type != FamilyInstanceReferenceType.CenterLeftRight && type != FamilyInstanceReferenceType.CenterFrontBack)) return new List<Reference>();
            return new List<Reference> { new Reference(this) { Geometry = Line.CreateUnbound(p + HandOrientation.Normalize() * shift, along), ElementReferenceType = ElementReferenceType.REFERENCE_TYPE_NONE } };
        }
    }

    public partial class Floor : Element { }

    public static partial class HostObjectUtils
    {
        public static IList<Reference> GetBottomFaces(Element host) => Faces(host, -1);
        public static IList<Reference> GetTopFaces(Element host) => Faces(host, 1);
        static IList<Reference> Faces(Element host, int sign) =>
            host.get_Geometry(new Options { ComputeReferences = true }).OfType<Solid>().SelectMany(s => s.Faces).OfType<PlanarFace>()
                .Where(f => f.FaceNormal.Z * sign > 0.99).Select(f => f.Reference).ToList();
    }

    public partial class ReferencePlane : Element
    {
        public XYZ BubbleEnd { get; set; }
        public XYZ FreeEnd { get; set; }
    }

    public partial class CurveElement : Element
    {
        Curve curve;
        /// <summary>Its curve; a line comes as a copy carrying a reference to the element, as in Revit.</summary>
        public Curve GeometryCurve { get => curve is Line line ? WithReference(Line.CreateBound(line.GetEndPoint(0), line.GetEndPoint(1))) : curve; set => curve = value; }
        public override BoundingBoxXYZ get_BoundingBox(View view) => BoxOf(new[] { GeometryCurve.GetEndPoint(0), GeometryCurve.GetEndPoint(1) });
    }

    public partial class ModelCurve : CurveElement
    {
        public SketchPlane SketchPlane { get; set; }
    }

    public partial class BoundingBoxIntersectsFilter : ElementFilter
    {
        readonly Outline outline;
        public BoundingBoxIntersectsFilter(Outline outline) { this.outline = outline; }
        public double Tolerance { get; set; }
        public override bool PassesElement(Element e)
        {
            var box = e.get_BoundingBox(null);
            if (box == null) return false;
            var o = outline; var t = Tolerance;
            return box.Min.X <= o.MaximumPoint.X + t && box.Max.X >= o.MinimumPoint.X - t
                && box.Min.Y <= o.MaximumPoint.Y + t && box.Max.Y >= o.MinimumPoint.Y - t
                && box.Min.Z <= o.MaximumPoint.Z + t && box.Max.Z >= o.MinimumPoint.Z - t;
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum MultiplanarOption { IncludeOnlyPlanarCurves, IncludeAllMultiplanarCurves }

    public partial class Rebar : Element
    {
        public List<Curve> CenterlineCurves { get; } = new List<Curve>();
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius, MultiplanarOption multiplanarOption, int barPositionIndex)
            => CenterlineCurves.Select(c => (Curve)WithReference((Line)c)).ToList();
    }

    public partial class Truss : Element
    {
        public ICollection<ElementId> Members { get; } = new List<ElementId>();
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public partial class Pipe : Element { }
}

namespace Autodesk.Revit.DB.Electrical
{
    public partial class Conduit : Element { }
}

namespace Autodesk.Revit.Creation
{
    public partial class Application
    {
        public DB.Options NewGeometryOptions() => new DB.Options();
    }

    public partial class Document
    {
        public DB.ModelCurve NewModelCurve(DB.Curve curve, DB.SketchPlane sketchPlane) =>
            document.Add(new DB.ModelCurve { GeometryCurve = curve, SketchPlane = sketchPlane, Category = new DB.Category(DB.BuiltInCategory.OST_Lines, "Lines") });
    }
}

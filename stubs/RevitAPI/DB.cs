// Stand-in for the Revit host (Autodesk.Revit.DB): a plain in-memory model with only the members
// the add-in calls. It is not Revit; it lets the add-in's code run in the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public ElementId(int id) { IntegerValue = id; }
        public ElementId(BuiltInCategory category) { IntegerValue = (int)category; }
        public int IntegerValue { get; }
        public bool Equals(ElementId other) => other is object && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
        public override string ToString() => IntegerValue.ToString();
    }

    public partial class Category
    {
        public Category(BuiltInCategory builtIn, string name) { Id = new ElementId(builtIn); Name = name; }
        public ElementId Id { get; }
        public string Name { get; }
        public static Category GetCategory(Document document, BuiltInCategory builtIn) => new Category(builtIn, builtIn.ToString().Replace("OST_", ""));
    }

    public partial class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = "";
        public Category Category { get; set; }
        public virtual Location Location { get; set; }
        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId GetTypeId() => TypeId;
        /// <summary>Stand-in only: the element's parameters, which a test or the example fills.</summary>
        public List<Parameter> Parameters { get; } = new List<Parameter>();
        public Parameter get_Parameter(BuiltInParameter parameter) => Parameters.FirstOrDefault(p => p.BuiltIn == parameter);
    }

    public partial class Document
    {
        readonly List<Element> elements = new List<Element>();
        int nextId = 1000;
        public Document() { Create = new Creation.Document(this); }
        public Creation.Document Create { get; }
        public View ActiveView { get; set; }
        public IEnumerable<Element> Elements => elements;
        /// <summary>Stand-in only: puts an element into the model and gives it an id.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(nextId++);
            element.Document = this;
            elements.Add(element);
            return element;
        }
        public Element GetElement(ElementId id) => id == null ? null : elements.FirstOrDefault(e => e.Id == id);
        public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);
        public ICollection<ElementId> Delete(ElementId id)
        {
            var e = GetElement(id);
            if (e == null) throw new ArgumentException("The element does not exist in the document.");
            elements.Remove(e);
            return new List<ElementId> { id };
        }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed }

    public partial class Transaction : IDisposable
    {
        TransactionStatus status;
        public Transaction(Document document, string name) { }
        public TransactionStatus Start() => status = TransactionStatus.Started;
        public TransactionStatus Commit() => status = TransactionStatus.Committed;
        public TransactionStatus RollBack() => status = TransactionStatus.RolledBack;
        public TransactionStatus GetStatus() => status;
        public void Dispose() { if (status == TransactionStatus.Started) RollBack(); }
    }

    public partial class XYZ
    {
        public static readonly XYZ Zero = new XYZ(0, 0, 0);
        public static readonly XYZ BasisX = new XYZ(1, 0, 0);
        public static readonly XYZ BasisY = new XYZ(0, 1, 0);
        public static readonly XYZ BasisZ = new XYZ(0, 0, 1);
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator -(XYZ a) => a.Negate();
        public static XYZ operator *(XYZ a, double d) => a.Multiply(d);
        public static XYZ operator /(XYZ a, double d) => a.Divide(d);
        public XYZ Add(XYZ o) => this + o;
        public XYZ Subtract(XYZ o) => this - o;
        public XYZ Multiply(double d) => new XYZ(X * d, Y * d, Z * d);
        public XYZ Divide(double d) => new XYZ(X / d, Y / d, Z / d);
        public XYZ Negate() => new XYZ(-X, -Y, -Z);
        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public XYZ Normalize() { var l = GetLength(); return l < 1e-12 ? Zero : Divide(l); }
        public bool IsZeroLength() => GetLength() < 1e-9;
        public double DistanceTo(XYZ o) => (this - o).GetLength();
        public bool IsAlmostEqualTo(XYZ o) => IsAlmostEqualTo(o, 1e-9);
        public bool IsAlmostEqualTo(XYZ o, double tolerance) => DistanceTo(o) <= tolerance;
        public override string ToString() => $"({X:0.######}, {Y:0.######}, {Z:0.######})";
    }

    public partial class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
    }

    public partial class Outline
    {
        public Outline(XYZ min, XYZ max) { MinimumPoint = min; MaximumPoint = max; }
        public XYZ MinimumPoint { get; }
        public XYZ MaximumPoint { get; }
        public bool Contains(XYZ p, double tolerance) =>
            p.X >= MinimumPoint.X - tolerance && p.X <= MaximumPoint.X + tolerance &&
            p.Y >= MinimumPoint.Y - tolerance && p.Y <= MaximumPoint.Y + tolerance &&
            p.Z >= MinimumPoint.Z - tolerance && p.Z <= MaximumPoint.Z + tolerance;
    }

    public partial class Transform
    {
        XYZ origin = XYZ.Zero;
        public static Transform CreateTranslation(XYZ v) => new Transform { origin = v };
        public XYZ OfPoint(XYZ p) => origin + p;
        public XYZ OfVector(XYZ v) => v;
    }

    public partial class Plane
    {
        public XYZ Normal { get; private set; }
        public XYZ Origin { get; private set; }
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane { Normal = normal.Normalize(), Origin = origin };
    }

    public abstract partial class GeometryObject { }

    public abstract partial class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);
        public virtual bool IsBound { get; protected set; } = true;
        public virtual bool IsCyclic => false;
        public abstract double Length { get; }
        public abstract XYZ Evaluate(double parameter, bool normalized);
        public abstract Curve CreateTransformed(Transform transform);
        public Reference Reference { get; set; }
    }

    public partial class Line : Curve
    {
        XYZ origin, direction; double length;
        public static Line CreateBound(XYZ start, XYZ end)
        {
            if (start.DistanceTo(end) < 1e-6) throw new Exceptions.ArgumentsInconsistentException("The line's end points are too close together.");
            return new Line { origin = start, direction = (end - start).Normalize(), length = start.DistanceTo(end) };
        }
        public static Line CreateUnbound(XYZ origin, XYZ direction) =>
            new Line { origin = origin, direction = direction.Normalize(), length = double.PositiveInfinity, IsBound = false };
        public XYZ Origin => origin;
        public XYZ Direction => direction;
        public override double Length => length;
        public override XYZ GetEndPoint(int index)
        {
            if (!IsBound) throw new Exceptions.InvalidOperationException("The curve is unbound.");
            return index == 0 ? origin : origin + direction * length;
        }
        public override XYZ Evaluate(double parameter, bool normalized) => origin + direction * (normalized ? parameter * length : parameter);
        public override Curve CreateTransformed(Transform t) => IsBound
            ? CreateBound(t.OfPoint(GetEndPoint(0)), t.OfPoint(GetEndPoint(1)))
            : CreateUnbound(t.OfPoint(origin), t.OfVector(direction));
        /// <summary>The point of the (unbound when IsBound is false) line nearest to the given point.</summary>
        public XYZ ProjectPoint(XYZ point)
        {
            var t = (point - origin).DotProduct(direction);
            if (IsBound) t = Math.Max(0, Math.Min(length, t));
            return origin + direction * t;
        }
        public IntersectionResult Project(XYZ point)
        {
            var p = ProjectPoint(point);
            return new IntersectionResult { XYZPoint = p };
        }
        public double Distance(XYZ point) => ProjectPoint(point).DistanceTo(point);
    }

    /// <summary>An arc about its center in the plane of its two axes; its parameter is the angle.</summary>
    public partial class Arc : Curve
    {
        XYZ center, xAxis, yAxis; double radius, start, end;
        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) =>
            new Arc { center = center, radius = radius, start = startAngle, end = endAngle, xAxis = xAxis.Normalize(), yAxis = yAxis.Normalize() };
        public override bool IsCyclic => true;
        public override double Length => radius * (end - start);
        public override XYZ GetEndPoint(int index) => Evaluate(index, true);
        public override XYZ Evaluate(double parameter, bool normalized)
        {
            var angle = normalized ? start + parameter * (end - start) : parameter;
            return center + xAxis * (radius * Math.Cos(angle)) + yAxis * (radius * Math.Sin(angle));
        }
        public override Curve CreateTransformed(Transform t) => Create(t.OfPoint(center), radius, start, end, t.OfVector(xAxis), t.OfVector(yAxis));
    }

    public partial class IntersectionResult
    {
        public XYZ XYZPoint { get; set; }
    }

    public abstract partial class Location { }

    public partial class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }
        public Curve Curve { get; set; }
    }

    public partial class LocationPoint : Location
    {
        public LocationPoint(XYZ point) { Point = point; }
        public XYZ Point { get; set; }
    }

    public enum ElementReferenceType { REFERENCE_TYPE_NONE, REFERENCE_TYPE_LINEAR, REFERENCE_TYPE_SURFACE }

    public partial class Reference
    {
        public Reference(Element element) { ElementId = element.Id; Element = element; }
        public ElementId ElementId { get; }
        /// <summary>Stand-in only: the element the reference was made from.</summary>
        public Element Element { get; }
        /// <summary>Stand-in only: the geometry (face, curve or point) the reference stands for.</summary>
        public GeometryObject Geometry { get; set; }
        public XYZ GlobalPoint { get; set; }
        public ElementReferenceType ElementReferenceType { get; set; } = ElementReferenceType.REFERENCE_TYPE_NONE;
    }

    public partial class ReferenceArray : IEnumerable
    {
        readonly List<Reference> items = new List<Reference>();
        public int Size => items.Count;
        public void Append(Reference r) => items.Add(r);
        public Reference this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public partial class Parameter
    {
        object value;
        public Parameter(BuiltInParameter builtIn, object value) { BuiltIn = builtIn; this.value = value; }
        public BuiltInParameter BuiltIn { get; }
        public double AsDouble() => value is double d ? d : value is int i ? i : 0;
        public int AsInteger() => value is int i ? i : 0;
        public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;
        public bool Set(int v) { value = v; return true; }
    }

    /// <summary>What Revit hands a command to select when it fails; the stand-in hands an empty one.</summary>
    public partial class ElementSet { }

    public partial class Level : Element
    {
        public double Elevation { get; set; }
        public double ProjectElevation => Elevation;
    }

    public partial class Wall : Element
    {
        public double Width { get; set; }
        public XYZ Orientation
        {
            get { var c = (Location as LocationCurve)?.Curve; return c == null ? XYZ.BasisY : XYZ.BasisZ.CrossProduct((c.GetEndPoint(1) - c.GetEndPoint(0)).Normalize()); }
        }
        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;
    }

    public partial class Grid : Element
    {
        public Curve Curve { get; set; }
    }

    public partial class FamilyInstance : Element
    {
        public Element Host { get; set; }
        /// <summary>A wall's instance faces as the wall does, its hand along the wall's location line.</summary>
        public XYZ FacingOrientation => Host is Wall wall ? wall.Orientation : XYZ.BasisY;
        public XYZ HandOrientation => (Host as Wall)?.Location is LocationCurve lc ? (lc.Curve.GetEndPoint(1) - lc.Curve.GetEndPoint(0)).Normalize() : XYZ.BasisX;
    }

    public partial class FamilySymbol : Element { }

    public partial class DimensionType : Element { }

    public partial class Dimension : Element
    {
        public Curve Curve { get; set; }
        public ReferenceArray References { get; set; } = new ReferenceArray();
        public DimensionType DimensionType { get; set; }
    }

    public enum ViewType { FloorPlan, CeilingPlan, Elevation, ThreeD, EngineeringPlan, AreaPlan }

    public partial class View : Element
    {
        public ViewType ViewType { get; set; } = ViewType.FloorPlan;
        public XYZ Origin { get; } = XYZ.Zero;
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
        public XYZ RightDirection => UpDirection.CrossProduct(ViewDirection);
        public XYZ UpDirection { get; set; } = XYZ.BasisY;
        public SketchPlane SketchPlane { get; set; }
        public Level GenLevel { get; set; }
    }

    public partial class ViewPlan : View { }

    public partial class SketchPlane : Element
    {
        public Plane Plane { get; private set; }
        public static SketchPlane Create(Document document, Plane plane) => document.Add(new SketchPlane { Plane = plane });
    }

    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        IEnumerable<Element> items;
        public FilteredElementCollector(Document document) { items = document.Elements.ToList(); }
        /// <summary>The model's elements and those drawn in the given view.</summary>
        public FilteredElementCollector(Document document, ElementId viewId) { items = document.Elements.Where(e => e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId).ToList(); }
        public FilteredElementCollector OfClass(Type type) { items = items.Where(type.IsInstanceOfType).ToList(); return this; }
        public FilteredElementCollector OfCategory(BuiltInCategory category) { items = items.Where(e => e.Category != null && e.Category.Id.IntegerValue == (int)category).ToList(); return this; }
        public FilteredElementCollector WherePasses(ElementFilter filter) { items = items.Where(filter.PassesElement).ToList(); return this; }
        public IList<Element> ToElements() => items.ToList();
        public ICollection<ElementId> ToElementIds() => items.Select(e => e.Id).ToList();
        public IEnumerator<Element> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract partial class ElementFilter
    {
        public abstract bool PassesElement(Element element);
    }

    public partial class ElementCategoryFilter : ElementFilter
    {
        readonly ElementId category;
        public ElementCategoryFilter(BuiltInCategory category) { this.category = new ElementId(category); }
        public override bool PassesElement(Element e) => e.Category != null && e.Category.Id == category;
    }

    public partial class LogicalOrFilter : ElementFilter
    {
        readonly IList<ElementFilter> filters;
        public LogicalOrFilter(IList<ElementFilter> filters) { if (filters.Count == 0) throw new Exceptions.ArgumentException("The filter list is empty."); this.filters = filters; }
        public override bool PassesElement(Element e) => filters.Any(f => f.PassesElement(e));
    }

    public partial class LogicalAndFilter : ElementFilter
    {
        readonly ElementFilter a, b;
        public LogicalAndFilter(ElementFilter a, ElementFilter b) { this.a = a; this.b = b; }
        public override bool PassesElement(Element e) => a.PassesElement(e) && b.PassesElement(e);
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public partial class Document
    {
        readonly DB.Document document;
        public Document(DB.Document document) { this.document = document; }
        /// <summary>Records a dimension along the line through the given references.</summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references) => NewDimension(view, line, references, null);
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType type)
        {
            if (references.Size < 2) throw new Exceptions.ArgumentException("At least two references are needed.");
            if (Math.Abs(line.Direction.DotProduct(view.ViewDirection)) > 1e-9) throw new Exceptions.ArgumentException("The line must lie in the view's plane.");
            var copy = new ReferenceArray();
            foreach (Reference r in references) copy.Append(r);
            return document.Add(new Dimension { Curve = line, References = copy, DimensionType = type ?? document.Elements.OfType<DimensionType>().FirstOrDefault(), OwnerViewId = view.Id, Category = new Category(BuiltInCategory.OST_DimLines, "Dimensions") }.InOrderAlongLine());
        }
    }

    public partial class Application
    {
        public Plane NewPlane(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public Creation.Application Create { get; } = new Creation.Application();
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ApplicationException : System.ApplicationException { public ApplicationException(string m) : base(m) { } }
    public class OperationCanceledException : ApplicationException { public OperationCanceledException(string m = "The pick was cancelled.") : base(m) { } }
    public class InvalidOperationException : ApplicationException { public InvalidOperationException(string m) : base(m) { } }
    public class ArgumentException : System.ArgumentException { public ArgumentException(string m) : base(m) { } }
    public class ArgumentsInconsistentException : ArgumentException { public ArgumentsInconsistentException(string m) : base(m) { } }
}

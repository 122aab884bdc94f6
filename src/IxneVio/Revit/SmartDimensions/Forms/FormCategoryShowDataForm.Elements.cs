using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using IxneVio.ElementUtils;
using IxneVio.Geometry;
using View = Autodesk.Revit.DB.View;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm
    {
        Element oneOfMultipleWall;
        XYZ globalSelectedPoint;
        XYZ _modifiedStartPoint;
        XYZ _modifiedEndPoint;
        bool useActiveViewGeometry;
        Dictionary<ElementId, DimensionCreationMode> dimensionModes;
        XYZ vd;
        XYZ upD;
        XYZ rd;
        bool wallCenterLines;

        const double pointTolerance = 1e-6;

        Document ActiveDocument => _uiApp.ActiveUIDocument.Document;

        bool IsPlanView(ViewType viewType)
        {
            return viewType == ViewType.FloorPlan || viewType == ViewType.CeilingPlan
                || viewType == ViewType.EngineeringPlan || viewType == ViewType.AreaPlan;
        }

        /// <summary>The highest level at or below the point, or the lowest level.</summary>
        Level GetLevelFromStartPoint(XYZ point, UIApplication uiApp)
        {
            return LevelUtils.GetLevelAtOrBelow(uiApp.ActiveUIDocument.Document, point.Z);
        }

        void ResetXorYorZ(ref bool x, ref bool y, ref bool z)
        {
            x = false;
            y = false;
            z = false;
        }

        /// <summary>Sorting goes along X when the start-to-end line runs more along X than along Y.</summary>
        void SetSortByX()
        {
            if (_startPoint != null && _endPoint != null)
                sortByX = Math.Abs(_endPoint.X - _startPoint.X) >= Math.Abs(_endPoint.Y - _startPoint.Y);
        }

        bool IsXAndYEqual(XYZ a, XYZ b)
        {
            return Math.Abs(a.X - b.X) < pointTolerance && Math.Abs(a.Y - b.Y) < pointTolerance;
        }

        bool IsZEqual(XYZ a, XYZ b)
        {
            return Math.Abs(a.Z - b.Z) < pointTolerance;
        }

        /// <summary>The rebar's straight centre line segment nearest to the point.</summary>
        Line GetRebarLine(Rebar rebar, XYZ point)
        {
            return RebarUtils.GetRebarCenterLines(rebar, true, false, false, MultiplanarOption.IncludeOnlyPlanarCurves)
                .OfType<Line>().OrderBy(x => x.Distance(point)).FirstOrDefault();
        }

        /// <summary>
        /// In sections and elevations the end point is moved into the start point's view plane; a
        /// reference line along the view direction stands there as a vertical plane, so the end
        /// also keeps the start point's height.
        /// </summary>
        XYZ FixEndPointInSectionView(XYZ startPoint, XYZ endPoint, Line line)
        {
            View view = ActiveDocument.ActiveView;
            if (view.ViewType == ViewType.ThreeD || IsPlanView(view.ViewType))
                return endPoint;
            if (IsAlongViewDirection(line, view))
                endPoint = new XYZ(endPoint.X, endPoint.Y, startPoint.Z);
            return endPoint + view.ViewDirection * (startPoint - endPoint).DotProduct(view.ViewDirection);
        }

        /// <summary>A line the view sees end-on; in a section or elevation it stands as a vertical plane.</summary>
        bool IsAlongViewDirection(Line line, View view)
        {
            return line.Direction.CrossProduct(view.ViewDirection).IsZeroLength();
        }

        /// <summary>Without an end point, the start point projected on the reference line is taken.</summary>
        void ProjectGoodPoint(Line line)
        {
            if (_endPoint == null)
                _endPoint = line.Project(_startPoint).XYZPoint;
        }

        /// <summary>
        /// The lowest (minPoint) and highest (maxPoint) corners of the box around the two points,
        /// reaching from the level up hv (so that elements above it are found for the element's
        /// height option) and, when gor is set, raised by hv.
        /// </summary>
        void getOulinePoints(XYZ startPoint, XYZ endPoint, ref XYZ minPoint, ref XYZ maxPoint, Level level, bool gor, double hv)
        {
            double raise = gor ? hv : 0;
            double minZ = Math.Min(startPoint.Z, endPoint.Z) + raise;
            double maxZ = Math.Max(startPoint.Z, endPoint.Z) + raise;
            if (level != null)
            {
                minZ = Math.Min(minZ, level.ProjectElevation);
                maxZ = Math.Max(maxZ, level.ProjectElevation + hv);
            }
            minPoint = new XYZ(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y), minZ);
            maxPoint = new XYZ(Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y), maxZ);
        }

        void getOulinePointsRebar(XYZ startPoint, XYZ endPoint, ref XYZ minPoint, ref XYZ maxPoint, Line rebarLine, Level level)
        {
            getOulinePoints(startPoint, endPoint, ref minPoint, ref maxPoint, null, false, 0);
        }

        List<Element> IsElementVisibleInView(Document doc, View view, IList<Element> elements)
        {
            ICollection<ElementId> visible = new FilteredElementCollector(doc, view.Id).ToElementIds();
            return elements.Where(x => visible.Contains(x.Id)).ToList();
        }

        /// <summary>Adds each visible grid that the line crosses, with the grid's reference.</summary>
        void getGridsInLine(Line line, ref List<DimensionedElement> dimElements)
        {
            IList<Element> grids = new FilteredElementCollector(ActiveDocument).OfClass(typeof(Grid)).ToElements();
            foreach (Grid grid in IsElementVisibleInView(ActiveDocument, ActiveDocument.ActiveView, grids))
            {
                XYZ point = FindLineIntersectionWithLine(line, grid.Curve as Line);
                if (point == null)
                    continue;
                DimensionedElement dimensionedElement = new DimensionedElement(grid.Id, grid.Category.Id);
                dimensionedElement.AddPointAndReference(point, new Reference(grid));
                dimElements.Add(dimensionedElement);
            }
        }

        /// <summary>
        /// Where the two lines cross as the active view shows them: the point on the first line,
        /// or null when they are parallel or a bound line does not reach the crossing. A second line
        /// along the view direction (a grid or a centre line in a section) stands as a vertical
        /// plane there, so the crossing is found in plan.
        /// </summary>
        XYZ IntersectInView(Line a, Line b, bool boundA, bool boundB)
        {
            if (a == null || b == null)
                return null;
            View view = ActiveDocument.ActiveView;
            bool inPlan = IsAlongViewDirection(b, view);
            XYZ r = inPlan ? XYZ.BasisX : view.RightDirection, u = inPlan ? XYZ.BasisY : view.UpDirection, d = b.Origin - a.Origin;
            double a1 = a.Direction.DotProduct(r), a2 = a.Direction.DotProduct(u);
            double b1 = b.Direction.DotProduct(r), b2 = b.Direction.DotProduct(u);
            double d1 = d.DotProduct(r), d2 = d.DotProduct(u);
            double det = b1 * a2 - a1 * b2;
            if (Math.Abs(det) < 1e-9)
                return null;
            double t = (b1 * d2 - d1 * b2) / det;
            double s = (a1 * d2 - a2 * d1) / det;
            if (boundA && a.IsBound && (t < -pointTolerance || t > a.Length + pointTolerance))
                return null;
            if (boundB && b.IsBound && (s < -pointTolerance || s > b.Length + pointTolerance))
                return null;
            return a.Origin + a.Direction * t;
        }

        XYZ FindLineIntersectionWithLine(Line measuringLine, Line line)
        {
            return IntersectInView(measuringLine, line, true, true);
        }

        /// <summary>The point of the element's line where the measuring line crosses it.</summary>
        XYZ FindApropriateHeight(Line elementLine, Line measuringLine)
        {
            return IntersectInView(elementLine, measuringLine, false, false) ?? elementLine.GetEndPoint(0);
        }

        /// <summary>The line between the two points, moved to the point's depth in the view (its height in plans).</summary>
        Line CreateNewLineResetNeededCoordinate(XYZ startPoint, XYZ endPoint, XYZ point)
        {
            XYZ viewDirection = ActiveDocument.ActiveView.ViewDirection;
            return LineUtils.NewLineBound(startPoint + viewDirection * (point - startPoint).DotProduct(viewDirection),
                endPoint + viewDirection * (point - endPoint).DotProduct(viewDirection));
        }

        bool IsInTruss(Element element)
        {
            return new FilteredElementCollector(element.Document).OfClass(typeof(Truss)).Cast<Truss>().Any(x => x.Members.Contains(element.Id));
        }

        DimensionCreationMode getDimensionMode(Dictionary<ElementId, DimensionCreationMode> modes, ElementId categoryId)
        {
            DimensionCreationMode mode;
            return modes != null && modes.TryGetValue(categoryId, out mode) ? mode : DimensionCreationMode.None;
        }

        /// <summary>True when the two lines are perpendicular.</summary>
        bool IsUpright(Line a, Line b)
        {
            return a != null && b != null && Math.Abs(a.Direction.Normalize().DotProduct(b.Direction.Normalize())) < pointTolerance;
        }

        bool IsPointBetweenPoints(double bound1, double bound2, double value)
        {
            return value >= Math.Min(bound1, bound2) && value <= Math.Max(bound1, bound2);
        }

        /// <summary>True when the measuring line crosses the floor's faces itself (bottom and top).</summary>
        bool CheckIfFloorsNeedDimensioningFromBottoTopFace(List<XYZ> points, List<Face> faces, Line line)
        {
            return points.Count >= 2 && faces.Count >= 2;
        }

        /// <summary>The downward faces among the given ones, or of the floor's geometry when none is given.</summary>
        List<Face> GetBottomFaces(Floor floor, List<Face> faces, Options options)
        {
            if (faces.Count == 0)
                faces = floor.get_Geometry(options).OfType<Solid>().SelectMany(x => x.Faces.Cast<Face>()).ToList();
            return faces.OfType<PlanarFace>().Where(x => x.FaceNormal.Z < -1 + pointTolerance).Cast<Face>().ToList();
        }

        /// <summary>The floor's edge faces that the measuring line crosses just above each bottom face.</summary>
        void CheckAndAddFloorDimensionedElementsFromFaceEdges(List<Face> faces, List<DimensionedElement> dimElements, Floor floor, Line line)
        {
            foreach (PlanarFace bottomFace in faces.OfType<PlanarFace>())
            {
                double z = bottomFace.Origin.Z + 0.01;
                Line atBottom = LineUtils.NewLineBound(new XYZ(line.GetEndPoint(0).X, line.GetEndPoint(0).Y, z), new XYZ(line.GetEndPoint(1).X, line.GetEndPoint(1).Y, z));
                List<Face> edgeFaces = new List<Face>();
                List<XYZ> points = PointAndElement.FindIntersectionsMethod(atBottom, floor, ref edgeFaces, _uiApp);
                CheckAndAddDimensionedElementsToList(points, edgeFaces, dimElements, floor, atBottom, 2);
            }
        }

        /// <summary>The element's referenced geometry lines that cross the measuring line at a right angle.</summary>
        void findGeometryReferencesFromEdges(Element element, ref List<DimensionedElement> dimElements, ref List<XYZ> points, List<Face> faces, Line line)
        {
            Options options = _uiApp.Application.Create.NewGeometryOptions();
            options.ComputeReferences = true;
            GeometryElement geometry = element.get_Geometry(options);
            if (geometry == null)
                return;
            foreach (Line geometryLine in geometry.OfType<Line>().Concat(geometry.OfType<GeometryInstance>().SelectMany(x => x.GetInstanceGeometry().OfType<Line>())))
            {
                XYZ point = IsUpright(line, geometryLine) && geometryLine.Reference != null ? FindLineIntersectionWithLine(line, geometryLine) : null;
                if (point == null)
                    continue;
                DimensionedElement dimensionedElement = new DimensionedElement(element.Id, element.Category.Id);
                dimensionedElement.AddPointAndReference(point, geometryLine.Reference);
                dimElements.Add(dimensionedElement);
                points.Add(point);
            }
        }

        /// <summary>The rebar centre lines the measuring line crosses, nearest to the start point first.</summary>
        void CollectAndSortRebarLines(Element element, XYZ startPoint, ref List<DimensionedElement> dimElements, DimensionCreationMode mode, Line line)
        {
            foreach (Line rebarLine in RebarUtils.GetRebarCenterLines((Rebar)element, true, false, false, MultiplanarOption.IncludeOnlyPlanarCurves)
                .OfType<Line>().Where(x => x.Reference != null).OrderBy(x => x.Distance(startPoint)))
            {
                XYZ point = FindLineIntersectionWithLine(line, rebarLine);
                if (point == null)
                    continue;
                DimensionedElement dimensionedElement = new DimensionedElement(element.Id, element.Category.Id);
                dimensionedElement.AddPointAndReference(point, rebarLine.Reference);
                dimElements.Add(dimensionedElement);
            }
        }

        /// <summary>The centre lines of the truss members that the measuring line crosses.</summary>
        void GetTrussCenterLines(Element element, ref List<DimensionedElement> dimElements, Line line)
        {
            foreach (ElementId memberId in ((Truss)element).Members)
            {
                Element member = element.Document.GetElement(memberId);
                PointAndReference pa = null;
                if (member != null && (!(member.Location is LocationCurve) || IsUpright(line, member.GetLocationCurveCurve() as Line)))
                    GetCenterLines(member, line, ref pa);
                if (pa == null || pa.Point == null || pa.ReferenceAPI == null)
                    continue;
                DimensionedElement dimensionedElement = new DimensionedElement(member.Id, member.Category.Id);
                dimensionedElement.AddPointAndReference(pa.Point, pa.ReferenceAPI);
                dimElements.Add(dimensionedElement);
            }
        }

        /// <summary>
        /// The instance's own crossed faces (faces whose reference is the family symbol's are
        /// dropped) and its centre reference.
        /// </summary>
        void getFiGeometry(Element element, Line line, ref List<Face> faces, ref List<DimensionedElement> dimElements, ref PointAndReference pa)
        {
            PointAndElement.FindIntersectionsMethod(line, element, ref faces, _uiApp);
            faces = faces.Where(x => !(GetElementFromReference(x.Reference, _uiApp) is FamilySymbol)).ToList();
            GetCenterLines(element, line, ref pa);
        }

        /// <summary>An entry with every crossed face of the element when there are at least count of them.</summary>
        void CheckAndAddDimensionedElementsToList(List<XYZ> points, List<Face> faces, List<DimensionedElement> dimElements, Element element, Line line, int count)
        {
            if (points.Count < count)
                return;
            DimensionedElement dimensionedElement = new DimensionedElement(element.Id, element.Category.Id);
            for (int i = 0; i < points.Count && i < faces.Count; i++)
                if (faces[i].Reference != null)
                    dimensionedElement.AddPointAndReference(points[i], faces[i].Reference);
            if (dimensionedElement.PointAndReference.Count != 0)
                dimElements.Add(dimensionedElement);
        }

        /// <summary>
        /// A family instance's centre reference plane across the measuring line (left/right or
        /// front/back, whichever faces the line), where the line meets the instance; other
        /// elements give their centre line.
        /// </summary>
        void GetCenterLines(Element element, Line line, ref PointAndReference pa)
        {
            FamilyInstance instance = element as FamilyInstance;
            if (instance == null)
            {
                GetWallCenterLine(element, line, ref pa);
                return;
            }
            XYZ point = element.Location is LocationPoint locationPoint
                ? line.Project(locationPoint.Point).XYZPoint
                : IntersectInView(line, element.GetLocationCurveCurve() as Line, true, false);
            bool acrossHand = element.Location is LocationCurve || Math.Abs(line.Direction.DotProduct(instance.HandOrientation)) >= Math.Abs(line.Direction.DotProduct(instance.FacingOrientation));
            Reference reference = instance.GetReferences(acrossHand ? FamilyInstanceReferenceType.CenterLeftRight : FamilyInstanceReferenceType.CenterFrontBack).FirstOrDefault();
            if (point != null && reference != null)
                pa = new PointAndReference(point, reference);
        }

        /// <summary>The element's referenced centre line (a non-visible geometry line) where the measuring line crosses it.</summary>
        void GetWallCenterLine(Element element, Line line, ref PointAndReference pa)
        {
            Options options = _uiApp.Application.Create.NewGeometryOptions();
            options.ComputeReferences = true;
            options.IncludeNonVisibleObjects = true;
            GeometryElement geometry = element.get_Geometry(options);
            if (geometry == null)
                return;
            foreach (Line centerLine in geometry.OfType<Line>().Where(x => x.Reference != null))
            {
                XYZ point = IntersectInView(line, centerLine, true, false);
                if (point != null)
                {
                    pa = new PointAndReference(point, centerLine.Reference);
                    return;
                }
            }
        }

        /// <summary>
        /// The measuring line from the picked point, on which the dimensions are placed; references
        /// at one place along it at other heights (a grid on a wall's centre line measured at the
        /// wall's height) give no zero-length segments.
        /// </summary>
        void NewDimensionOnMeasuringLine(ReferenceArray references)
        {
            if (references.Size >= 2)
                DimensionUtilities.RemoveZeroSegments(new List<Dimension> { ActiveDocument.Create.NewDimension(ActiveDocument.ActiveView, LineUtils.NewLineBound(_modifiedStartPoint, _modifiedEndPoint), references) }, ActiveDocument.ActiveView, true);
        }

        /// <summary>One dimension string through the references, one at each point, in the list's order.</summary>
        void InsertDimensionAsOneLineForElements(List<DimensionedElement> dimElements)
        {
            NewDimensionOnMeasuringLine(CollectReferences(dimElements, true));
        }

        /// <summary>
        /// Elements of a category in OnlyOnElements mode get a dimension of their own; all the
        /// others share one string, in the list's order; a string takes one reference at each point.
        /// </summary>
        void InsertDimensionsForElements(List<DimensionedElement> dimElements, Dictionary<ElementId, DimensionCreationMode> dimInfo)
        {
            foreach (DimensionedElement dimensionedElement in dimElements.Where(x => getDimensionMode(dimInfo, x.CategoryId) == DimensionCreationMode.OnlyOnElements))
                NewDimensionOnMeasuringLine(CollectReferences(new[] { dimensionedElement }, true));
            NewDimensionOnMeasuringLine(CollectReferences(dimElements.Where(x => getDimensionMode(dimInfo, x.CategoryId) != DimensionCreationMode.OnlyOnElements), true));
        }
    }
}

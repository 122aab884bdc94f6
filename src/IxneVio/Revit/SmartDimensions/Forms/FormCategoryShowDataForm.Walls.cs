using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using IxneVio.ElementUtils;
using IxneVio.Geometry;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm
    {
        /// <summary>Set while DimensionWall only collects the references for the preset strings.</summary>
        bool collectOnly;
        /// <summary>The height above the level at which the walls are measured.</summary>
        double measuringHeight;
        /// <summary>The first wall of the run as given (the picked one): the run's string goes to its exterior side.</summary>
        Wall masterWall;
        /// <summary>The wall of each of the current string's lists (dimensionedLists), in their order.</summary>
        List<Wall> dimensionedWalls = new List<Wall>();

        /// <summary>
        /// The references of one wall of the run for one kind of element (mode 1 walls, 2
        /// openings, 3 intersecting walls, 5 grids): DimensionWall measured at the preset's height,
        /// without inserting.
        /// </summary>
        List<DimensionedElement> CollectWallDimensionedElements(Wall oneOfMultipleWall, Dictionary<ElementId, DimensionCreationMode> dimInfo, bool getGrids, int mode, bool getWallAllParts, bool separateDimensionLines, bool removeGridDuplicates, bool wallExteriorLine, double lineOffsetMM, bool getWallJoins, List<Wall> multipleWallsList)
        {
            collectOnly = true;
            measuringHeight = lineOffsetMM;
            try
            {
                return DimensionWall(oneOfMultipleWall, dimInfo, getGrids, mode, getWallAllParts, separateDimensionLines, removeGridDuplicates, false, multipleWallsList);
            }
            finally
            {
                collectOnly = false;
            }
        }

        Line GetLocationLineFromWall(Wall wall)
        {
            return (wall.Location as LocationCurve).Curve as Line;
        }

        /// <summary>The stored default preset's measuring height, or the current one without a preset.</summary>
        double CollectLevelParamsFromXML(Level level)
        {
            DataSetSerializationInfo settings = (DataSetSerializationInfo)AppDomainUtils.ApplicationData.DeserializeXml(
                typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);
            return settings == null ? measuringHeight : double.Parse(settings.Ds.Tables[settings.DefaultTableName].DisplayExpression, System.Globalization.CultureInfo.InvariantCulture);
        }

        double CollectLevelParams(Level level)
        {
            return measuringHeight;
        }

        List<Wall> GetJoinedWalls(Wall wall, int end)
        {
            return (wall.Location as LocationCurve).get_ElementsAtJoin(end).Cast<Element>().OfType<Wall>().Where(x => x.Id != wall.Id).ToList();
        }

        List<Wall> GetJoinedAt0EndWalls(Wall wall)
        {
            return GetJoinedWalls(wall, 0);
        }

        List<Wall> GetJoinedAt1EndWalls(Wall wall)
        {
            return GetJoinedWalls(wall, 1);
        }

        /// <summary>Drops the master wall and the walls of the dimensioned run: only outer walls stay.</summary>
        void RemoveMasterWallsJoinedWalls(Wall wall, ref List<Wall> walls)
        {
            walls = walls.Where(x => x.Id != wall.Id && (multipleWallList == null || !multipleWallList.Any(y => y.Id == x.Id))).ToList();
        }

        bool IsParallel(Wall a, Wall b)
        {
            return Math.Abs(GetLocationLineFromWall(a).Direction.DotProduct(GetLocationLineFromWall(b).Direction)) > 1 - pointTolerance;
        }

        /// <summary>The joined wall that turns away from the wall at that end, or null (a wall joined in line is no outer wall).</summary>
        Wall ConnectingByEndsList0Wall(Wall wall, List<Wall> walls)
        {
            return walls.FirstOrDefault(x => !IsParallel(wall, x));
        }

        Wall ConnectingByEndsList1Wall(Wall wall, List<Wall> walls)
        {
            return ConnectingByEndsList0Wall(wall, walls);
        }

        void AppendDimensionedElementsToList(List<DimensionedElement> target, List<DimensionedElement> source)
        {
            if (source != null)
                target.AddRange(source.Where(x => x != null));
        }

        /// <summary>Orders the entries by their first point along the sorting axis.</summary>
        void SortdimensionedElementList(ref List<DimensionedElement> list)
        {
            list = sortByX ? list.OrderBy(x => x.PointAndReference.First().Point.X).ToList() : list.OrderBy(x => x.PointAndReference.First().Point.Y).ToList();
        }

        /// <summary>The outer references at both ends of the wall (a joined wall's faces where it has one).</summary>
        List<DimensionedElement> GetWallEndsOrJoinedWallBothRef(Wall wall)
        {
            List<DimensionedElement> ends = new List<DimensionedElement>();
            Line line = GetLocationLineFromWall(wall);
            GetWallEndsOrJoinedWallRef(wall, line.GetEndPoint(0), ref ends);
            GetWallEndsOrJoinedWallRef(wall, line.GetEndPoint(1), ref ends);
            return ends;
        }

        bool IsGrid(DimensionedElement dimensionedElement)
        {
            return dimensionedElement.CategoryId.IntegerValue == (int)BuiltInCategory.OST_Grids;
        }

        /// <summary>Each grid once (its first entry); the other entries all stay.</summary>
        List<DimensionedElement> RemoveGridDuplicatesLeaveOther(List<DimensionedElement> list)
        {
            return list.Where((x, i) => !IsGrid(x) || list.FindIndex(y => y.ElementId == x.ElementId) == i).ToList();
        }

        List<DimensionedElement> RemoveGridDuplicates(List<DimensionedElement> list)
        {
            return RemoveGridDuplicatesLeaveOther(list.Where(IsGrid).ToList());
        }

        List<DimensionedElement> CollectGridDimensionElementsFromList(List<DimensionedElement> list)
        {
            return list.Where(IsGrid).ToList();
        }

        /// <summary>The references of the entries, skipping one at a point already taken when asked.</summary>
        ReferenceArray CollectReferences(IEnumerable<DimensionedElement> list, bool skipSamePoint)
        {
            ReferenceArray references = new ReferenceArray();
            List<XYZ> taken = new List<XYZ>();
            foreach (PointAndReference pointAndReference in list.SelectMany(x => x.PointAndReference).Where(x => x.ReferenceAPI != null))
            {
                if (skipSamePoint && taken.Any(x => x.IsAlmostEqualTo(pointAndReference.Point)))
                    continue;
                references.Append(pointAndReference.ReferenceAPI);
                taken.Add(pointAndReference.Point);
            }
            return references;
        }

        bool IsWall(DimensionedElement dimensionedElement)
        {
            return dimensionedElement.CategoryId.IntegerValue == (int)BuiltInCategory.OST_Walls;
        }

        ReferenceArray CollectWallReferencesFromReferenceList(List<DimensionedElement> list)
        {
            return CollectReferences(list.Where(IsWall), false);
        }

        /// <summary>The walls' face references, one at each point.</summary>
        ReferenceArray RemoveWallNotCenterLinesOutsideReferenceDuplicates(List<DimensionedElement> list)
        {
            return CollectReferences(list.Where(IsWall).Select(x => Only(x, y => y.ReferenceAPI.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_SURFACE)), true);
        }

        /// <summary>The walls' references (faces and centre lines), one at each point.</summary>
        ReferenceArray RemoveCenterLineReferencesDuplicates(List<DimensionedElement> list)
        {
            return CollectReferences(list.Where(IsWall), true);
        }

        DimensionedElement Only(DimensionedElement dimensionedElement, Func<PointAndReference, bool> keep)
        {
            DimensionedElement result = new DimensionedElement(dimensionedElement.ElementId, dimensionedElement.CategoryId);
            result.PointAndReference.AddRange(dimensionedElement.PointAndReference.Where(x => x.ReferenceAPI != null && keep(x)));
            return result;
        }

        ReferenceArray CollectGridReferencesFromReferenceList(List<DimensionedElement> list)
        {
            return CollectReferences(list.Where(IsGrid), false);
        }

        ReferenceArray CollectAllReferencesFromDimensionListNoFilter(List<DimensionedElement> list)
        {
            return CollectReferences(list, false);
        }

        /// <summary>The wall's location line moved sideways (perpendicular to it) through the point.</summary>
        Line GetLinePerpedicularToWallCenterLine(XYZ point, Wall wall)
        {
            Line line = GetLocationLineFromWall(wall);
            XYZ side = XYZ.BasisZ.CrossProduct(line.Direction).Normalize();
            XYZ shift = side * (point - line.GetEndPoint(0)).DotProduct(side);
            return LineUtils.NewLineBound(line.GetEndPoint(0) + shift, line.GetEndPoint(1) + shift);
        }

        /// <summary>Makes the dimension's type a continuous string.</summary>
        void SetConiniousLineStyle(Dimension dimension)
        {
            ParameterUtilsAc.GetParameter(dimension.DimensionType, BuiltInParameter.LINEAR_DIM_TYPE)?.Set(0);
        }

        double GetWallThickness(Wall wall)
        {
            return wall.Width;
        }

        List<Wall> GetAllWallsFromElementsList(IList<Element> elements)
        {
            return elements.OfType<Wall>().ToList();
        }

        /// <summary>The walls joined at an end of the wall, or with an end at the wall.</summary>
        List<Wall> FindWallsJoinedWithWall(Wall wall, List<Wall> walls)
        {
            List<Wall> joined = GetJoinedAt0EndWalls(wall).Concat(GetJoinedAt1EndWalls(wall)).ToList();
            return walls.Where(x => x.Id != wall.Id && (joined.Any(y => y.Id == x.Id)
                || GetJoinedAt0EndWalls(x).Concat(GetJoinedAt1EndWalls(x)).Any(y => y.Id == wall.Id))).ToList();
        }

        List<Wall> FindWallsJoinedWithWall90Degr(Wall wall, List<Wall> walls)
        {
            return FindWallsJoinedWithWall(wall, walls).Where(x => Math.Abs(GetLocationLineFromWall(x).Direction.DotProduct(GetLocationLineFromWall(wall).Direction)) < pointTolerance).ToList();
        }

        /// <summary>Adds the walls whose location line crosses the wall's.</summary>
        void AddIntersectingWalls(Wall wall, List<Wall> walls, ref List<Wall> found)
        {
            foreach (Wall other in walls)
                if (other.Id != wall.Id && !found.Any(x => x.Id == other.Id)
                    && IntersectInView(GetLocationLineFromWall(wall), GetLocationLineFromWall(other), true, true) != null)
                    found.Add(other);
        }

        /// <summary>The side of the wall line the dimension goes to: towards the picked point, else the master wall's exterior.</summary>
        XYZ CalculatePickedSideOrientationForMultipleWalls(Line line)
        {
            XYZ side = XYZ.BasisZ.CrossProduct(line.Direction).Normalize();
            if (pickedDimensionPoint == null)
                return lastMasterWall != null ? lastMasterWall.Orientation : side;
            return (pickedDimensionPoint - line.GetEndPoint(0)).DotProduct(side) < 0 ? side.Negate() : side;
        }

        /// <summary>
        /// At each end where an outer wall is joined but the line on the picked side does not cross
        /// it, the wall's own end face.
        /// </summary>
        List<DimensionedElement> GetWallEndsIfConnectedByEndAndOtherSideSelected(Wall wall, List<Wall> walls, bool side, Line line)
        {
            List<DimensionedElement> ends = new List<DimensionedElement>();
            List<DimensionedElement> ownEnds = OwnEndFaces(wall);
            for (int end = 0; end < 2 && ownEnds.Count == 2; end++)
            {
                List<Wall> joined = GetJoinedWalls(wall, end).Where(x => walls.Any(y => y.Id == x.Id)).ToList();
                List<Face> faces = new List<Face>();
                if (joined.Count > 0 && joined.All(x => IntersectionUtils.FindIntersectionsMethod(line, x, ref faces, _uiApp).Count < 2))
                    ends.Add(ownEnds[end]);
            }
            return ends;
        }

        /// <summary>The wall's end faces (at its start, then at its end) crossed by its own location line.</summary>
        List<DimensionedElement> OwnEndFaces(Wall wall)
        {
            Line line = GetLocationLineFromWall(wall);
            XYZ start = new XYZ(line.GetEndPoint(0).X, line.GetEndPoint(0).Y, line.GetEndPoint(0).Z + measuringHeight);
            XYZ end = new XYZ(line.GetEndPoint(1).X, line.GetEndPoint(1).Y, start.Z);
            Line probe = LineUtils.NewLineBound(start - line.Direction, end + line.Direction);
            List<Face> faces = new List<Face>();
            List<XYZ> points = IntersectionUtils.FindIntersectionsMethod(probe, wall, ref faces, _uiApp);
            List<DimensionedElement> ends = new List<DimensionedElement>();
            foreach (int i in points.Count < 2 ? new int[0] : new[] { 0, points.Count - 1 })
            {
                DimensionedElement dimensionedElement = new DimensionedElement(wall.Id, wall.Category.Id);
                dimensionedElement.AddPointAndReference(points[i], faces[i].Reference);
                ends.Add(dimensionedElement);
            }
            return ends;
        }

        /// <summary>Every face reference of the wall that the line crosses, openings' faces included.</summary>
        void AddReferencesCheckForSystemOpenings(List<Face> faces, List<XYZ> points, DimensionedElement dimElement, Wall wall)
        {
            for (int i = 0; i < points.Count && i < faces.Count; i++)
                if (faces[i].Reference != null && faces[i].Reference.ElementId == wall.Id)
                    dimElement.AddPointAndReference(points[i], faces[i].Reference);
        }

        /// <summary>
        /// At each end of the wall: the faces of the outer wall joined there that the line crosses,
        /// or else the wall's own end face (from its first and last references in dimElement).
        /// </summary>
        void GetWallEndsOrConnectingWallsOuterFaces(Wall wall, List<Wall> walls, DimensionedElement dimElement, ref List<DimensionedElement> dimElements, Line line, XYZ start, XYZ end, List<Wall> masterWalls)
        {
            XYZ[] wallEnds = { start, end };
            for (int i = 0; i < 2; i++)
            {
                Wall joined = ConnectingByEndsList0Wall(wall, GetJoinedWalls(wall, i).Where(x => walls.Any(y => y.Id == x.Id)).ToList());
                List<Face> faces = new List<Face>();
                List<XYZ> points = joined == null ? new List<XYZ>() : IntersectionUtils.FindIntersectionsMethod(line, joined, ref faces, _uiApp);
                if (points.Count >= 2)
                {
                    DimensionedElement joinedFaces = new DimensionedElement(joined.Id, joined.Category.Id);
                    for (int n = 0; n < points.Count; n++)
                        joinedFaces.AddPointAndReference(points[n], faces[n].Reference);
                    dimElements.Add(joinedFaces);
                }
                else if (dimElement != null && dimElement.PointAndReference.Count != 0)
                {
                    PointAndReference own = dimElement.PointAndReference.OrderBy(x => x.Point.DistanceTo(wallEnds[i])).First();
                    DimensionedElement ownFace = new DimensionedElement(wall.Id, wall.Category.Id);
                    ownFace.AddPointAndReference(own.Point, own.ReferenceAPI);
                    dimElements.Add(ownFace);
                }
            }
        }

        /// <summary>
        /// The line of a wall's dimension string: parallel to the wall, through the picked point or
        /// outside the walls on the wall's exterior side, moved further out by the preset's offset
        /// for each string placed before it.
        /// </summary>
        Line GetWallDimensionLine(Wall wall, int index, IEnumerable<Wall> walls)
        {
            Line line = GetLocationLineFromWall(wall);
            XYZ side = pickedDimensionPoint == null || pickedSideOrientation == null ? wall.Orientation : pickedSideOrientation;
            double offset = _dimensionOffsetRvtUnits > 0 ? _dimensionOffsetRvtUnits : 1;
            double outside = walls.Max(x => new[] { 0, 1 }.Max(end => (GetLocationLineFromWall(x).GetEndPoint(end) - line.GetEndPoint(0)).DotProduct(side)) + x.Width / 2);
            XYZ basePoint = pickedDimensionPoint ?? (line.GetEndPoint(0) + line.GetEndPoint(1)) / 2 + side * (outside + offset);
            return GetLinePerpedicularToWallCenterLine(basePoint + side * offset * index, wall);
        }

        /// <summary>Places a continuous string through the references when there are two or more.</summary>
        void InsertWallDimension(Line line, ReferenceArray references)
        {
            if (line == null || references.Size < 2)
                return;
            Dimension dimension = _uiApp.ActiveUIDocument.Document.Create.NewDimension(_uiApp.ActiveUIDocument.Document.ActiveView, line, references);
            SetConiniousLineStyle(dimension);
            // Aligned ends of parallel walls stand at one place along the string: no zero-length segments.
            DimensionUtilities.RemoveZeroSegments(new List<Dimension> { dimension }, _uiApp.ActiveUIDocument.Document.ActiveView, true);
        }

        /// <summary>One string for the wall's references (grids once when asked), beside the wall.</summary>
        void InsertDimensionAsOneLineForWallElements(List<DimensionedElement> list, XYZ pickedSide, XYZ orientation, Wall wall, bool removeGridDuplicates, bool wallEnds)
        {
            if (collectOnly)
                return;
            InsertWallDimension(GetWallDimensionLine(wall, 0, new[] { wall }), CollectReferences(removeGridDuplicates ? RemoveGridDuplicatesLeaveOther(list) : list, true));
        }

        /// <summary>Two strings: the wall's inner references with the ends, and outside it the ends and connecting walls.</summary>
        void InsertDimensionAsOneLineForWallElementsSeparated(List<DimensionedElement> list, XYZ pickedSide, XYZ orientation, Wall wall, List<DimensionedElement> ends, DimensionedElement inner, bool wallEnds)
        {
            if (collectOnly)
                return;
            List<DimensionedElement> first = ends.Concat(new[] { inner }).ToList();
            SortdimensionedElementList(ref first);
            InsertWallDimension(GetWallDimensionLine(wall, 0, new[] { wall }), CollectReferences(first.Where(x => x.PointAndReference.Count != 0), true));
            InsertWallDimension(GetWallDimensionLine(wall, 1, new[] { wall }), CollectReferences(ends, true));
        }

        /// <summary>The kind of element a preset string measures first: 1 walls, 2 openings, 3 intersecting walls, 5 grids, 0 none.</summary>
        int GetModeNumber(DimensionLineSettings settings)
        {
            return settings.walls ? 1 : settings.openings ? 2 : settings.intersectingWalls ? 3 : settings.grids ? 5 : 0;
        }

        /// <summary>
        /// Places one preset string for the whole run; not joined in one chain, one string for
        /// each wall beside it. The string index moves it out by the preset's offset.
        /// </summary>
        void InsertDimensionsForMultipleWallsFromXML(List<List<DimensionedElement>> dimensionedLists, bool joinGridDimensions, bool separateDimensionLines, bool removeGridDuplicates, List<List<DimensionedElement>> eachWallEnds, int mode, int index, bool wallEnds)
        {
            Transaction transaction = new Transaction(_uiApp.ActiveUIDocument.Document, "dim");
            transaction.Start();
            if (joinGridDimensions)
                InsertChain(dimensionedLists, eachWallEnds, multipleWallList, masterWall, removeGridDuplicates || mode == 5, index, wallEnds);
            else
                for (int i = 0; i < multipleWallList.Count; i++)
                    InsertChain(dimensionedLists.Where((x, j) => dimensionedWalls[j] == multipleWallList[i]).ToList(), eachWallEnds.Skip(i).Take(1).ToList(), new List<Wall> { multipleWallList[i] }, multipleWallList[i], removeGridDuplicates || mode == 5, index, wallEnds);
            transaction.Commit();
        }

        /// <summary>
        /// One string through the references of the walls' lists, the outer ends of the walls
        /// when asked, each grid once when asked, in order along the walls, beside them on the
        /// given wall's side.
        /// </summary>
        void InsertChain(List<List<DimensionedElement>> lists, List<List<DimensionedElement>> ends, List<Wall> walls, Wall wall, bool gridsOnce, int index, bool wallEnds)
        {
            List<DimensionedElement> all = lists.SelectMany(x => x).Where(x => x.PointAndReference.Count != 0).ToList();
            SortdimensionedElementList(ref all);
            if (wallEnds && all.Count > 1 && walls.Count > 1)
                GetFirstAndLastWallEnds(walls.First(), walls.Last(), ref all);
            else if (wallEnds && ends.Count != 0)
            {
                List<DimensionedElement> firstEnds = ends.First().ToList(), lastEnds = ends.Last().ToList();
                SortdimensionedElementList(ref firstEnds);
                SortdimensionedElementList(ref lastEnds);
                all.AddRange(firstEnds.Take(1).Concat(lastEnds.Skip(lastEnds.Count - 1)));
            }
            if (gridsOnce)
                all = RemoveGridDuplicatesLeaveOther(all);
            SortdimensionedElementList(ref all);
            InsertWallDimension(GetWallDimensionLine(wall, index, walls), CollectReferences(all, true));
        }
    }
}

/*
 * Builds dimension references for one wall and places them as a dimension line in the active view
 * of the Revit document. The wall's location line is stretched 100 units past each end at the
 * level's elevation. Visible walls whose bounding boxes meet a box around the wall are collected,
 * and that line is intersected with their faces. The hits become DimensionedElement
 * point-and-reference lists whose content depends on the mode, and these are sorted along the
 * wall's main axis and passed to one of two insert methods inside a single transaction. Form
 * fields such as _startPoint, _endPoint, _modifiedStartPoint, _modifiedEndPoint, sortByX,
 * pickedSideOrientation and lastMasterWall are shared with those helpers, and SetSortByX must run
 * before any sorting.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Application = Autodesk.Revit.ApplicationServices.Application;

using IxneVio.Revit.Extentions;
using IxneVio.Utilities;
using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions.Core;
using IxneVio.ElementUtils;
using IxneVio.ElementExtentions;
using IxneVio.Revit.UnitUtilities;
using Autodesk.Revit.Exceptions;
using System.Linq;
using Form = System.Windows.Forms.Form;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : Form
    {
        /// <summary>
        /// Returns the sorted references that were passed to the insert call. mode 1 keeps the
        /// master wall's first and last face hits and adds what
        /// GetWallEndsOrConnectingWallsOuterFaces finds. mode 2 does the same from the full hit
        /// list and also adds the inner references. mode 3 works from a line offset to one side of
        /// the wall and uses walls joined to or crossing it. Modes 4 and 5 are remapped below.
        /// </summary>
        private List<DimensionedElement> DimensionWall(Wall oneOfMultipleWall, Dictionary<ElementId, DimensionCreationMode> dimInfo, bool getGrids, int mode, bool getWallCenterLines, bool separateDimensionLines, bool removeGridDuplicates, bool onlyOneWall, List<Wall> masterWalls)
        {
            // Stored in the form field wallCenterLines; the mode 3 loop below tests the parameter
            // itself.
            wallCenterLines = getWallCenterLines;
            // Modes 4 and 5 run as a base mode plus an extra step keyed on modeOver. Mode 4
            // becomes mode 3 with modeOver 4, which later adds the master wall's inner references.
            // Mode 5 becomes mode 1 with modeOver 5, which adds grids after the wall references.
            // For modes 1 to 3, modeOver stays 0.
            int modeOver = 0;
            if (mode == 4)
            {
                mode = 3;
                modeOver = 4;
            }
            if (mode == 5)
            {
                mode = 1; modeOver = 5;
            }

            // All of these names refer to the same wall. lastMasterWall keeps it in a field, and
            // its orientation is kept for the insert call at the end.
            Wall firstMasterWallNotUsedOneOfMultipleWall = oneOfMultipleWall;
            lastMasterWall = firstMasterWallNotUsedOneOfMultipleWall;
            XYZ orientation = firstMasterWallNotUsedOneOfMultipleWall.Orientation;
            List<Wall> outerWallsFound = null;
            GetWallThickness(firstMasterWallNotUsedOneOfMultipleWall);
            Wall master_Wall = firstMasterWallNotUsedOneOfMultipleWall;
            XYZ master_WallOrientation = master_Wall.Orientation;
            // Location is cast to LocationCurve and then to Line, so the wall must be a straight,
            // line-based wall.
            Line locationLine_Master_Wall = (master_Wall.Location as LocationCurve).Curve as Line;
            // _startPoint and _endPoint stay the unextended wall ends for the rest of the method.
            // The sort rules compare them, while the _modified copies get extended.
            _startPoint = CurveUtils.GetEndPoint(locationLine_Master_Wall, 0);
            _endPoint = CurveUtils.GetEndPoint(locationLine_Master_Wall, 1);
            bool isXorYorZ = false;
            // The checkbox is cleared on every call, before the transaction starts.
            checkBoxKilnoti.Checked = false;

            // Everything from the collector queries to the dimension insert runs inside this one
            // transaction. The only commit is at the end; an exception anywhere in between rolls
            // it back when it is disposed.
            using Transaction tr = new Transaction(_uiApp.ActiveUIDocument.Document, "name");
            tr.Start();      
            // The elevation is the value from CollectLevelParams plus the level's
            // ProjectElevation. GenLevel is null when the active view has no associated level, and
            // then the wall's own level is used below. Every reference line built later is
            // flattened to this elevation.
            Level levelActiveView = _uiApp.ActiveUIDocument.Document.ActiveView.GenLevel;
            double levelElevation = CollectLevelParams(levelActiveView);
            if (levelActiveView != null)
                levelElevation = levelElevation + levelActiveView.ProjectElevation;
            // vType decides whether dimOutLine is rebuilt for each wall and, in mode 3, how the
            // dimensioned side is chosen.
            ViewType vType = _uiApp.ActiveUIDocument.Document.ActiveView.ViewType;
            ElementInfoCS eif = new ElementInfoCS(oneOfMultipleWall);
            
            // Without a view level, the level comes from the wall and the elevation is recomputed
            // the same way.
            if (levelActiveView == null)
            {
                levelActiveView = LevelUtils.GetLevel(oneOfMultipleWall, false);
                levelElevation = CollectLevelParams(levelActiveView);
                if (levelActiveView != null)
                    levelElevation = levelElevation + levelActiveView.ProjectElevation;
            }
            
            ElementId activeViewId = _uiApp.ActiveUIDocument.Document.ActiveView.Id;
            bool xIsSame = false;
            bool yIsSame = false;
            bool zIsSame = false;
            // xIsSame, yIsSame and zIsSame get their values only from ResetXorYorZ. Nothing later
            // in this method changes them, so every sort below reads the same flags.
            ResetXorYorZ(ref xIsSame, ref yIsSame, ref zIsSame);

            Line locationLine = null;
            locationLine = ((oneOfMultipleWall).Location as LocationCurve).Curve as Line;
            // SetSortByX sets the sortByX field, which picks X or Y as the primary key for every
            // ordering below.
            SetSortByX();
            // These are copies, so extending the line can reassign the _modified fields without
            // touching _startPoint and _endPoint.
            _modifiedStartPoint = new XYZ(_startPoint.X, _startPoint.Y, _startPoint.Z);
            _modifiedEndPoint = new XYZ(_endPoint.X, _endPoint.Y, _endPoint.Z);

            XYZ _newOffsetStartPoint = null;
            XYZ _newOffsetEndPoint = null;
            XYZ _newLineFromEnd = (_modifiedEndPoint - _modifiedStartPoint).Normalize() * 1;
            XYZ _modifiedEndPointPlus1m = _modifiedEndPoint + ((_modifiedEndPoint - _modifiedStartPoint).Normalize() * 1);
            XYZ _newLineFromStart = (_modifiedStartPoint - _modifiedEndPoint).Normalize() * 100;
            // The search box spans the wall extended by one unit at each end. getOulinePoints
            // turns those two points, using the level, into the two corner points the Outline is
            // built from.
            XYZ _modifiedStartPointMinus1m = _modifiedStartPoint + ((_modifiedStartPoint - _modifiedEndPoint).Normalize() * 1);
            getOulinePoints(_modifiedStartPointMinus1m, _modifiedEndPointPlus1m, ref _newOffsetStartPoint, ref _newOffsetEndPoint, levelActiveView, false, 0);
            Outline outline = new Outline(_newOffsetStartPoint, _newOffsetEndPoint);
            Line lineInOutline = LineUtils.NewLineBound(_newOffsetStartPoint, _newOffsetEndPoint);
            BoundingBoxIntersectsFilter boundingBoxFilter = new BoundingBoxIntersectsFilter(outline);
            // Collects every wall element whose bounding box intersects the outline, then keeps
            // only those IsElementVisibleInView accepts for the active view. This list drives the
            // main loop, and its count is checked in mode 3.
            IList<Element> wallsTakenFromBoundingBox = new FilteredElementCollector(_uiApp.ActiveUIDocument.Document)
                .OfCategory(BuiltInCategory.OST_Walls)
                .WherePasses(boundingBoxFilter)
                .ToElements();
            wallsTakenFromBoundingBox = IsElementVisibleInView(_uiApp.ActiveUIDocument.Document, _uiApp.ActiveUIDocument.Document.ActiveView, wallsTakenFromBoundingBox);
            
            // outerWallsFound starts as the walls in the box minus those
            // RemoveMasterWallsJoinedWalls takes out. The mode 3 branch rebuilds it when the
            // master wall is hit.
            outerWallsFound = GetAllWallsFromElementsList(wallsTakenFromBoundingBox);
            RemoveMasterWallsJoinedWalls(master_Wall, ref outerWallsFound);

            ReferenceArray dimRefArr = new ReferenceArray();
            XYZ _newLineFromEnd2 = (_modifiedEndPoint - _modifiedStartPoint).Normalize();
            XYZ _newLineFromEndPlus1m = _newLineFromEnd2 * 100;
            // dimOutLine is the master location line stretched 100 units past each end and set to
            // the level elevation. Example: a wall from (0,0,0) to (10,0,0) with elevation 3 gives
            // (-100,0,3) to (110,0,3). The end is moved first, but the start direction still runs
            // along the wall, so the order does not change the result.
            _modifiedEndPoint = _modifiedEndPoint + ((_modifiedEndPoint - _modifiedStartPoint).Normalize() * 100);
            XYZ _newLineFromStart2 = (_modifiedStartPoint - _modifiedEndPoint).Normalize();
            XYZ _newLineFromStartMinus1m = _newLineFromEnd2 * 100;
            XYZ _modifiedStartPointMinus100m = _modifiedStartPoint + ((_modifiedStartPoint - _modifiedEndPoint).Normalize() * 100);
            _modifiedStartPoint = _modifiedStartPointMinus100m;

            _modifiedEndPoint = new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, levelElevation);
            _modifiedStartPoint = new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, levelElevation);
            Line dimOutLine = LineUtils.NewLineBound(_modifiedStartPoint, _modifiedEndPoint);
            List<Face> wallFaces = new List<Face>();
            List<DimensionedElement> dimElem = new List<DimensionedElement>();

            // Grids crossing the line go in first. Modes 1 and 2 clear dimElem when the master
            // wall is hit, so there the grids survive only through the later getGridsInLine calls.
            if (getGrids == true)
            {
                getGridsInLine(dimOutLine, ref dimElem);
            }

            // Every mode branch inside acts only when oneWall is the master wall, so other walls
            // in the box only refresh dimOutLine and their own intersections. The master wall
            // needs a valid wall, at least two hits, and a first face whose element is not a
            // FamilySymbol.
            foreach (Element oneWall in wallsTakenFromBoundingBox)
            {
                if (!Hellper.IsWallValid(oneWall))
                {
                    continue;
                }
                XYZ center = null;
                if (oneWall.Location is LocationCurve)
                {
                    XYZ wallStart = CurveUtils.GetEndPoint(((oneWall).Location as LocationCurve).Curve as Line, 0);
                    center = new XYZ(wallStart.X, wallStart.Y, levelElevation);
                }
                // wallFaces is filled by reference, and each face must line up by index with its
                // intersection point, so it is emptied before each wall.
                wallFaces.Clear();
                // isXorYorZ is set false above and not changed here. Outside 3D views, dimOutLine
                // is therefore rebuilt for every wall from the extended endpoints and the
                // unextended start at level elevation, whichever way the level was found.
                if (!isXorYorZ)
                {
                    XYZ offsetStart = new XYZ(_startPoint.X, _startPoint.Y, levelElevation);
                    if (levelActiveView != null)
                    {
                        if (vType != ViewType.ThreeD)
                            dimOutLine = CreateNewLineResetNeededCoordinate(_modifiedStartPoint, _modifiedEndPoint, offsetStart);
                    }
                    else
                    {
                        if (vType != ViewType.ThreeD)
                            dimOutLine = CreateNewLineResetNeededCoordinate(_modifiedStartPoint, _modifiedEndPoint, offsetStart);
                    }
                }

                // Points and faces come back as parallel lists; every later index into wallFaces
                // assumes the same position in intersectPoints.
                List<XYZ> intersectPoints = IntersectionUtils.FindIntersectionsMethod(dimOutLine, oneWall, ref wallFaces, _uiApp);

                if (oneWall.Id == oneOfMultipleWall.Id)
                {
                    List<XYZ> masterWallPoints = intersectPoints.ToList();
                    List<Face> masterWallFaces = wallFaces.ToList();
                }

                // Two hits mean the line passed into and out of the wall. With fewer hits, nothing
                // for this wall is kept.
                if (intersectPoints.Count >= 2)
                { 
                    if (oneWall is Wall)
                    { 
                        if (wallFaces.Count != 0)
                        {
                            // Only the first face is checked. When its reference resolves to a
                            // FamilySymbol, the whole wall is skipped.
                            Element elementFirstFace = GetElementFromReference(wallFaces[0].Reference, _uiApp);
                            if (elementFirstFace is FamilySymbol)
                            {
                                continue;
                            }
                            DimensionedElement dimElement = new DimensionedElement(oneWall.Id, oneWall.Category.Id);
                            if (mode == 1 && oneWall.Id == oneOfMultipleWall.Id)
                            {
                                // With more than two hits, points and faces are paired, ordered by
                                // the same axis rules as the final sort, and only the first and
                                // last pairs are kept. Example: hits at X = 5, 0, 4.8 and 0.2 with
                                // sortByX keep 0 and 5. With exactly two hits, they are taken in
                                // the order returned.
                                if (intersectPoints.Count > 2)
                                {
                                    List<PointAndReference> intersectPointsAndRef = new List<PointAndReference>();
                                    for (int i = 0; i < intersectPoints.Count; i++)
                                    {
                                        PointAndReference pointRef = new PointAndReference(intersectPoints[i], wallFaces[i].Reference);
                                        intersectPointsAndRef.Add(pointRef);
                                    }
                                    if (sortByX)
                                    { 
                                        intersectPointsAndRef = intersectPointsAndRef.OrderBy(x => x.Point.X).ToList();
                                    }
                                    else
                                    {
                                        intersectPointsAndRef = intersectPointsAndRef.OrderBy(x => x.Point.Y).ToList();
                                    }
                                    // Each later OrderBy reorders the already sorted list. OrderBy
                                    // is stable, so points with equal Z keep their X or Y order.
                                    if (IsXAndYEqual(_startPoint, _endPoint) || (yIsSame && (!sortByX)) || (xIsSame && sortByX))
                                    {
                                        intersectPointsAndRef = intersectPointsAndRef.OrderBy(x => x.Point.Z).ToList();
                                    }
                                    if (IsZEqual(_startPoint, _endPoint))
                                    {
                                        if (xIsSame && sortByX)
                                        { 
                                            intersectPointsAndRef = intersectPointsAndRef.OrderBy(x => x.Point.Y).ToList();
                                        }
                                    }
                                    dimElement.AddPointAndReference(intersectPointsAndRef.First().Point, intersectPointsAndRef.First().ReferenceAPI);
                                    dimElement.AddPointAndReference(intersectPointsAndRef.Last().Point, intersectPointsAndRef.Last().ReferenceAPI);
                                    dimElem.Add(dimElement);
                                }
                                else
                                {
                                    dimElement.AddPointAndReference(intersectPoints[0], wallFaces[0].Reference);
                                    dimElement.AddPointAndReference(intersectPoints[1], wallFaces[1].Reference);
                                    dimElem.Add(dimElement);
                                }

                                // dimElementMaster takes all hits in the order
                                // FindIntersectionsMethod returned them, unsorted, and is cut to
                                // its first and last entries. That pair is what
                                // GetWallEndsOrConnectingWallsOuterFaces receives.
                                DimensionedElement dimElementMaster = null;
                                if (intersectPoints.Count != 0)
                                {
                                    dimElementMaster = new DimensionedElement(oneOfMultipleWall.Id, oneOfMultipleWall.Category.Id);
                                    for (int i = 0; i < intersectPoints.Count; i++)
                                    {
                                        dimElementMaster.AddPointAndReference(intersectPoints[i], wallFaces[i].Reference, null);
                                    }
                                    DimensionedElement dimElementFirstLast = new DimensionedElement(oneOfMultipleWall.Id, oneOfMultipleWall.Category.Id);
                                    dimElementFirstLast.AddPointAndReference(dimElementMaster.PointAndReference.First().Point, dimElementMaster.PointAndReference.First().ReferenceAPI);
                                    dimElementFirstLast.AddPointAndReference(dimElementMaster.PointAndReference.Last().Point, dimElementMaster.PointAndReference.Last().ReferenceAPI);
                                    dimElementMaster = dimElementFirstLast;
                                }

                                // The wall ends are set to level elevation so they match the
                                // flattened dimension line.
                                Line wallLocLine = (((oneOfMultipleWall).Location as LocationCurve).Curve as Line);
                                XYZ _startPoint2 = CurveUtils.GetEndPoint(wallLocLine, 0);
                                XYZ _endPoint2 = CurveUtils.GetEndPoint(wallLocLine, 1);
                                _startPoint2 = new XYZ(_startPoint2.X, _startPoint2.Y, levelElevation);
                                _endPoint2 = new XYZ(_endPoint2.X, _endPoint2.Y, levelElevation);
                                // Clearing drops what this branch added above and any grids from
                                // the start; dimElem is then refilled by
                                // GetWallEndsOrConnectingWallsOuterFaces.
                                dimElem.Clear();
                                GetWallEndsOrConnectingWallsOuterFaces(oneOfMultipleWall, outerWallsFound, dimElementMaster, ref dimElem, dimOutLine, _startPoint2, _endPoint2, masterWalls);

                                // Mode 5 puts the grids back after the wall references.
                                if (modeOver == 5)
                                { 
                                    getGridsInLine(dimOutLine, ref dimElem);
                                }
                            }

                            if (mode == 2 && oneWall.Id == oneOfMultipleWall.Id)
                            {
                                // AddReferencesCheckForSystemOpenings fills dimElementS from this
                                // wall's faces and hits. dimElementAll is the same object, while
                                // dimElementOkS copies everything except the first and last
                                // entries. Example: four references keep indices 1 and 2; two
                                // references leave it empty, and then it is not added.
                                DimensionedElement dimElementS = new DimensionedElement(oneWall.Id, oneWall.Category.Id);
                                AddReferencesCheckForSystemOpenings(wallFaces, intersectPoints, dimElementS, oneOfMultipleWall);
                                DimensionedElement dimElementAll = dimElementS;
                                DimensionedElement dimElementOkS = new DimensionedElement(oneWall.Id, oneWall.Category.Id);
                                int lastPointInterRef = dimElementS.PointAndReference.Count - 1;
                                for (int i = 0; i < dimElementS.PointAndReference.Count; i++)
                                {
                                    if (i == 0 || i == lastPointInterRef)
                                    {
                                        continue;
                                    }
                                    dimElementOkS.AddPointAndReference(dimElementS.PointAndReference[i].Point, dimElementS.PointAndReference[i].ReferenceAPI);
                                }
                                dimElementS = dimElementOkS;
                                Line wallLocLine = (((oneOfMultipleWall).Location as LocationCurve).Curve as Line);
                                XYZ _startPoint2 = CurveUtils.GetEndPoint(wallLocLine, 0);
                                XYZ _endPoint2 = CurveUtils.GetEndPoint(wallLocLine, 1);
                                _startPoint2 = new XYZ(_startPoint2.X, _startPoint2.Y, levelElevation);
                                _endPoint2 = new XYZ(_endPoint2.X, _endPoint2.Y, levelElevation);
                                // The full list goes to GetWallEndsOrConnectingWallsOuterFaces.
                                // The inner references are then added as their own entry, followed
                                // by grids if requested.
                                dimElem.Clear();
                                GetWallEndsOrConnectingWallsOuterFaces(oneOfMultipleWall, outerWallsFound, dimElementAll, ref dimElem, dimOutLine, _startPoint2, _endPoint2, masterWalls);
                                if (dimElementS.PointAndReference != null && dimElementS.PointAndReference.Count != 0)
                                { 
                                    dimElem.Add(dimElementS);
                                }
                                if (getGrids == true)
                                {
                                    getGridsInLine(dimOutLine, ref dimElem);
                                }
                            }
                        
                            if (mode == 3 && oneWall is Wall && oneWall.Id == oneOfMultipleWall.Id)
                            {
                                // Mode 3 rebuilds the wall set from walls joined to the master
                                // wall plus walls that cross it, then removes those
                                // RemoveMasterWallsJoinedWalls rejects. The later mode 3 block
                                // uses this list as well.
                                XYZ _startPointFromLocLine = CurveUtils.GetEndPoint(locationLine_Master_Wall, 0);
                                XYZ _endPointFromLocLine = CurveUtils.GetEndPoint(locationLine_Master_Wall, 1);
                                List<Wall> allWallsFound = GetAllWallsFromElementsList(wallsTakenFromBoundingBox);
                                outerWallsFound = FindWallsJoinedWithWall(master_Wall, allWallsFound);
                                FindWallsJoinedWithWall90Degr(master_Wall, allWallsFound);
                                AddIntersectingWalls(master_Wall, allWallsFound, ref outerWallsFound);
                                RemoveMasterWallsJoinedWalls(master_Wall, ref outerWallsFound);

                                XYZ _newPointOffsetedStartPoint_X = null;
                                XYZ _newPointOffsetedEndPoint_X = null;
                                bool side = true;
                                // pickedSideOrientation is a field that both insert calls read. It
                                // is set only here, so in modes 1 and 2 it keeps whatever value it
                                // already held.
                                pickedSideOrientation = CalculatePickedSideOrientationForMultipleWalls(GetLocationLineFromWall(oneWall as Wall));
                                // side records which face of the wall the offset line lies on. In
                                // 3D views it is true when the wall orientation almost equals the
                                // view direction; elsewhere it is true when the picked side
                                // matches the orientation. The location line is then shifted one
                                // unit toward that side.
                                if (vType == ViewType.ThreeD)
                                {
                                    Autodesk.Revit.DB.View activeView = _uiApp.ActiveUIDocument.Document.ActiveView;
                                    BoundingBoxXYZ cropBox = activeView.CropBox;
                                    XYZ viewNormal = activeView.ViewDirection;
                                    if (master_WallOrientation.IsAlmostEqualTo(viewNormal))
                                    {
                                        side = true;
                                        _newPointOffsetedStartPoint_X = _startPointFromLocLine + master_WallOrientation * 1;
                                        _newPointOffsetedEndPoint_X = _endPointFromLocLine + master_WallOrientation * 1;
                                    }
                                    else
                                    {
                                        side = false;
                                        _newPointOffsetedStartPoint_X = _startPointFromLocLine - master_WallOrientation * 1;
                                        _newPointOffsetedEndPoint_X = _endPointFromLocLine - master_WallOrientation * 1;
                                    }
                                }
                                else
                                {
                                    if ((pickedSideOrientation.IsAlmostEqualTo(master_WallOrientation)))
                                    {
                                        side = true;
                                    }
                                    else
                                    {
                                        side = false;
                                    }
                                    if (side)
                                    {
                                        _newPointOffsetedStartPoint_X = _startPointFromLocLine + master_WallOrientation * 1;
                                        _newPointOffsetedEndPoint_X = _endPointFromLocLine + master_WallOrientation * 1;
                                    }
                                    else
                                    {
                                        _newPointOffsetedStartPoint_X = _startPointFromLocLine - master_WallOrientation * 1;
                                        _newPointOffsetedEndPoint_X = _endPointFromLocLine - master_WallOrientation * 1;
                                    }
                                }

                                // The offset line is stretched 100 units past each end and
                                // flattened like dimOutLine. Example: wall (0,0) to (10,0),
                                // orientation (0,1,0) and side true give (0,1) to (10,1), then
                                // (-100,1) to (110,1) at level elevation.
                                XYZ NewLineAfterEnd = (_newPointOffsetedEndPoint_X - _newPointOffsetedStartPoint_X).Normalize() * 100;
                                _newPointOffsetedEndPoint_X = _newPointOffsetedEndPoint_X + ((_newPointOffsetedEndPoint_X - _newPointOffsetedStartPoint_X).Normalize() * 100);
                                XYZ NewLineBeforeStart = (_newPointOffsetedStartPoint_X - _newPointOffsetedEndPoint_X).Normalize() * 100;
                                _newPointOffsetedStartPoint_X = _newPointOffsetedStartPoint_X + ((_newPointOffsetedStartPoint_X - _newPointOffsetedEndPoint_X).Normalize() * 100);
                                _newPointOffsetedStartPoint_X = new XYZ(_newPointOffsetedStartPoint_X.X, _newPointOffsetedStartPoint_X.Y, levelElevation);
                                _newPointOffsetedEndPoint_X = new XYZ(_newPointOffsetedEndPoint_X.X, _newPointOffsetedEndPoint_X.Y, levelElevation);
                                XYZ locationLineStart = CurveUtils.GetEndPoint(locationLine, 0);
                                XYZ locationLineEnd = CurveUtils.GetEndPoint(locationLine, 1);
                                XYZ dimOutLineStart = CurveUtils.GetEndPoint(dimOutLine, 0);
                                XYZ dimOutLineEnd = CurveUtils.GetEndPoint(dimOutLine, 1);
                                Line pickedSideLine = LineUtils.NewLineBound(_newPointOffsetedStartPoint_X, _newPointOffsetedEndPoint_X);
                                // GetWallEndsIfConnectedByEndAndOtherSideSelected returns wall-end
                                // references for the chosen side, and these are appended before
                                // the crossing walls.
                                List<DimensionedElement> wallEnds = GetWallEndsIfConnectedByEndAndOtherSideSelected(master_Wall, outerWallsFound, side, pickedSideLine);
                                AppendDimensionedElementsToList(dimElem, wallEnds);
                                
                                // Each wall from the rebuilt set is tested against the offset
                                // line. intersectPoints and wallFaces are reused and emptied first
                                // so their indices stay paired.
                                foreach (Wall j1 in outerWallsFound)
                                {
                                    Line line1 = (((j1).Location as LocationCurve).Curve as Line);
                                    XYZ line1StartPoint = CurveUtils.GetEndPoint(line1, 0);
                                    XYZ line1EndPoint = CurveUtils.GetEndPoint(line1, 1);
                                    intersectPoints.Clear();
                                    wallFaces.Clear();
                                    Line modLineToCheckIfWallsIntersect = LineUtils.NewLineBound(_newPointOffsetedStartPoint_X, _newPointOffsetedEndPoint_X);             
                                    PointAndReference storeRefPoint2 = null;
                                    // With centre lines, any hit leads to one reference from
                                    // GetWallCenterLine. It is added only when the result, its
                                    // point and its reference are all set.
                                    if (getWallCenterLines == true)
                                    {
                                        intersectPoints = IntersectionUtils.FindIntersectionsMethod(modLineToCheckIfWallsIntersect, j1, ref wallFaces, _uiApp);
                                        if (intersectPoints.Count != 0)
                                        {
                                            GetWallCenterLine(j1, modLineToCheckIfWallsIntersect, ref storeRefPoint2);
                                            if (storeRefPoint2 != null)
                                            {
                                                if (storeRefPoint2.Point != null)
                                                {
                                                    if (storeRefPoint2.ReferenceAPI != null)
                                                    {
                                                        DimensionedElement wallDimInfo = new DimensionedElement(j1.Id, j1.Category.Id);
                                                        wallDimInfo.AddPointAndReference(storeRefPoint2.Point, storeRefPoint2.ReferenceAPI);
                                                        dimElem.Add(wallDimInfo);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        intersectPoints = IntersectionUtils.FindIntersectionsMethod(modLineToCheckIfWallsIntersect, j1, ref wallFaces, _uiApp);
                                        DimensionedElement wallDimInfo = new DimensionedElement(j1.Id, j1.Category.Id);
                                        // Without centre lines, only a wall crossed exactly twice
                                        // is added. Both points are moved one unit against the
                                        // offset, which puts them back in line with the master
                                        // wall's location line. Any other hit count adds nothing.
                                        if (intersectPoints.Count == 2)
                                        {
                                            if (side)
                                            {
                                                intersectPoints[0] = intersectPoints[0] - master_Wall.Orientation * 1;
                                                intersectPoints[1] = intersectPoints[1] - master_Wall.Orientation * 1;
                                            }
                                            else
                                            {
                                                intersectPoints[0] = intersectPoints[0] + master_Wall.Orientation * 1;
                                                intersectPoints[1] = intersectPoints[1] + master_Wall.Orientation * 1;
                                            }
                                            wallDimInfo.AddPointAndReference(intersectPoints[0], wallFaces[0].Reference, null);
                                            wallDimInfo.AddPointAndReference(intersectPoints[1], wallFaces[1].Reference, null);
                                            dimElem.Add(wallDimInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This sort is done before mode 3 adds the master wall. It is only used for the empty
            // check below. sortedDimElem is sorted again once dimElem is final.
            List<DimensionedElement> sortedDimElem = null;
            // Every entry must hold at least one point, because each key reads
            // PointAndReference.First(). sortByX picks X or Y as the key. Z replaces it when the
            // wall ends share X and Y, or when the flag matching the sort axis is set. Y replaces
            // both when the ends share Z and xIsSame is set with sortByX. Each rule sorts dimElem
            // afresh, so ties keep dimElem's order.
            if (sortByX)
            {
                sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.X).ToList();
            }
            else
            {
                sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.Y).ToList();
            }
            if (IsXAndYEqual(_startPoint, _endPoint) || (yIsSame && (!sortByX)) || (xIsSame && sortByX))
            {
                sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.Z).ToList();
            }
            if (IsZEqual(_startPoint, _endPoint))
            {
                if (xIsSame && sortByX)
                {
                    sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.Y).ToList();
                }
            }

            // Mode 3 adds the master wall's overall thickness as its first and last faces, and
            // AddWallEndsOrConnectingWallsOuterFaces works with it against the connected walls.
            if (mode == 3)
            {
                // As in mode 1, only the first and last hits on the master wall are kept, giving
                // its overall thickness.
                List<XYZ> firstInterPoints = IntersectionUtils.FindIntersectionsMethod(dimOutLine, oneOfMultipleWall, ref wallFaces, _uiApp);
                DimensionedElement dimElement = null;
                // When the line misses the master wall, dimElement stays null and is passed on as
                // null, but is never added to dimElem.
                if (firstInterPoints.Count != 0)
                {
                    dimElement = new DimensionedElement(oneOfMultipleWall.Id, oneOfMultipleWall.Category.Id);
                    for (int i = 0; i < firstInterPoints.Count; i++)
                    {
                        dimElement.AddPointAndReference(firstInterPoints[i], wallFaces[i].Reference, null);
                    }
                    DimensionedElement mySecondDimElement = new DimensionedElement(oneOfMultipleWall.Id, oneOfMultipleWall.Category.Id);
                    mySecondDimElement.AddPointAndReference(dimElement.PointAndReference.First().Point, dimElement.PointAndReference.First().ReferenceAPI);
                    mySecondDimElement.AddPointAndReference(dimElement.PointAndReference.Last().Point, dimElement.PointAndReference.Last().ReferenceAPI);
                    dimElement = mySecondDimElement;
                }

                Line locLineW = ((oneOfMultipleWall).Location as LocationCurve).Curve as Line;
                XYZ _startPointX = CurveUtils.GetEndPoint(locLineW, 0);
                XYZ _endPointX = CurveUtils.GetEndPoint(locLineW, 1);
                _startPointX = new XYZ(_startPointX.X, _startPointX.Y, levelElevation);
                _endPointX = new XYZ(_endPointX.X, _endPointX.Y, levelElevation);
                // Unlike GetWallEndsOrConnectingWallsOuterFaces, this call takes the start point
                // before dimElem, takes the end point after dimOutLine, and adds to dimElem
                // without a ref.
                AddWallEndsOrConnectingWallsOuterFaces(oneOfMultipleWall, outerWallsFound, dimElement, _startPointX, dimElem, dimOutLine, _endPointX, masterWalls);
                // sortedDimElem is still the earlier snapshot. This fallback fires only when the
                // loop produced nothing, the box held this wall alone and fewer than two entries
                // came back; then the master wall's overall faces are added by themselves.
                if (sortedDimElem.Count == 0)
                { 
                    if (wallsTakenFromBoundingBox.Count == 1 && dimElem.Count < 2 && dimElement != null)
                    {
                        dimElem.Add(dimElement);
                    }
                }
            }

            // For mode 4, the master wall's references other than the first and last are added as
            // one extra entry. Example: four hits keep the middle two; two or fewer leave the
            // entry empty, and the count check leaves it out.
            if (mode == 3 && modeOver == 4)
            {
                List<XYZ> firstInterPoints = IntersectionUtils.FindIntersectionsMethod(dimOutLine, oneOfMultipleWall, ref wallFaces, _uiApp);
                DimensionedElement dimElement = null;

                int numberOfDimPoints = firstInterPoints.Count;
                dimElement = new DimensionedElement(oneOfMultipleWall.Id, oneOfMultipleWall.Category.Id);
                for (int i = 0; i < firstInterPoints.Count; i++)
                {
                    dimElement.AddPointAndReference(firstInterPoints[i], wallFaces[i].Reference, null);
                }
                DimensionedElement mySecondDimElement = new DimensionedElement(dimElement.ElementId, dimElement.CategoryId);
                int lastPointInterRef = dimElement.PointAndReference.Count - 1;
                for (int i = 0; i < dimElement.PointAndReference.Count; i++)
                {
                    if (i == 0 || i == lastPointInterRef)
                    {
                        continue;
                    }
                    mySecondDimElement.AddPointAndReference(dimElement.PointAndReference[i].Point, dimElement.PointAndReference[i].ReferenceAPI);
                }
                dimElement = mySecondDimElement;
                if (dimElement.PointAndReference != null && dimElement.PointAndReference.Count != 0)
                { 
                    dimElem.Add(dimElement);
                }
            }

            // This is the final ordering of the complete list, using the same rules; it is what
            // gets inserted and returned.
            if (sortByX)
            {
                sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.X).ToList();
            }
            else
            {
                sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.Y).ToList();
            }
            if (IsXAndYEqual(_startPoint, _endPoint) || (yIsSame && (!sortByX)) || (xIsSame && sortByX))
            {
                sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.Z).ToList();
            }
            if (IsZEqual(_startPoint, _endPoint))
            {
                if (xIsSame && sortByX)
                {
                    sortedDimElem = dimElem.OrderBy(x => x.PointAndReference.First().Point.Y).ToList();
                }
            }

            // The separate-lines path rebuilds dimElem as the end and connecting-wall references.
            // The inner references go in dimElementK and are passed separately. Both are inserted
            // alongside sortedDimElem.
            if (separateDimensionLines)
            {
                // The wall ends are flattened to level elevation for
                // GetWallEndsOrConnectingWallsOuterFaces, as in modes 1 and 2.
                Line locLine = ((oneOfMultipleWall).Location as LocationCurve).Curve as Line;
                XYZ _startPoint1 = CurveUtils.GetEndPoint(locLine, 0);
                XYZ _endPoint1 = CurveUtils.GetEndPoint(locLine, 1);
                _startPoint1 = new XYZ(_startPoint1.X, _startPoint1.Y, levelElevation);
                _endPoint1 = new XYZ(_endPoint1.X, _endPoint1.Y, levelElevation);
                // dimElem is cleared after sortedDimElem has been taken, so the returned list still holds
                // the combined references.
                dimElem.Clear();
                // dimElementK first holds every hit on the master wall, and
                // GetWallEndsOrConnectingWallsOuterFaces uses it to refill dimElem. Afterwards it
                // is cut down to the inner references, as in mode 4.
                List<XYZ> intersectionsPoints = IntersectionUtils.FindIntersectionsMethod(dimOutLine, oneOfMultipleWall, ref wallFaces, _uiApp);
                DimensionedElement dimElementK = null;
                dimElementK = new DimensionedElement(oneOfMultipleWall.Id, oneOfMultipleWall.Category.Id);
                for (int i = 0; i < intersectionsPoints.Count; i++)
                {
                    dimElementK.AddPointAndReference(intersectionsPoints[i], wallFaces[i].Reference, null);
                }
                GetWallEndsOrConnectingWallsOuterFaces(oneOfMultipleWall, outerWallsFound, dimElementK, ref dimElem, dimOutLine, _startPoint1, _endPoint1, masterWalls);
                DimensionedElement mySecondDimElementK = new DimensionedElement(dimElementK.ElementId, dimElementK.CategoryId);

                int lastPointInterRef = dimElementK.PointAndReference.Count - 1;
                for (int i = 0; i < dimElementK.PointAndReference.Count; i++)
                {
                    if (i == 0 || i == lastPointInterRef)
                    {
                        continue;
                    }
                    mySecondDimElementK.AddPointAndReference(dimElementK.PointAndReference[i].Point, dimElementK.PointAndReference[i].ReferenceAPI);
                }
                dimElementK = mySecondDimElementK;

                // The separated insert receives the sorted list, the end and connecting references
                // in dimElem, and the inner references in dimElementK. removeGridDuplicates is
                // passed only to the single-line insert.
                InsertDimensionAsOneLineForWallElementsSeparated(sortedDimElem, pickedSideOrientation, orientation, oneOfMultipleWall, dimElem, dimElementK, true);
            }
            else
            {
                InsertDimensionAsOneLineForWallElements(sortedDimElem, pickedSideOrientation, orientation, oneOfMultipleWall, removeGridDuplicates, true);
            }

            // The commit comes after the insert, so the created dimension and every earlier change
            // in this method are saved together.
            tr.Commit();

            // The caller gets the same sorted list that was handed to the insert call.
            return sortedDimElem;
        }
    }
}

/*
 * Finds the dimension references at the two outer ends of a chain of walls for the smart dimension
 * form. GetFirstAndLastWallEnds takes the first and last points already in the caller's list. For
 * each point it decides which endpoint of the first or last wall lies nearest, and hands that
 * endpoint to GetWallEndsOrJoinedWallRef. That method runs a probe line along the wall's axis at
 * the measuring height and intersects it with the wall's faces. When another wall is joined at
 * that end, it also intersects the probe with that wall's faces, then returns the face references
 * it picked. Both methods share sortedOneList by reference, and every picked element is appended
 * to it as well as returned, so the caller's list grows during the call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using IxneVio.Geometry;
using Autodesk.Revit.UI.Selection;
using IxneVio.ElementUtils;
using IxneVio.ElementExtentions;

using RevitTransaction = Autodesk.Revit.DB.Transaction;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns up to two lists, one for the chain's start and one for its end, each as returned
        /// by GetWallEndsOrJoinedWallRef. For each chain point, the wall whose nearer endpoint lies
        /// closer wins. Example: start point (0,0), first wall (1,0)-(10,0), last wall
        /// (20,0)-(30,0). The first wall's nearest end is 1 away and the last wall's nearest end is
        /// 20 away, so the first wall's (1,0) end is used.
        /// </summary>
        private List<List<DimensionedElement>> GetFirstAndLastWallEnds(Wall first, Wall last, ref List<DimensionedElement> sortedOneList)
        {
            List<List<DimensionedElement>> elements = new List<List<DimensionedElement>>();

            // Needs at least two elements; otherwise the empty outer list is returned and
            // sortedOneList is left untouched.
            if (sortedOneList.Count > 1)
            {
                Curve firstWallStraightLocationLine = GetLocationLineFromWall(first);

                XYZ firstWallStart = firstWallStraightLocationLine.GetEndPoint(0);
                XYZ firstWallEnd = firstWallStraightLocationLine.GetEndPoint(1);

                Curve lastWallStraightLocationLine = GetLocationLineFromWall(last);

                XYZ lastWallStart = lastWallStraightLocationLine.GetEndPoint(0);
                XYZ lastWallEnd = lastWallStraightLocationLine.GetEndPoint(1);

                // Both points are read before any call below appends to sortedOneList, so the
                // appended ends cannot shift them.
                XYZ startPont = sortedOneList.First().PointAndReference.First().Point;
                XYZ endPont = sortedOneList.Last().PointAndReference.Last().Point;

                // Each endpoint is keyed by its distance to the point and ordered ascending, so
                // First() below yields the nearer endpoint with that distance as its key.
                var sortedDictStartFirstWallStart = (from entry in new Dictionary<double, XYZ>() { { startPont.DistanceTo(firstWallStart), firstWallStart },
                                                                                                    { startPont.DistanceTo(firstWallEnd), firstWallEnd } }
                                                     orderby entry.Key ascending
                                                     select entry);

                Dictionary<double, XYZ> sortedDictStartFirstWall = sortedDictStartFirstWallStart.ToDictionary(pair => pair.Key, pair => pair.Value);

                var firstPointKey = sortedDictStartFirstWall.First();

                // firstPointKey is a KeyValuePair value, so clearing the dictionary and reusing it
                // for the last wall's endpoints does not change it.
                sortedDictStartFirstWall.Clear();
                sortedDictStartFirstWall.Add(startPont.DistanceTo(lastWallStart), lastWallStart);
                sortedDictStartFirstWall.Add(startPont.DistanceTo(lastWallEnd), lastWallEnd);

                var sortedDictStartSecondWallStart = (from entry in sortedDictStartFirstWall
                                                      orderby entry.Key ascending
                                                      select entry);

                Dictionary<double, XYZ> sortedDictStartSecondWall = sortedDictStartSecondWallStart.ToDictionary(pair => pair.Key, pair => pair.Value);

                var secondPointKey = sortedDictStartSecondWall.First();

                sortedDictStartSecondWall.Clear();

                // The same pair of lookups runs for the chain's end point, first against the first
                // wall's endpoints here and then against the last wall's below.
                sortedDictStartSecondWall.Add(endPont.DistanceTo(firstWallStart), firstWallStart);
                sortedDictStartSecondWall.Add(endPont.DistanceTo(firstWallEnd), firstWallEnd);


                var sortedDictEndFirstWallStart = (from entry in sortedDictStartSecondWall
                                                   orderby entry.Key ascending
                                                   select entry);

                Dictionary<double, XYZ> sortedDictEndFirstWall = sortedDictEndFirstWallStart.ToDictionary(pair => pair.Key, pair => pair.Value);

                var thirdPointKey = sortedDictEndFirstWall.First();

                sortedDictEndFirstWall.Clear();
                sortedDictEndFirstWall.Add(endPont.DistanceTo(lastWallStart), lastWallStart);
                sortedDictEndFirstWall.Add(endPont.DistanceTo(lastWallEnd), lastWallEnd);

                var sortedDictEndSecondWallStart = (from entry in sortedDictEndFirstWall
                                                    orderby entry.Key ascending
                                                    select entry);

                Dictionary<double, XYZ> sortedDictEndSecondWall = sortedDictEndSecondWallStart.ToDictionary(pair => pair.Key, pair => pair.Value);

                var fourthPointKey = sortedDictEndSecondWall.First();

                // The start goes to whichever wall has an endpoint closer to startPont; on equal
                // distances the else branch uses the last wall.
                if(firstPointKey.Key < secondPointKey.Key)
                {
                    elements.Add(GetWallEndsOrJoinedWallRef(first, firstPointKey.Value, ref sortedOneList));
                }
                else
                {
                    elements.Add(GetWallEndsOrJoinedWallRef(last, secondPointKey.Value, ref sortedOneList));
                }

                // End point (31,0) in the same example: the first wall's nearer end (10,0) is 21
                // away and the last wall's nearer end (30,0) is 1 away, so the last wall's (30,0)
                // end is used.
                if (thirdPointKey.Key < fourthPointKey.Key)
                {
                    elements.Add(GetWallEndsOrJoinedWallRef(first, thirdPointKey.Value, ref sortedOneList));
                }
                else
                {
                    elements.Add(GetWallEndsOrJoinedWallRef(last, fourthPointKey.Value, ref sortedOneList));
                }

            }

            // When the guard passed this holds two lists, and either may be empty when its
            // endpoint could not be matched or probed.
            return elements;
        }

        /// <summary>
        /// Returns the outer face reference at neededEndpoint. It uses the faces of a wall joined
        /// at that end when both of them are found, and otherwise the wall's own nearer face. Each
        /// returned element is also appended to sortedOneList. The list stays empty when
        /// neededEndpoint matches neither end of the location line at the level height, or when
        /// the probe along the wall misses it.
        /// </summary>
        private List<DimensionedElement> GetWallEndsOrJoinedWallRef(Wall first, XYZ neededEndpoint, ref List<DimensionedElement> sortedOneList)
        {
            // These endpoints only shape the probe line; the end match further down uses the
            // wall's LocationCurve instead.
            Curve firstWallStraightLocationLine = GetLocationLineFromWall(first);

            XYZ firstWallStart = firstWallStraightLocationLine.GetEndPoint(0);
            XYZ firstWallEnd = firstWallStraightLocationLine.GetEndPoint(1);

            // targetWall and first refer to the same wall throughout; targetWall is the one probed
            // and whose ids go into the results.
            Wall targetWall = first;
            Wall actualCurrentWall = first;
            List<DimensionedElement> newElements = new List<DimensionedElement>();
            List<Face> faces = new List<Face>();



            // The measuring height comes from the active view's level; views without one fall back
            // to the wall's own level below.
            Level targetWallLevel = _uiApp.ActiveUIDocument.Document.ActiveView.GenLevel;



            List<Wall> allJoinedWalls = new List<Wall>();

            // The height is the value from CollectLevelParamsFromXML plus the level's elevation.
            // Example: a level at 10 and a value of 3 place all points at Z = 13.
            double topLevelElevation = CollectLevelParamsFromXML(targetWallLevel);

            if (targetWallLevel != null)
            {
                topLevelElevation = topLevelElevation + targetWallLevel.ProjectElevation;
            }

            ViewType viewType = _uiApp.ActiveUIDocument.Document.ActiveView.ViewType;
            var infoWall = new ElementInfoCS(targetWall);

            // When the view has no generated level, the same height rule is repeated with the
            // level LevelUtils.GetLevel finds for the wall.
            if (targetWallLevel == null)
            {
                targetWallLevel = LevelUtils.GetLevel(targetWall, false);
                topLevelElevation = CollectLevelParamsFromXML(targetWallLevel);

                if (targetWallLevel != null)
                {
                    topLevelElevation = topLevelElevation + targetWallLevel.ProjectElevation;
                }
            }

            // Flattening both ends to the measuring height sets the Z at which the probe crosses
            // the wall. A wall whose solid does not reach that height gives no hits.
            firstWallStart = new XYZ(firstWallStart.X, firstWallStart.Y, topLevelElevation);
            firstWallEnd = new XYZ(firstWallEnd.X, firstWallEnd.Y, topLevelElevation);
            


            // Extends the axis by 100 internal units past each end, so the probe runs through the
            // wall's end faces and into walls joined at those ends. Example: a wall from (0,0) to
            // (10,0) gives a probe from (-100,0) to (110,0).
            XYZ firstWallPoint = firstWallEnd + (firstWallEnd - firstWallStart).Normalize() * 100;
            firstWallStraightLocationLine = LineUtils.NewLineBound(firstWallStart + (firstWallStart - firstWallEnd).Normalize() * 100, firstWallPoint);


            // faces is filled in step with the returned points, so faces[n] is the face hit at
            // intersections[n]; the loop below relies on that pairing.
            List<XYZ> intersections = IntersectionUtils.FindIntersectionsMethod(firstWallStraightLocationLine, targetWall, ref faces, _uiApp);

            DimensionedElement element = null;

            if (intersections.Count != 0)
            {
                element = new DimensionedElement(targetWall.Id, targetWall.Category.Id);

                for (int n = 0; n < intersections.Count; n++)
                {
                    element.AddPointAndReference(intersections[n], faces[n].Reference, null);
                }

                // Only the first and last hits are kept, which are the two outer faces along the
                // probe. element therefore holds exactly two points.
                DimensionedElement forReturn = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                // With a single hit, First and Last are the same point, so both entries repeat it.
                forReturn.AddPointAndReference(element.PointAndReference.First().Point, element.PointAndReference.First().ReferenceAPI);
                forReturn.AddPointAndReference(element.PointAndReference.Last().Point, element.PointAndReference.Last().ReferenceAPI);

                element = forReturn;
            }

            // A probe that misses the wall (a wall lower than the measuring height) gives no end.
            if (element == null)
            {
                return newElements;
            }





            // The end match uses the LocationCurve as a Line, flattened to the same height as
            // neededEndpoint, so that only X and Y decide the match.
            Line locationLine = ((targetWall.Location as LocationCurve).Curve as Line);

            XYZ wallStart = locationLine.GetEndPoint(0);
            XYZ wallEnd = locationLine.GetEndPoint(1);


            wallStart = new XYZ(wallStart.X, wallStart.Y, topLevelElevation);
            wallEnd = new XYZ(wallEnd.X, wallEnd.Y, topLevelElevation);






            // neededEndpoint is flattened too. IsAlmostEqualTo then compares it within Revit's
            // tolerance to each wall end, and a point matching neither end leaves newElements
            // empty.
            neededEndpoint = new XYZ(neededEndpoint.X, neededEndpoint.Y, topLevelElevation);



            if (neededEndpoint.IsAlmostEqualTo(wallStart))
            {
                //get fitting end
                allJoinedWalls = GetJoinedAt0EndWalls(first);

                // Joined walls at the start (end 0) are filtered by RemoveMasterWallsJoinedWalls
                // before a connecting wall is chosen. If none remain, this wall's own face is
                // used.
                RemoveMasterWallsJoinedWalls(first, ref allJoinedWalls);

                if (allJoinedWalls.Count > 0)
                {
                    // ConnectingByEndsList0Wall may return null. In that case fitInters stays
                    // empty and the fallback branch runs.
                    Wall joinedwall = ConnectingByEndsList0Wall(targetWall, allJoinedWalls);
                    List<Face> JoinedWallfaces = new List<Face>();
                    List<XYZ> fitInters = new List<XYZ>();

                    if (joinedwall != null)
                    {
                        fitInters = IntersectionUtils.FindIntersectionsMethod(firstWallStraightLocationLine, joinedwall, ref JoinedWallfaces, _uiApp);

                    }

                    // A joined wall counts only when the probe crosses at least two of its faces.
                    // With fewer hits the code falls back to this wall's own face.
                    if (fitInters.Count > 1)
                    {
                        // Each of the joined wall's first two hits is kept only when it coincides
                        // with neither outer face of this wall, so a shared face is not added
                        // twice. This branch can add zero, one or two elements.
                        if (!element.PointAndReference.First().Point.IsAlmostEqualTo(fitInters[0])
                                        && !element.PointAndReference.Last().Point.IsAlmostEqualTo(fitInters[0]))
                        {
                            DimensionedElement element1 = new DimensionedElement(joinedwall.Id, joinedwall.Category.Id);
                            element1.AddPointAndReference(fitInters[0], JoinedWallfaces[0].Reference);
                            newElements.Add(element1);
                            sortedOneList.Add(element1);
                        }

                        if (!element.PointAndReference.First().Point.IsAlmostEqualTo(fitInters[1])
                                        && !element.PointAndReference.Last().Point.IsAlmostEqualTo(fitInters[1]))
                        {
                            DimensionedElement element2 = new DimensionedElement(joinedwall.Id, joinedwall.Category.Id);
                            element2.AddPointAndReference(fitInters[1], JoinedWallfaces[1].Reference);
                            newElements.Add(element2);
                            sortedOneList.Add(element2);
                        }
                    }
                    else
                    {
                        // Fallback for the start: of this wall's two outer hits, the one nearer
                        // wallStart is its start face. Example: wall (0,0)-(10,0) with hits at x=0
                        // and x=10 gives distances 0 and 10, so the x=0 face is kept.
                        double firstPoint = wallStart.DistanceTo(element.PointAndReference.First().Point);
                        double lastPoint = wallStart.DistanceTo(element.PointAndReference.Last().Point);

                        if (firstPoint < lastPoint)
                        {
                            DimensionedElement element1 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                            element1.AddPointAndReference(element.PointAndReference.First().Point, element.PointAndReference.First().ReferenceAPI);
                            newElements.Add(element1);
                            sortedOneList.Add(element1);
                        }
                        else
                        {
                            DimensionedElement element2 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                            element2.AddPointAndReference(element.PointAndReference.Last().Point, element.PointAndReference.Last().ReferenceAPI);
                            newElements.Add(element2);
                            sortedOneList.Add(element2);
                        }
                    }

                }
                else
                {
                    // No joined wall remains at the start, so the same nearer-to-wallStart rule
                    // picks this wall's start face.
                    double firstPoint = wallStart.DistanceTo(element.PointAndReference.First().Point);
                    double lastPoint = wallStart.DistanceTo(element.PointAndReference.Last().Point);

                    if (firstPoint < lastPoint)
                    {
                        DimensionedElement element1 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                        element1.AddPointAndReference(element.PointAndReference.First().Point, element.PointAndReference.First().ReferenceAPI);
                        newElements.Add(element1);
                        sortedOneList.Add(element1);
                    }
                    else
                    {
                        DimensionedElement element2 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                        element2.AddPointAndReference(element.PointAndReference.Last().Point, element.PointAndReference.Last().ReferenceAPI);
                        newElements.Add(element2);
                        sortedOneList.Add(element2);
                    }
                }

            }
            else if (neededEndpoint.IsAlmostEqualTo(wallEnd))
            {
                //get fitting end
                allJoinedWalls = GetJoinedAt1EndWalls(first);

                // For end 1 the same filter and joined-wall probe are applied to the walls
                // GetJoinedAt1EndWalls returns, choosing one with ConnectingByEndsList1Wall.
                RemoveMasterWallsJoinedWalls(first, ref allJoinedWalls);

                if (allJoinedWalls.Count > 0)
                {
                    Wall joinedwall = ConnectingByEndsList1Wall(targetWall, allJoinedWalls);
                    List<Face> JoinedWallfaces = new List<Face>();
                    List<XYZ> fitInters = new List<XYZ>();

                    if (joinedwall != null)
                    {
                        fitInters = IntersectionUtils.FindIntersectionsMethod(firstWallStraightLocationLine, joinedwall, ref JoinedWallfaces, _uiApp);

                    }

                    if (fitInters.Count > 1)
                    {

                        // Same duplicate check as at the start: a joined-wall hit that lies on
                        // either outer face of this wall is skipped.
                        if (!element.PointAndReference.First().Point.IsAlmostEqualTo(fitInters[0])
                                        && !element.PointAndReference.Last().Point.IsAlmostEqualTo(fitInters[0]))
                        {
                            DimensionedElement element1 = new DimensionedElement(joinedwall.Id, joinedwall.Category.Id);
                            element1.AddPointAndReference(fitInters[0], JoinedWallfaces[0].Reference);
                            newElements.Add(element1);
                            sortedOneList.Add(element1);
                        }

                        if (!element.PointAndReference.First().Point.IsAlmostEqualTo(fitInters[1])
                                        && !element.PointAndReference.Last().Point.IsAlmostEqualTo(fitInters[1]))
                        {
                            DimensionedElement element2 = new DimensionedElement(joinedwall.Id, joinedwall.Category.Id);
                            element2.AddPointAndReference(fitInters[1], JoinedWallfaces[1].Reference);
                            newElements.Add(element2);
                            sortedOneList.Add(element2);
                        }
                    }
                    else
                    {
                        // The fallback at end 1 still measures from wallStart but keeps the hit
                        // farther from it. In the same example, distances 0 and 10 keep the x=10
                        // face.
                        double firstPoint = wallStart.DistanceTo(element.PointAndReference.First().Point);
                        double lastPoint = wallStart.DistanceTo(element.PointAndReference.Last().Point);

                        if (firstPoint < lastPoint)
                        {
                            DimensionedElement element1 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                            element1.AddPointAndReference(element.PointAndReference.Last().Point, element.PointAndReference.Last().ReferenceAPI);
                            newElements.Add(element1);
                            sortedOneList.Add(element1);
                        }
                        else
                        {
                            DimensionedElement element2 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                            element2.AddPointAndReference(element.PointAndReference.First().Point, element.PointAndReference.First().ReferenceAPI);
                            newElements.Add(element2);
                            sortedOneList.Add(element2);
                        }
                    }

                }
                else
                {
                    // Without joined walls at end 1, the hit farther from wallStart is likewise
                    // kept as this wall's end face.
                    double firstPoint = wallStart.DistanceTo(element.PointAndReference.First().Point);
                    double lastPoint = wallStart.DistanceTo(element.PointAndReference.Last().Point);

                    if (firstPoint < lastPoint)
                    {
                        DimensionedElement element1 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                        element1.AddPointAndReference(element.PointAndReference.Last().Point, element.PointAndReference.Last().ReferenceAPI);
                        newElements.Add(element1);
                        sortedOneList.Add(element1);
                    }
                    else
                    {
                        DimensionedElement element2 = new DimensionedElement(targetWall.Id, targetWall.Category.Id);
                        element2.AddPointAndReference(element.PointAndReference.First().Point, element.PointAndReference.First().ReferenceAPI);
                        newElements.Add(element2);
                        sortedOneList.Add(element2);
                    }
                }
            }

            // Holds zero, one or two elements; two are possible only when a joined wall was
            // probed, and each fallback path adds exactly one.
            return newElements;
        }
    }
}

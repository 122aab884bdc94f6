/*
 * Creates three parallel dimension strings across a run of walls in the active view, after first
 * checking that the wall-dimensioning settings file deserializes. Wall center-line references go
 * on the picked line. End or joined-wall references go on two lines stepped out toward
 * pickedSideOrientation, and only the nearer of these also carries the grid-line wall ends. The
 * line's position comes from pickedDimensionPoint, or from the midpoint of lastMasterWall when
 * nothing was picked. The step size is read from a temporary dimension's type. The code reads
 * multipleWallList, lastMasterWall and _uiApp, and writes pickedDimensionPoint and
 * pickedSideOrientation when no point exists yet.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System;
using IxneVio.Geometry;
using IxneVio.ElementUtils;
using Autodesk.Revit.Creation;
using System.Data.Common;
using IxneVio.Revit.UnitUtilities;
using IxneVio.Utilities;
using Grid = Autodesk.Revit.DB.Grid;
using Form = System.Windows.Forms.Form;
using View = Autodesk.Revit.DB.View;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : Form
    {
        private void InsertDimenisonForMultipleWallsSeparatedMultiLinesFromXML(List<DimensionedElement> sortedDimensionElements, List<DimensionedElement> wallEndsForGridLine)
        {
            // If the settings file yields null, the method returns before touching the document,
            // so no transaction is opened.
            if (AppDomainUtils.ApplicationData.DeserializeXml(typeof(List<DimensionLineSettings>), "PreselectedWallsDimensioningSettings.Xml", true) == null)
            {
                return;
            }
            ReferenceArray wallsCenterLinesReference = CollectWallReferencesFromReferenceList(sortedDimensionElements);
            // Each of these calls rebuilds its result from sortedDimensionElements rather than
            // from the previous line's array, so FilterOnlyWalls receives the output of
            // RemoveCenterLineReferencesDuplicates.
            wallsCenterLinesReference = RemoveWallNotCenterLinesOutsideReferenceDuplicates(sortedDimensionElements);
            wallsCenterLinesReference = RemoveCenterLineReferencesDuplicates(sortedDimensionElements);
            wallsCenterLinesReference = FilterOnlyWalls(wallsCenterLinesReference);
            ReferenceArray wallsFaces1 = new ReferenceArray();
            List<DimensionedElement> wallsFacesSortedList1 = new List<DimensionedElement>();
            List<DimensionedElement> wallsFacesSortedList2 = new List<DimensionedElement>();
            ReferenceArray wallsFaces2 = new ReferenceArray();
            // First() throws on an empty multipleWallList, so at least one wall is required.
            Wall firstWall = multipleWallList.First();
            Wall lastWall = null;
            // lastWall stays null for a single wall, which selects the single-wall branch below.
            if (multipleWallList.Count > 1)
            {
                lastWall = multipleWallList.Last();
            }           
            if (lastWall != null)
            {
                // sortedDimensionElements is passed by ref, so the helper may replace the caller's
                // list. Each returned group is flattened, and every end goes into both face lists.
                foreach (var item in GetFirstAndLastWallEnds(firstWall, lastWall, ref sortedDimensionElements))
                {
                    foreach (var wallEnd in item)
                    {
                        wallsFacesSortedList1.Add(wallEnd);
                        wallsFacesSortedList2.Add(wallEnd);
                    }
                }
            }
            else
            {
                // A null result adds nothing here, leaving both lists with only what follows.
                List<DimensionedElement> wallEndsOrJoindWalls = GetWallEndsOrJoinedWallBothRef(firstWall);
                if (wallEndsOrJoindWalls != null)
                {
                    foreach (var wallEnd in wallEndsOrJoindWalls)
                    {
                        wallsFacesSortedList1.Add(wallEnd);
                        wallsFacesSortedList2.Add(wallEnd);
                    }                    
                }
            }      
            
            // Grid-line wall ends go only into the first list, so ln2 includes them and ln3 does
            // not.
            foreach (var wallEnd in wallEndsForGridLine)
            {
                wallsFacesSortedList1.Add(wallEnd);
            }

            wallsFaces1 = CollectAllReferencesFromDimensionListNoFilter(wallsFacesSortedList1);
            wallsFaces2 = CollectAllReferencesFromDimensionListNoFilter(wallsFacesSortedList2);

            // This cast chain assumes lastMasterWall has a LocationCurve whose curve is a straight
            // Line.
            Line masterWallCenterLineCoordinate = (lastMasterWall.Location as LocationCurve).Curve as Line;
            XYZ masterStartPoint = masterWallCenterLineCoordinate.GetEndPoint(0);
            XYZ masterEndPoint = masterWallCenterLineCoordinate.GetEndPoint(1);
            View currentView = _uiApp.ActiveUIDocument.Document.ActiveView;
            
            Line pickedDimensionLineCoordinate = null;
            if (pickedDimensionPoint != null)
            {
                pickedDimensionLineCoordinate = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
            }
            else
            {
                // With no picked point, the wall midpoint is used, e.g. ends (0,0,0) and (10,0,0)
                // give (5,0,0). A zero orientation then puts all three lines on the same place.
                pickedDimensionPoint = (masterStartPoint + masterEndPoint) / 2;
                pickedDimensionLineCoordinate = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
                pickedSideOrientation = new XYZ(0, 0, 0);
            }


            double offset = 0;
            if (pickedDimensionLineCoordinate != null)
            {
                // A throwaway dimension is created on the picked line only to read its type's
                // tick/arrow offset, then deleted in the same transaction. If anything throws, the
                // offset stays 0 and all three dimension lines fall on the same line.
                Transaction t1 = new Transaction(_uiApp.ActiveUIDocument.Document, "dim");
                try
                {
                    t1.Start();
                    Dimension dim = _uiApp.ActiveUIDocument.Document.Create.NewDimension(currentView, pickedDimensionLineCoordinate, wallsCenterLinesReference);
                    if (dim != null)
                    {
                        offset = dim.DimensionType.GetParameter(BuiltInParameter.DIM_LINE_TICK_OR_ARROW_OFFSET).AsDouble();
                    }
                    DocumentUtils.DeleteElement(_uiApp.ActiveUIDocument.Document, dim);
                    t1.Commit();
                }
                catch (Exception)
                {
                    t1.RollBack();
                }
            }
            // For example, an offset of 0.01 becomes a step of 1 between successive lines.
            offset = offset * 100;
            if (pickedDimensionPoint != null)
            {
                // pickedDimensionPoint was set in the block above, so the line is rebuilt from
                // that point.
                pickedDimensionLineCoordinate = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
            }
            else
            {
                pickedDimensionPoint = (masterStartPoint + masterEndPoint) / 2;
                pickedDimensionLineCoordinate = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
                pickedSideOrientation = new XYZ(0, 0, 0);
            }


            XYZ masterStartPoint2 = pickedDimensionLineCoordinate.GetEndPoint(0);
            XYZ masterEndPoint2 = pickedDimensionLineCoordinate.GetEndPoint(1);
            // With orientation (0,1,0) and an offset of 1, ln2 sits 1 unit and ln3 sits 2 units
            // from ln1 along Y.
            XYZ newMasterStartPoint = masterStartPoint2 + pickedSideOrientation * offset;
            XYZ newEndPoint = masterEndPoint2 + pickedSideOrientation * offset;
            XYZ newMasterStartPointPlus = masterStartPoint2 + pickedSideOrientation * 2 * offset;
            XYZ newEndPointPlus = masterEndPoint2 + pickedSideOrientation * 2 * offset;

            Line ln1 = LineUtils.NewLineBound(masterStartPoint2, masterEndPoint2);
            Line ln2 = LineUtils.NewLineBound(newMasterStartPoint, newEndPoint);
            Line ln3 = LineUtils.NewLineBound(newMasterStartPointPlus, newEndPointPlus);

            Transaction t2 = new Transaction(_uiApp.ActiveUIDocument.Document, "dim");

            try
            {
                t2.Start();
                // Each string is created only if its reference array is non-empty, so a missing
                // set skips just that line.
                if (wallsCenterLinesReference.Size != 0)
                {
                    // SetConiniousLineStyle is applied to every created dimension.
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(currentView, ln1, wallsCenterLinesReference));
                }
                if (wallsFaces1.Size != 0)
                {
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(currentView, ln2, wallsFaces1));
                }

                if (wallsFaces2.Size != 0)
                {
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(currentView, ln3, wallsFaces2));
                }

                t2.Commit();
            }
            catch (Exception e)
            {
                // Any failure rolls back the whole transaction, so none of the three dimensions
                // are kept.
                t2.RollBack();
            }


        }

        /// <summary>
        /// Keeps, in their original order, only the references whose element resolves and whose
        /// category is OST_Walls. References that resolve to null are dropped.
        /// </summary>
        private ReferenceArray FilterOnlyWalls(ReferenceArray wallsReferenceArray)
        {
            ReferenceArray referenceArray = new ReferenceArray();
            foreach (Autodesk.Revit.DB.Reference reference in wallsReferenceArray)
            {
                if (GetElementFromReference(reference, _uiApp) != null && GetElementFromReference(reference, _uiApp).Category.Id.IntegerValue == (int)BuiltInCategory.OST_Walls)
                {
                    referenceArray.Append(reference);
                }
            }
            return referenceArray;
        }
    }

}

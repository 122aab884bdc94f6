using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions.Core;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm
    {
        Line GetLocationLineFromWall(Wall wall) { throw new NotImplementedException(); }
        double CollectLevelParamsFromXML(Level level) { throw new NotImplementedException(); }
        double CollectLevelParams(Level level) { throw new NotImplementedException(); }
        List<Wall> GetJoinedAt0EndWalls(Wall wall) { throw new NotImplementedException(); }
        List<Wall> GetJoinedAt1EndWalls(Wall wall) { throw new NotImplementedException(); }
        void RemoveMasterWallsJoinedWalls(Wall wall, ref List<Wall> walls) { throw new NotImplementedException(); }
        Wall ConnectingByEndsList0Wall(Wall wall, List<Wall> walls) { throw new NotImplementedException(); }
        Wall ConnectingByEndsList1Wall(Wall wall, List<Wall> walls) { throw new NotImplementedException(); }
        List<DimensionedElement> ApdorotiWallaXMLDELETE(Wall oneOfMultipleWall, Dictionary<ElementId, DimensionCreationMode> dimInfo, bool getGrids, int mode, bool getWallAllParts, bool separateDimensionLines, bool removeGridDuplicates, bool wallExteriorLine, double lineOffsetMM, bool getWallJoins, List<Wall> multipleWallsList) { throw new NotImplementedException(); }
        void AppendDimensionedElementsToList(List<DimensionedElement> target, List<DimensionedElement> source) { throw new NotImplementedException(); }
        void SortdimensionedElementList(ref List<DimensionedElement> list) { throw new NotImplementedException(); }
        List<DimensionedElement> GetWallEndsOrJoinedWallBothRef(Wall wall) { throw new NotImplementedException(); }
        List<DimensionedElement> RemoveGridDuplicatesLeaveOther(List<DimensionedElement> list) { throw new NotImplementedException(); }
        List<DimensionedElement> RemoveGridDuplicates(List<DimensionedElement> list) { throw new NotImplementedException(); }
        List<DimensionedElement> CollectGridDimensionElementsFromList(List<DimensionedElement> list) { throw new NotImplementedException(); }
        void InsertDimensionsForMultipleWallsFromXML(List<List<DimensionedElement>> dimensionedLists, bool joinGridDimensions, bool separateDimensionLines, bool removeGridDuplicates, List<List<DimensionedElement>> eachWallEnds, int mode, int index, bool wallEnds) { throw new NotImplementedException(); }
        int GetModeNumber(DimensionLineSettings settings) { throw new NotImplementedException(); }
        ReferenceArray CollectWallReferencesFromReferenceList(List<DimensionedElement> list) { throw new NotImplementedException(); }
        ReferenceArray RemoveWallNotCenterLinesOutsideReferenceDuplicates(List<DimensionedElement> list) { throw new NotImplementedException(); }
        ReferenceArray RemoveCenterLineReferencesDuplicates(List<DimensionedElement> list) { throw new NotImplementedException(); }
        ReferenceArray CollectGridReferencesFromReferenceList(List<DimensionedElement> list) { throw new NotImplementedException(); }
        ReferenceArray CollectAllReferencesFromDimensionListNoFilter(List<DimensionedElement> list) { throw new NotImplementedException(); }
        Line GetLinePerpedicularToWallCenterLine(XYZ point, Wall wall) { throw new NotImplementedException(); }
        void SetConiniousLineStyle(Dimension dimension) { throw new NotImplementedException(); }
        void GetWallThickness(Wall wall) { throw new NotImplementedException(); }
        List<Wall> GetAllWallsFromElementsList(IList<Element> elements) { throw new NotImplementedException(); }
        List<Wall> FindWallsJoinedWithWall(Wall wall, List<Wall> walls) { throw new NotImplementedException(); }
        List<Wall> FindWallsJoinedWithWall90Degr(Wall wall, List<Wall> walls) { throw new NotImplementedException(); }
        void AddIntersectingWalls(Wall wall, List<Wall> walls, ref List<Wall> found) { throw new NotImplementedException(); }
        XYZ CalculatePickedSideOrientationForMultipleWalls(Line line) { throw new NotImplementedException(); }
        XYZ XyzAbs(XYZ xyz) { throw new NotImplementedException(); }
        List<DimensionedElement> GetWallEndsIfConnectedByEndAndOtherSideSelected(Wall wall, List<Wall> walls, bool side, Line line) { throw new NotImplementedException(); }
        void AddReferencesCheckForSystemOpenings(List<Face> faces, List<XYZ> points, DimensionedElement dimElement, Wall wall) { throw new NotImplementedException(); }
        void GetWallEndsOrConnectingWallsOuterFaces(Wall wall, List<Wall> walls, DimensionedElement dimElement, ref List<DimensionedElement> dimElements, Line line, XYZ start, XYZ end, List<Wall> masterWalls) { throw new NotImplementedException(); }
        void InsertDimensionAsOneLineForWallElementsSeparated(List<DimensionedElement> list, XYZ pickedSide, XYZ orientation, Wall wall, List<DimensionedElement> ends, DimensionedElement inner, bool b) { throw new NotImplementedException(); }
        void InsertDimensionAsOneLineForWallElements(List<DimensionedElement> list, XYZ pickedSide, XYZ orientation, Wall wall, bool removeGridDuplicates, bool b) { throw new NotImplementedException(); }
    }
}

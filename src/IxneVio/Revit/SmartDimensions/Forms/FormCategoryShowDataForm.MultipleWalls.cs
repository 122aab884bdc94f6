/*
 * Turns a set of Revit walls and a dimensioning preset into dimension strings in the active view.
 * MultipleWallsDimensionigFromXML loads the preset from the XML settings file or from unsaved
 * dialog settings, optionally asks the user for a point, and orders the walls along their run. For
 * each enabled preset line it collects every wall's dimensioned elements by category and passes
 * them to InsertDimensionsForMultipleWallsFromXML. The two InsertDimenison methods place strings
 * beside lastMasterWall, spaced by the text size read from a temporary dimension. They share
 * multipleWallList, the picked point, the side orientation and static sort state, and need _uiApp.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Ac.AppApi;
using Ac.Gui;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ac.Mui;
using IxneVio.ElementUtils;
using Autodesk.Revit.Exceptions;
using IxneVio.Revit.SmartDimensions.ElementOpenings;
using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities;
using LineUtils = IxneVio.Geometry.LineUtils;
using Form = System.Windows.Forms.Form;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : Form
    {
        /// <summary>
        /// Wall whose location line positions the strings in both InsertDimenison methods. Its
        /// location curve must be a straight Line for those methods to read its end points.
        /// </summary>
        public Wall lastMasterWall = null;
        public bool joinGridDimensions;
        /// <summary>
        /// Direction along which the grid and wall-end strings are shifted from the main string,
        /// multiplied by the text-size spacing. The InsertDimenison methods set it to zero when
        /// they fall back to the wall midpoint, which puts every string on the same line.
        /// </summary>
        XYZ pickedSideOrientation;
        /// <summary>
        /// Point the strings pass through. It comes from a user pick when the preset asks for one.
        /// Otherwise the InsertDimenison methods fill it with the midpoint of lastMasterWall's
        /// line, and that value then stays for later calls on the same form.
        /// </summary>
        public XYZ pickedDimensionPoint;
        /// <summary>
        /// Static run end points. SortMultipleWallsList seeds both from the first wall's location
        /// curve only when both are still null, so values from an earlier call carry over to later
        /// calls and to other instances.
        /// </summary>
        public static XYZ _endPoint = null;
        public static XYZ _startPoint = null;
        public UIApplication _uiApp = null;
        /// <summary>
        /// Static fallback used only to initialize the default configuration when _uiApp is null.
        /// The user pick, the openings collection and the dimension insertion use _uiApp alone.
        /// </summary>
        public static UIApplication _uiAppStatic = null;
        /// <summary>
        /// Static axis choice set by SetSortByX. When true, SortMultipleWallsList orders wall end
        /// points by X; otherwise it orders them by Y.
        /// </summary>
        public static bool sortByX = false;

        /// <summary>
        /// Walls to dimension. The list must hold at least one wall before
        /// MultipleWallsDimensionigFromXML runs, because First() throws on an empty list.
        /// SortMultipleWallsList replaces it with a new, reordered list.
        /// </summary>
        public List<Wall> multipleWallList = null;
        /// <summary>
        /// Offset taken from the selectingWidth entry whose name matches the default table. When
        /// the settings file is present, its value replaces the one read from unsaved settings.
        /// </summary>
        public double _dimensionOffsetRvtUnits = 0;
        /// <summary>
        /// Whether the preset asks the user to pick the line point. It is false when no entry
        /// matches the table name.
        /// </summary>
        private bool useUserSelectedPoint;
        /// <summary>
        /// getGrids is overwritten from each preset line before it is used. separateDimensionLines
        /// is forced to false when the preset does not join grid dimensions.
        /// </summary>
        public void MultipleWallsDimensionigFromXML(Dictionary<ElementId, DimensionCreationMode> dimInfo, bool getGrids,
            int mode, bool getWallCenterLines, bool separateDimensionLines,
            bool removeGridDuplicates, DataSetSerializationInfo unsavedSettings)
        {
            double lineOffsetMM = 0;
            // Reads the preset tables from the settings file. If that read gives null, a default
            // configuration is initialized and the file is read again, preferring the instance
            // UIApplication over the static one. If neither UIApplication is set, no default is
            // created and the second read can still give null.
            DataSetSerializationInfo dataSetSerializationFile =
               (DataSetSerializationInfo)AppDomainUtils.ApplicationData.DeserializeXml(typeof(DataSetSerializationInfo),
               PreselectedWallDimensioningXML.xmlFileName, true);
            if (dataSetSerializationFile == null)
            {
                if (_uiApp != null)
                {
                    WallDimensioningConfigurationForm.InitializeDefaultConfiguration(_uiApp);
                }
                else if (_uiAppStatic != null)
                {
                    WallDimensioningConfigurationForm.InitializeDefaultConfiguration(_uiAppStatic);
                }
                dataSetSerializationFile = (DataSetSerializationInfo)AppDomainUtils.ApplicationData.DeserializeXml(typeof(DataSetSerializationInfo),
               PreselectedWallDimensioningXML.xmlFileName, true);

            }

            // The line list comes from the default table stored in the XML. It is replaced below
            // when unsaved settings win.
            List<DimensionLineSettings> savedDimensionLineSettingsList = WallDimensioningConfigurationForm.GetDimensionLineSettingsListFromDefaultTableXML();
            // Unsaved settings from the open dialog take priority over the file when they carry at
            // least one table; an empty set leaves the file's settings.
            if (unsavedSettings != null && unsavedSettings.Ds.Tables.Count != 0)
            {
                dataSetSerializationFile = unsavedSettings;
                savedDimensionLineSettingsList = GetDimensionLineSettingsListFromUnsavedTable(unsavedSettings);
                // DisplayExpression of the default table holds the line offset in millimetres. It
                // is parsed with the invariant culture, so "12.5" gives 12.5 under any locale, and
                // non-numeric text throws FormatException.
                lineOffsetMM = double.Parse(unsavedSettings.Ds.Tables[unsavedSettings.DefaultTableName].DisplayExpression, System.Globalization.CultureInfo.InvariantCulture);
                 _dimensionOffsetRvtUnits = WallDimensioningConfigurationForm.GetByNameWidth(unsavedSettings.DefaultTableName, unsavedSettings.dimensionOffsets).selectingWidth;

                useUserSelectedPoint = GetByNameUserSelectedPoint(unsavedSettings.DefaultTableName, unsavedSettings.userSelectedPoints);

            }

            // This block reads from whichever source won above, so a non-empty unsaved set
            // overwrites the values just taken from it with the same values.
            if (dataSetSerializationFile != null)
            {
                // Prefix must read "True" or "False". bool.Parse ignores case and throws
                // FormatException on any other text. Without joined grid dimensions, separate
                // lines are turned off.
                joinGridDimensions = bool.Parse(dataSetSerializationFile.Ds.Tables[dataSetSerializationFile.DefaultTableName].Prefix);
                if (!joinGridDimensions)
                {
                    separateDimensionLines = false;
                }
                _dimensionOffsetRvtUnits = WallDimensioningConfigurationForm.GetByNameWidth(dataSetSerializationFile.DefaultTableName, dataSetSerializationFile.dimensionOffsets).selectingWidth;

                lineOffsetMM = double.Parse(dataSetSerializationFile.Ds.Tables[dataSetSerializationFile.DefaultTableName].DisplayExpression, System.Globalization.CultureInfo.InvariantCulture);
                useUserSelectedPoint = GetByNameUserSelectedPoint(dataSetSerializationFile.DefaultTableName, dataSetSerializationFile.userSelectedPoints);

            }


            // Only a null line list stops the run, after a warning. An empty list passes the
            // check, and the loop then creates nothing.
            if (savedDimensionLineSettingsList == null)
            {
                string messageNoDefaultPreselectedWallSettings = Localization.GetString("messageNoDefaultPreselectedWallSettings");
                string messageBoxCaptionMessage = Localization.GetString("messageBoxCaptionMessage");
                MessageBox.Show(messageNoDefaultPreselectedWallSettings,
                                                                        messageBoxCaptionMessage,
                                                                                                MessageBoxButtons.OK,
                                                                                                MessageBoxIcon.Warning,
                                                                                                MessageBoxDefaultButton.Button1);
                return;
            }

            // With the preset's user selected point the strings go through a point the user picks.
            if (useUserSelectedPoint)
                pickedDimensionPoint = SelectionUtils.PromptUserToPickPoint(_uiApp.ActiveUIDocument, Localization.GetString("messagePickDimensionLinePoint"), Autodesk.Revit.UI.Selection.ObjectSnapTypes.None);

            #region _
            
            // masterWall is taken before sorting, so it is the first wall as passed in, not the
            // first wall in sorted order.
            masterWall = multipleWallList.First();
            SetSortByX();
            SortMultipleWallsList();

            // Counts the preset lines that have produced content so far. Each insertion call
            // receives the count from before its own line (see the example below).
            int numberOfDimensions = 0;
            foreach (DimensionLineSettings toAddDimLine in savedDimensionLineSettingsList)
            {
                // Each preset line rebuilds its lists from scratch. dimensionedWalls is cleared so
                // that its indexes line up only with this line's dimensionedLists.
                mode = GetModeNumber(toAddDimLine);
                getGrids = toAddDimLine.grids;
                List<List<DimensionedElement>> dimensionedLists = new List<List<DimensionedElement>>();
                List<List<DimensionedElement>> eachWallEnds = new List<List<DimensionedElement>>();
                dimensionedWalls.Clear();

                List<DimensionedElement> returnedDimensionedElementList = new List<DimensionedElement>();
                int multipleWallCount = multipleWallList.Count;
                if (!toAddDimLine.grids && !toAddDimLine.intersectingWalls && !toAddDimLine.openings && !toAddDimLine.walls)
                {
                    CollectWallDimensionedElements(multipleWallList[0], dimInfo,
                        getGrids: getGrids,
                        mode: 1,
                        getWallAllParts: getWallCenterLines,
                        separateDimensionLines: separateDimensionLines,
                        removeGridDuplicates: removeGridDuplicates,
                        wallExteriorLine: true,
                        lineOffsetMM: lineOffsetMM,
                                                getWallJoins: false, multipleWallsList: multipleWallList);

                }
                // A single wall gets one merged list. More walls get one list per wall. Categories
                // are appended in a fixed order: walls, openings, intersecting walls, grids,
                // collected with modes 1, 2, 3 and 5. The merged list is then sorted as a whole.
                if (multipleWallCount == 1)
                {

                    List<DimensionedElement> returnedDimensionedElementListPart = new List<DimensionedElement>();
                    if (toAddDimLine.walls)
                    {
                        returnedDimensionedElementListPart = CollectWallDimensionedElements(multipleWallList[0], dimInfo,
                        getGrids: getGrids,
                        mode: 1,
                        getWallAllParts: getWallCenterLines,
                        separateDimensionLines: separateDimensionLines,
                        removeGridDuplicates: removeGridDuplicates,
                        wallExteriorLine: true,
                        lineOffsetMM: lineOffsetMM,
                        getWallJoins: false, multipleWallsList: multipleWallList);
                        AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                    }
                    if (toAddDimLine.openings)
                    {
                        // Opening settings are read from the winning settings object. The openings
                        // call requires _uiApp to be set; the static fallback is not used for the
                        // active view.
                        bool isMeasureOpeningCenter = WallDimensioningConfigurationForm.GetMeasureOpeningCenter(dataSetSerializationFile.DefaultTableName, dataSetSerializationFile);
                        bool isMeasureOpeningSides = WallDimensioningConfigurationForm.GetMeasureOpeningSides(dataSetSerializationFile.DefaultTableName, dataSetSerializationFile);
                        List<DimensionedElement> elements = CollectWallDimensionedElements(multipleWallList[0], dimInfo,
                         getGrids: getGrids,
                         mode: 2,
                         getWallAllParts: getWallCenterLines,
                         separateDimensionLines: separateDimensionLines,
                         removeGridDuplicates: removeGridDuplicates,
                         wallExteriorLine: true,
                         lineOffsetMM: lineOffsetMM,
                       getWallJoins: true, multipleWallsList: multipleWallList);
                        // Openings in the active view are merged by
                        // SyncDimensionedElementByOpenings with the mode 2 elements. Those
                        // elements are the only ones collected with wall joins.
                        List<DimensionedElement> openings = ElementOpeningsCollector.wallsDimensionedByOpenings(multipleWallList[0], isMeasureOpeningCenter, isMeasureOpeningSides, _uiApp.ActiveUIDocument.ActiveView);
                        
                        returnedDimensionedElementListPart = ElementOpeningsCollector.SyncDimensionedElementByOpenings(elements, openings, multipleWallList[0], _uiApp.ActiveUIDocument.ActiveView);                       
                        AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                    }
                    if (toAddDimLine.intersectingWalls)
                    {
                        returnedDimensionedElementListPart = CollectWallDimensionedElements(multipleWallList[0], dimInfo,
                          getGrids: getGrids,
                          mode: 3,
                          getWallAllParts: getWallCenterLines,
                          separateDimensionLines: separateDimensionLines,
                          removeGridDuplicates: removeGridDuplicates,
                          wallExteriorLine: true,
                          lineOffsetMM: lineOffsetMM,
                         getWallJoins: false, multipleWallsList: multipleWallList);
                        AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                    }
                    if (toAddDimLine.grids)
                    {
                        returnedDimensionedElementListPart = CollectWallDimensionedElements(multipleWallList[0], dimInfo,
                          getGrids: getGrids,
                          mode: 5,
                          getWallAllParts: getWallCenterLines,
                          separateDimensionLines: separateDimensionLines,
                          removeGridDuplicates: removeGridDuplicates,
                          wallExteriorLine: true,
                          lineOffsetMM: lineOffsetMM,
                           getWallJoins: false, multipleWallsList: multipleWallList);
                        AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                    }
                    // Only a non-empty merged list is kept. The wall is recorded in
                    // dimensionedWalls at the same index.
                    if (returnedDimensionedElementList != null && returnedDimensionedElementList.Count != 0)
                    {
                        SortdimensionedElementList(ref returnedDimensionedElementList);
                        dimensionedLists.Add(returnedDimensionedElementList);
                        dimensionedWalls.Add(multipleWallList[0]);
                    }
                    // Wall ends are added for each wall even when its list is empty. eachWallEnds
                    // can therefore be longer than dimensionedLists, and its indexes follow
                    // multipleWallList rather than dimensionedWalls.
                    eachWallEnds.Add(GetWallEndsOrJoinedWallBothRef(multipleWallList[0]));
                }
                else
                {
                    for (int i = 0; i < multipleWallList.Count; i++)
                    {
                        List<DimensionedElement> returnedDimensionedElementListPart = new List<DimensionedElement>();
                        // One list object is reused for all walls and is emptied here at the start
                        // of each wall.
                        returnedDimensionedElementList.Clear();
                        if (toAddDimLine.walls)
                        {
                            returnedDimensionedElementListPart = CollectWallDimensionedElements(multipleWallList[i], dimInfo,
                                                      getGrids: getGrids,
                                                      mode: 1,
                                                      getWallAllParts: getWallCenterLines,
                                                      separateDimensionLines: separateDimensionLines,
                                                      removeGridDuplicates: removeGridDuplicates,
                                                      wallExteriorLine: true,
                                                      lineOffsetMM: lineOffsetMM,
                                                     getWallJoins: false, multipleWallsList: multipleWallList);
                            AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                        }
                        if (toAddDimLine.openings)
                        {
                            bool isMeasureOpeningCenter = WallDimensioningConfigurationForm.GetMeasureOpeningCenter(dataSetSerializationFile.DefaultTableName, dataSetSerializationFile);
                            bool isMeasureOpeningSides = WallDimensioningConfigurationForm.GetMeasureOpeningSides(dataSetSerializationFile.DefaultTableName, dataSetSerializationFile);
                            List<DimensionedElement> elements = CollectWallDimensionedElements(multipleWallList[i], dimInfo,
                          getGrids: getGrids,
                          mode: 2,
                          getWallAllParts: getWallCenterLines,
                          separateDimensionLines: separateDimensionLines,
                          removeGridDuplicates: removeGridDuplicates,
                          wallExteriorLine: true,
                          lineOffsetMM: lineOffsetMM,
                        getWallJoins: true, multipleWallsList: multipleWallList);
                            List<DimensionedElement> openings = ElementOpeningsCollector.wallsDimensionedByOpenings(multipleWallList[i], isMeasureOpeningCenter, isMeasureOpeningSides, _uiApp.ActiveUIDocument.ActiveView);
                         
                            returnedDimensionedElementListPart = ElementOpeningsCollector.SyncDimensionedElementByOpenings(elements, openings, multipleWallList[i], _uiApp.ActiveUIDocument.ActiveView);
                            AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                        }
                        if (toAddDimLine.intersectingWalls)
                        {
                            returnedDimensionedElementListPart = CollectWallDimensionedElements(multipleWallList[i], dimInfo,
                                 getGrids: getGrids,
                                 mode: 3,
                                 getWallAllParts: getWallCenterLines,
                                 separateDimensionLines: separateDimensionLines,
                                 removeGridDuplicates: removeGridDuplicates,
                                 wallExteriorLine: true,
                                 lineOffsetMM: lineOffsetMM,
                                getWallJoins: false, multipleWallsList: multipleWallList);
                            AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                        }
                        if (toAddDimLine.grids)
                        {
                            returnedDimensionedElementListPart = CollectWallDimensionedElements(multipleWallList[i], dimInfo,
                                 getGrids: getGrids,
                                 mode: 5,
                                 getWallAllParts: getWallCenterLines,
                                 separateDimensionLines: separateDimensionLines,
                                 removeGridDuplicates: removeGridDuplicates,
                                 wallExteriorLine: true,
                                 lineOffsetMM: lineOffsetMM,
                                getWallJoins: false, multipleWallsList: multipleWallList);// 5-means grid only
                            AppendDimensionedElementsToList(returnedDimensionedElementList, returnedDimensionedElementListPart);
                        }
                        if (returnedDimensionedElementList != null && returnedDimensionedElementList.Count != 0)
                        {
                            SortdimensionedElementList(ref returnedDimensionedElementList);
                            // ToList stores a snapshot because the shared list is cleared at the
                            // start of the next wall. Storing the list itself would let that Clear
                            // empty the stored entry.
                            dimensionedLists.Add(returnedDimensionedElementList.ToList());
                            dimensionedWalls.Add(multipleWallList[i]);
                        }
                        eachWallEnds.Add(GetWallEndsOrJoinedWallBothRef(multipleWallList[i]));
                    }
                }

                // The mode sent for insertion is 0 for every mix of categories except grids alone,
                // which gives 5.
                mode = 0;

                // Grids alone, with wall ends also off, selects mode 5. Duplicate grids are then
                // removed within each wall's list while other elements stay.
                if (toAddDimLine.grids && !toAddDimLine.intersectingWalls && !toAddDimLine.openings && !toAddDimLine.wallEnds && !toAddDimLine.walls)
                {
                    mode = 5;
                    List<List<DimensionedElement>> dimensionedListsList = new List<List<DimensionedElement>>();
                    foreach (var item in dimensionedLists)
                    {
                        dimensionedListsList.Add(RemoveGridDuplicatesLeaveOther(item));
                    }
                    dimensionedLists = dimensionedListsList;
                }
                // numberOfDimensions here is the count before this line, so the first line always
                // receives 0.
                InsertDimensionsForMultipleWallsFromXML(dimensionedLists, joinGridDimensions,
                    separateDimensionLines, removeGridDuplicates, eachWallEnds, mode,
                    numberOfDimensions, toAddDimLine.wallEnds);
                // Example with three preset lines: L1 finds elements, L2 finds none with wallEnds
                // off, L3 finds elements. The calls receive 0, 1 and 1, and the count ends at 2. A
                // line with wallEnds on counts even when every list is empty.
                bool hasElements = false;
                if (dimensionedLists.Count > 0)
                {
                    foreach (var item in dimensionedLists)
                    {
                        if (item.Count > 0)
                        {
                            hasElements = true;
                            break;
                        }
                    }
                    if (!hasElements && !toAddDimLine.wallEnds)
                    {
                        numberOfDimensions--;
                    }
                }
                else if (!toAddDimLine.wallEnds)
                {
                    numberOfDimensions--;
                }
                numberOfDimensions++;
            }
            #endregion
        }

        /// <summary>
        /// Searches the list in order and returns the flag of the first name match. It returns
        /// false when nothing matches or the list is empty.
        /// </summary>
        private bool GetByNameUserSelectedPoint(string p, List<BoolAndName> list)
        {
            foreach (var item in list)
            {
                if (item.name == p)
                {
                    return item.userSelectedPoint;
                }

            }
            return false;
        }

        /// <summary>
        /// Reads the unsaved default table as a grid in which each column after the first is one
        /// dimension line. Rows are fixed flags: 0 enabled, 1 walls, 2 wall ends, 3 intersecting
        /// walls, 4 openings, 5 grids. Rows past 5 are ignored. It returns null when there are no
        /// unsaved settings, which makes the caller warn and stop.
        /// </summary>
        private List<DimensionLineSettings> GetDimensionLineSettingsListFromUnsavedTable(DataSetSerializationInfo unsavedSettings)
        {
            List<DimensionLineSettings> dimLineSettingsList = new List<DimensionLineSettings>();
            System.Data.DataView defaultView = null;
            if (unsavedSettings != null)
            {
                defaultView = unsavedSettings.Ds.Tables[unsavedSettings.DefaultTableName].DefaultView;
            }
            if (defaultView == null) return null;
            System.Data.DataTable savedDataTable = defaultView.Table;
            foreach (System.Data.DataColumn col in savedDataTable.Columns)
            {
                if (savedDataTable.Columns.IndexOf(col) != 0)
                {
                    bool enabled = false;
                    DimensionLineSettings dimensionLineSetting = null;
                    foreach (System.Data.DataRow dr in savedDataTable.Rows)
                    {

                        // Row 0 must come first, because later rows are read only once it has set
                        // enabled. A disabled column leaves dimensionLineSetting null and adds
                        // nothing. For example, columns 1 and 2 with row 0 true and false give a
                        // one-entry list built from column 1. Cells are cast directly, so a
                        // non-bool value throws InvalidCastException.
                        if (savedDataTable.Rows.IndexOf(dr) == 0)
                        {
                            enabled = (bool)dr[col];
                            if (enabled)
                            {
                                dimensionLineSetting = new DimensionLineSettings();
                            }
                        }
                        else if (enabled)
                        {
                            if (savedDataTable.Rows.IndexOf(dr) == 1)
                            {
                                dimensionLineSetting.walls = (bool)dr[col];
                            }
                            if (savedDataTable.Rows.IndexOf(dr) == 2)
                            {
                                dimensionLineSetting.wallEnds = (bool)dr[col];
                            }
                            if (savedDataTable.Rows.IndexOf(dr) == 3)
                            {
                                dimensionLineSetting.intersectingWalls = (bool)dr[col];
                            }
                            if (savedDataTable.Rows.IndexOf(dr) == 4)
                            {
                                dimensionLineSetting.openings = (bool)dr[col];
                            }
                            if (savedDataTable.Rows.IndexOf(dr) == 5)
                            {
                                dimensionLineSetting.grids = (bool)dr[col];
                            }
                        }
                    }
                    if (dimensionLineSetting != null)
                    {
                        dimLineSettingsList.Add(dimensionLineSetting);

                    }
                }
            }

            return dimLineSettingsList;
        }
        /// <summary>
        /// Orders the walls by where their end points fall along one axis, keeping each wall at the
        /// position of its earliest end point. For example, wall A ends at X 0 and 4 and wall B at
        /// X 2 and 6. The points sort as 0A, 2B, 4A, 6B, which gives [A, B].
        /// </summary>
        void SortMultipleWallsList()
        {
            if (_startPoint == null && _endPoint == null)
            {
                Curve locationCurveCurve = LocationUtils.GetLocationCurveCurve(multipleWallList.FirstOrDefault());
                if (locationCurveCurve != null)
                {
                    _startPoint = locationCurveCurve.GetEndPoint(0);
                    _endPoint = locationCurveCurve.GetEndPoint(1);
                }
            }
            SetSortByX();
            List<XYZAndWall> xyzWallList = new List<XYZAndWall>();
            Autodesk.Revit.DB.Line mainCenterLocationLine = null;
            foreach (var item in multipleWallList)
            {
                // After the loop, mainCenterLocationLine holds the last wall's line, and the axis
                // checks below use that line's end points.
                mainCenterLocationLine = GetLocationLineFromWall(item);
                xyzWallList.Add(new XYZAndWall(mainCenterLocationLine.GetEndPoint(0), item));
                xyzWallList.Add(new XYZAndWall(mainCenterLocationLine.GetEndPoint(1), item));
            }
            XYZ masterWallCenterLocationP1 = null;
            XYZ masterWallCenterLocationP2 = null;

            // With one wall the method returns here and leaves the order unchanged.
            if (mainCenterLocationLine != null && multipleWallList.Count > 1)
            {
                masterWallCenterLocationP1 = mainCenterLocationLine.GetEndPoint(0);
                masterWallCenterLocationP2 = mainCenterLocationLine.GetEndPoint(1);
            }
            else
            {
                return;
            }
            if (sortByX)
            {

                // OrderBy is stable. Each later reorder therefore makes its own key primary and
                // keeps the earlier order among equal values.
                xyzWallList = xyzWallList.OrderBy(x => x.Point.X).ToList();
            }
            else
            {
                xyzWallList = xyzWallList.OrderBy(x => x.Point.Y).ToList();
            }

            bool alongXAxis = false;
            bool alongYAxis = false;
            bool alongZAxis = false;
            ResetXorYorZ(ref alongXAxis, ref alongYAxis, ref alongZAxis);

            // Z becomes the primary key in two cases: the reference line has the same X and Y at
            // both ends, or the axis flag from ResetXorYorZ matches the sort axis.
            if (
              IsXAndYEqual(masterWallCenterLocationP1, masterWallCenterLocationP2) ||
              (alongYAxis && !sortByX)
              ||
              (alongXAxis && sortByX))
            {

                xyzWallList = xyzWallList.OrderBy(x => x.Point.Z).ToList();

            }
            // For a level reference line, with the X flag set and X sorting, Y becomes the final
            // primary key and replaces the Z order from above.
            if (IsZEqual(masterWallCenterLocationP1, masterWallCenterLocationP2))
            {
                if (alongXAxis && sortByX)
                    xyzWallList = xyzWallList.OrderBy(x => x.Point.Y).ToList();
            }

            List<Wall> sortedWallList = new List<Wall>(); ;
            foreach (XYZAndWall xyzW in xyzWallList)
            {
                // Walls are compared by ElementId, so a wall's first end point in the sorted list
                // fixes its position and its second end point is dropped.
                if (!sortedWallList.Any(x => x.Id == xyzW.Wall.Id))
                {
                    sortedWallList.Add(xyzW.Wall);
                }
            }
            multipleWallList = sortedWallList;
        }

        /// <summary>
        /// Creates two strings beside lastMasterWall: wall references on the main line, and grid
        /// and wall-end references on a parallel line shifted by the text-size spacing.
        /// lastMasterWall and _uiApp must be set first.
        /// </summary>
        void InsertDimenisonForMultipleWallsSeparated(List<DimensionedElement>
            sortedDimensionElements, List<DimensionedElement> wallEndsForGridLine)
        {
            ReferenceArray wallReferences = CollectWallReferencesFromReferenceList(sortedDimensionElements);
            wallReferences = RemoveWallNotCenterLinesOutsideReferenceDuplicates(sortedDimensionElements);
            wallReferences = RemoveCenterLineReferencesDuplicates(sortedDimensionElements);
            ReferenceArray gridReferences = CollectGridReferencesFromReferenceList(sortedDimensionElements);
            List<DimensionedElement> gridDimensionedElements = CollectGridDimensionElementsFromList(sortedDimensionElements);
            // Grids are deduplicated here, before wall ends are appended, so the appended ends are
            // not deduplicated.
            gridDimensionedElements = RemoveGridDuplicates(gridDimensionedElements);

            Wall firstWall = multipleWallList.First();
            Wall lastWall = null;
            if (multipleWallList.Count > 1)
                lastWall = multipleWallList.Last();
            List<List<DimensionedElement>> wallEnds = new List<List<DimensionedElement>>();
            if (lastWall != null)
            {
                // With several walls, the ends of the first and last walls in sorted order are
                // added. sortedDimensionElements is passed by ref and may be changed by this call.
                // A single wall contributes its own ends or joined-wall references instead.
                wallEnds = GetFirstAndLastWallEnds(firstWall, lastWall, ref sortedDimensionElements);
                foreach (List<DimensionedElement> wEEL in wallEnds)
                {
                    foreach (DimensionedElement item in wEEL)
                    {
                        gridDimensionedElements.Add(item);
                    }
                }
            }
            else
            {
                List<DimensionedElement> wallEndDimenisionedElements = GetWallEndsOrJoinedWallBothRef(firstWall);
                if (wallEndDimenisionedElements != null)
                {
                    foreach (var item in wallEndDimenisionedElements)
                    {
                        gridDimensionedElements.Add(item);
                    }
                }
            }

            foreach (var item in wallEndsForGridLine)
            {
                gridDimensionedElements.Add(item);
            }

            // The grid string is built from every collected element without filtering. This
            // replaces the gridReferences array assigned above.
            gridReferences = CollectAllReferencesFromDimensionListNoFilter(gridDimensionedElements);

            // The cast requires a straight wall, because a curved location gives no Line to take
            // end points from.
            Autodesk.Revit.DB.Line lastWallCenterLocationLine = (lastMasterWall.
                Location as Autodesk.Revit.DB.LocationCurve).Curve as Autodesk.Revit.DB.Line;
            XYZ lastWallStart = lastWallCenterLocationLine.GetEndPoint(0);
            XYZ lastWallEnd = lastWallCenterLocationLine.GetEndPoint(1);

            Autodesk.Revit.DB.View dimView = _uiApp.ActiveUIDocument.Document.ActiveView;


            Autodesk.Revit.DB.Line edgeLine = null;
            // The string line is built through pickedDimensionPoint from lastMasterWall. Without a
            // picked point, the wall midpoint is used and the side offset becomes zero.
            if (pickedDimensionPoint != null)
            {
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
            }
            else
            {
                pickedDimensionPoint = (lastWallStart + lastWallEnd) / 2;
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
                pickedSideOrientation = new XYZ(0, 0, 0);
            }
            double scale = 0;
            if (edgeLine != null)
            {

                // This transaction creates a dimension along the wall's own line only to read its
                // type's TEXT_SIZE, then deletes it and commits, so the model gains nothing. If
                // creation throws, the rollback leaves scale at 0 and the grid line falls on the
                // main line.
                Autodesk.Revit.DB.Transaction tempTransaction = new Autodesk.Revit.DB.Transaction(_uiApp.ActiveUIDocument.Document, "dim");
                try
                {
                    tempTransaction.Start();
                    Autodesk.Revit.DB.Dimension tempDimension = _uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lastWallCenterLocationLine, wallReferences);
                    if (tempDimension != null)
                    {
                        scale = ParameterUtilsAc.GetParameter(tempDimension.DimensionType,
                            BuiltInParameter.TEXT_SIZE).AsDouble();

                    }
                    DocumentUtils.DeleteElement(_uiApp.ActiveUIDocument.Document, tempDimension);
                    tempTransaction.Commit();
                }
                catch (Exception e)
                {
                    tempTransaction.RollBack();
                }

            }
            // TEXT_SIZE is in feet, Revit's internal length unit. A 2.5 mm text size, about 0.0082
            // ft, gives an offset of about 0.82 ft, roughly 250 mm.
            scale = scale * 100;


            // pickedDimensionPoint is set by this point, so this branch rebuilds edgeLine through
            // it.
            if (pickedDimensionPoint != null)
            {
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
            }
            else
            {
                pickedDimensionPoint = (lastWallStart + lastWallEnd) / 2;
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
                pickedSideOrientation = new XYZ(0, 0, 0);
            }


            XYZ edgeLineP1 = edgeLine.GetEndPoint(0);
            XYZ edgeLineP2 = edgeLine.GetEndPoint(1);
            // Only the grid line is shifted. With a zero orientation both lines coincide.
            XYZ edgeLineP1Scaled = edgeLineP1 + pickedSideOrientation * scale;
            XYZ edgeLineP2Scaled = edgeLineP2 + pickedSideOrientation * scale;

            var lineMain = LineUtils.NewLineBound(edgeLineP1, edgeLineP2);
            var lineGrid = LineUtils.NewLineBound(edgeLineP1Scaled, edgeLineP2Scaled);

            Autodesk.Revit.DB.Transaction addDimensionTransaction = new Autodesk.Revit.DB.Transaction(_uiApp.ActiveUIDocument.Document, "dim");
            try
            {
                addDimensionTransaction.Start();
                // A string is created only for a non-empty array. Both strings share one
                // transaction, so an exception in either rolls back both and is not reported.
                if (wallReferences.Size != 0)
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lineMain, wallReferences));
                if (gridReferences.Size != 0)
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lineGrid, gridReferences));

                addDimensionTransaction.Commit();
            }
            catch (Exception ex1)
            {
                addDimensionTransaction.RollBack();
            }

        }

        /// <summary>
        /// Works like the single-line variant but makes three strings. The main line holds filtered
        /// wall references, the middle line holds wall ends plus wallEndsForGridLine, and the outer
        /// line holds wall ends only.
        /// </summary>
        void InsertDimenisonForMultipleWallsSeparatedMultiLines(List<DimensionedElement> sortedDimensionElements, List<DimensionedElement> wallEndsForGridLine)
        {
            ReferenceArray wallReferences = CollectWallReferencesFromReferenceList(sortedDimensionElements);
            wallReferences = RemoveWallNotCenterLinesOutsideReferenceDuplicates(sortedDimensionElements);
            wallReferences = RemoveCenterLineReferencesDuplicates(sortedDimensionElements);
            // FilterOnlyWalls narrows the main string further than the single-line variant does.
            wallReferences = FilterOnlyWalls(wallReferences);
            ReferenceArray gridReferences = new ReferenceArray();
            // Unlike the single-line variant, this list starts empty. The middle string therefore
            // holds no grids from sortedDimensionElements, only wall ends and the caller's
            // wallEndsForGridLine.
            List<DimensionedElement> gridDimensionedElements = new List<DimensionedElement>();
            List<DimensionedElement> wallEndDimensionedElements = new List<DimensionedElement>();
            ReferenceArray wallEndsArray = new ReferenceArray();

            Wall firstWall = multipleWallList.First();
            Wall lastWall = null;
            if (multipleWallList.Count > 1)
                lastWall = multipleWallList.Last();
            List<List<DimensionedElement>> wallEnds = new List<List<DimensionedElement>>();
            if (lastWall != null)
            {
                wallEnds = GetFirstAndLastWallEnds(firstWall, lastWall, ref sortedDimensionElements);
                foreach (List<DimensionedElement> wEEL in wallEnds)
                {
                    foreach (DimensionedElement item in wEEL)
                    {
                        gridDimensionedElements.Add(item);
                        wallEndDimensionedElements.Add(item);
                    }
                }
            }
            else
            {
                List<DimensionedElement> wallEndDimenisionedElements = GetWallEndsOrJoinedWallBothRef(firstWall);
                if (wallEndDimenisionedElements != null)
                {
                    foreach (var item in wallEndDimenisionedElements)
                    {
                        gridDimensionedElements.Add(item);
                        wallEndDimensionedElements.Add(item);
                    }
                }
            }

            foreach (var item in wallEndsForGridLine)
            {
                gridDimensionedElements.Add(item);
            }

            gridReferences = CollectAllReferencesFromDimensionListNoFilter(gridDimensionedElements);
            // The outer string takes only the first and last wall ends, or the single wall's ends,
            // and leaves out wallEndsForGridLine.
            wallEndsArray = CollectAllReferencesFromDimensionListNoFilter(wallEndDimensionedElements);

            Autodesk.Revit.DB.Line lastWallCenterLocationLine = (lastMasterWall.
                Location as Autodesk.Revit.DB.LocationCurve).Curve as Autodesk.Revit.DB.Line;
            XYZ lastWallStart = lastWallCenterLocationLine.GetEndPoint(0);
            XYZ lastWallEnd = lastWallCenterLocationLine.GetEndPoint(1);

            Autodesk.Revit.DB.View dimView = _uiApp.ActiveUIDocument.Document.ActiveView;


            Autodesk.Revit.DB.Line edgeLine = null;
            if (pickedDimensionPoint != null)
            {
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
            }
            else
            {
                pickedDimensionPoint = (lastWallStart + lastWallEnd) / 2;
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
                pickedSideOrientation = new XYZ(0, 0, 0);
            }
            double scale = 0;
            if (edgeLine != null)
            {

                // As in the single-line variant, this temporary dimension exists only to read
                // TEXT_SIZE. A failure leaves scale at 0 and stacks all three lines together.
                Autodesk.Revit.DB.Transaction tempTransaction = new Autodesk.Revit.DB.Transaction(_uiApp.ActiveUIDocument.Document, "dim");
                try
                {
                    tempTransaction.Start();
                    Autodesk.Revit.DB.Dimension tempDimension = _uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lastWallCenterLocationLine, wallReferences);
                    if (tempDimension != null)
                    {
                        scale = ParameterUtilsAc.GetParameter(tempDimension.DimensionType,
                            BuiltInParameter.TEXT_SIZE).AsDouble();

                    }
                    DocumentUtils.DeleteElement(_uiApp.ActiveUIDocument.Document, tempDimension);
                    tempTransaction.Commit();
                }
                catch (Exception e)
                {
                    tempTransaction.RollBack();
                }

            }
            scale = scale * 100;


            if (pickedDimensionPoint != null)
            {
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
            }
            else
            {
                pickedDimensionPoint = (lastWallStart + lastWallEnd) / 2;
                edgeLine = GetLinePerpedicularToWallCenterLine(pickedDimensionPoint, lastMasterWall);
                pickedSideOrientation = new XYZ(0, 0, 0);
            }


            XYZ edgeLineP1 = edgeLine.GetEndPoint(0);
            XYZ edgeLineP2 = edgeLine.GetEndPoint(1);
            XYZ edgeLineP1Scaled = edgeLineP1 + pickedSideOrientation * scale;
            XYZ edgeLineP2Scaled = edgeLineP2 + pickedSideOrientation * scale;
            // The outer line sits at twice the spacing. With a scale of 0.82 ft, the three lines
            // lie at 0, 0.82 and 1.64 ft along pickedSideOrientation.
            XYZ edgeLineP1Scaled1 = edgeLineP1 + pickedSideOrientation * 2 * scale;
            XYZ edgeLineP2Scaled1 = edgeLineP2 + pickedSideOrientation * 2 * scale;

            var lineMain = LineUtils.NewLineBound(edgeLineP1, edgeLineP2);
            var lineGrid = LineUtils.NewLineBound(edgeLineP1Scaled, edgeLineP2Scaled);
            var lineWallEnd = LineUtils.NewLineBound(edgeLineP1Scaled1, edgeLineP2Scaled1);

            Autodesk.Revit.DB.Transaction addDimensionTransaction = new Autodesk.Revit.DB.Transaction(_uiApp.ActiveUIDocument.Document, "dim");
            try
            {
                addDimensionTransaction.Start();
                if (wallReferences.Size != 0)
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lineMain, wallReferences));
                if (gridReferences.Size != 0)
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lineGrid, gridReferences));
                // All three strings share one transaction, so any exception undoes all of them.
                if (wallEndsArray.Size != 0)
                    SetConiniousLineStyle(_uiApp.ActiveUIDocument.Document.Create.NewDimension(dimView, lineWallEnd, wallEndsArray));


                addDimensionTransaction.Commit();
            }
            catch (Exception ex1)
            {
                addDimensionTransaction.RollBack();
            }

        }
    }

}

/*
 * Lets the user edit, save, rename, delete and choose named wall-dimensioning presets, and hands
 * the chosen one back to the caller. Each preset is a DataTable inside a DataSetSerializationInfo
 * that every handler reads fresh from one XML file, changes, and writes back whole. In the grid,
 * row 0 switches each chain column on or off, and rows 1 to 5 choose what that chain measures. The
 * text boxes and check boxes fill the table's spare string properties and several side lists keyed
 * by preset name or by position. Closing the form always runs SetDefaultConifguration, and static
 * members serve callers that never show the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using IxneVio.Utilities;
using IxneVio.Geometry;
using IxneVio.Revit.Extentions;
using IxneVio.Revit.SmartDimensions.Core;
using IxneVio.Revit.Extentions.Common.Controls;
using Mui = Ac.Mui;

using IxneVio.Revit.UnitUtilities;
using IxneVio.Revit.Extentions.Common.Utils;
using Ac.Gui.Controls;

using Form = System.Windows.Forms.Form;
using ComboBox = System.Windows.Forms.ComboBox;
using Color = System.Drawing.Color;

namespace IxneVio.Revit.SmartDimensions.Forms
{
	public partial class WallDimensioningConfigurationForm : Form, IF1Help
	{
		/// <summary>
		/// Tracks the DataView last bound to the grid. It is reassigned wherever dgData.DataSource
		/// is rebound to a stored preset.
		/// </summary>
		private DataView dataTView = null;
		/// <summary>
		/// These are static, so the position of the last closed instance carries over to the next
		/// one in the same process. An X of 0 means no position is stored, so a form closed exactly
		/// at X 0 is not restored.
		/// </summary>
		private static int locationX = 0;
		private static int locationY = 0;

		/// <summary>
		/// Filled in by the FormClosing handler and applied by SetPosition together with the
		/// location.
		/// </summary>
		private static int formHeight = 0;
		private static int formWidth = 0;

		/// <summary>
		/// Set only by the Insert Dimension handler. When the file already has the preset's name,
		/// the data set holds just the edited table. When the name is missing, it is the file's
		/// settings as read. When nothing could be read, it is a new one-preset set.
		/// </summary>
		public DataSetSerializationInfo dataSSIAuto = null;
		
		/// <summary>
		/// Set to "autoSelect" only when Insert Dimension closes the form, and null after any other
		/// close.
		/// </summary>
		public string ExitCode;
		/// <summary>
		/// The caller must assign this before the form loads. Unit conversion and the built-in
		/// presets read the active document through it. The length getters catch the failure when
		/// it is missing and quietly return 0 or "".
		/// </summary>
		public UIApplication uiApp;
		
		/// <summary>
		/// Default dimension offset written into a preset's dimensionOffsets entry whenever the
		/// file has none.
		/// </summary>
		private const double defaultDimensionOffsetInFeets = 3.2808398950099997;

		/// <summary>
		/// Localized captions are applied only outside design mode, so InitializeComponent's
		/// literal texts are what the designer shows.
		/// </summary>
		public WallDimensioningConfigurationForm()
		{
			InitializeComponent();
			if (!DesignMode) Mui.Localization.SetControlsText(this);
		}

		/// <summary>
		/// Binds the grid to dataView and then applies each non-null array to the columns by index.
		/// Element i of an array goes to grid column i.
		/// </summary>
		public WallDimensioningConfigurationForm(
			DataView dataView, string capture, 
			DataGridViewSelectionMode selectionMode,
			bool[] columnsVisibilityMatrix, int[] columnsWidthsMatrix, string[] columnsHeaderTextsMatrix, bool[] columnsReadOnlyMatrix) : this()
		{
			this.Text = capture;
			dgData.DataSource = dataView;
			dgData.SelectionMode = selectionMode;
			dataTView = dataView;

			try
			{
				// If an array is longer than the grid's column count, the index error ends that
				// loop and is swallowed. Columns set before the error keep their values, and the
				// remaining arrays are still applied.
				if (columnsVisibilityMatrix != null)
				{
					for (int i = 0; i < columnsVisibilityMatrix.Length; i++)
					{
						dgData.Columns[i].Visible = columnsVisibilityMatrix[i];
					}
				}
			}
			catch (System.Exception) { }

			try
			{
				if (columnsReadOnlyMatrix != null)
				{
					for (int i = 0; i < columnsReadOnlyMatrix.Length; i++)
					{
						dgData.Columns[i].ReadOnly = columnsReadOnlyMatrix[i];
					}
				}
			}
			catch (System.Exception) { }

			try
			{
				if (columnsWidthsMatrix != null)
				{
					for (int i = 0; i < columnsWidthsMatrix.Length; i++)
					{
						dgData.Columns[i].Width = columnsWidthsMatrix[i]; 
					}
				}
			}
			catch (System.Exception) { }

			try
			{
				if (columnsHeaderTextsMatrix != null)
				{
					for (int i = 0; i < columnsHeaderTextsMatrix.Length; i++)
					{
						dgData.Columns[i].HeaderText = columnsHeaderTextsMatrix[i]; 
					}
				}
			}
			catch (System.Exception) { }
		}

		/// <summary>
		/// Copying the bound table lets the edits be renamed and marked accepted without touching
		/// the grid's own source. The copy takes the name currently selected in the combo box.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			DataTable dtt = ((DataView) dgData.DataSource).Table.Copy();
			dtt.TableName = (string)dimensionPresetComboBox.SelectedItem;
			dtt.AcceptChanges();

			// Only the deserialized settings are changed here; the file is not rewritten by this
			// handler. The file is still updated on close, because FormClosing saves the current
			// preset as default.
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{
				// For a known preset name, the result is narrowed to a data set holding only the
				// edited table. The side entries for that name are then refreshed from the
				// controls, and the preset becomes the default.
				if(dataSSI.Ds.Tables.Contains(dtt.TableName))
				{
					DataSet ds_d = new DataSet();
					// The height, join flag and selecting depth must be stamped on dtt before it
					// is copied, so the copy carries them.
					CopyPartOfConfiguration(dtt);
					DataTable dttt = dtt.Copy(); ds_d.Tables.Add(dttt);

					dataSSI.Ds = ds_d;
					UpdateOtherPartOfConfiguration(dtt.TableName, dataSSI);
					dataSSI.DefaultTableName = dtt.TableName;
				}
			}
			else
			{
				// When nothing could be read, a one-preset settings object is built from the table
				// and every control value, with this preset as default.
				DataSet ds = new DataSet();
				CopyPartOfConfiguration(dtt);
				
				ds.Tables.Add(dtt);
				DataSetSerializationInfo dataSSI_New = new DataSetSerializationInfo(ds, dtt.TableName);
				CopyOtherPartOfConfiguration(dtt.TableName, dataSSI_New);
				dataSSI = dataSSI_New;
			}

			// The caller reads dataSSIAuto and ExitCode after the dialog returns OK.
			dataSSIAuto = dataSSI;
			ExitCode = "autoSelect";

			DialogResult = DialogResult.OK;
			Close();

		}

		/// <summary>
		/// For each name-keyed list that already holds an entry for pressetName, all such entries
		/// are replaced by one built from the current controls. A list without an entry for the
		/// name is left unchanged. filteringCategories carries no name, so this method appends one
		/// more entry to it on every call.
		/// </summary>
		private void UpdateOtherPartOfConfiguration(string pressetName, DataSetSerializationInfo dataSSI)
		{
			dataSSI.filteringCategories.Add(GetSelectingFilters());

			if(dataSSI.filteringCategoriesAndName.Any(x => x.name == pressetName))
			{
				dataSSI.filteringCategoriesAndName.RemoveAll(x => x.name == pressetName);
				dataSSI.filteringCategoriesAndName.Add(GetSelectingFiltersAndName(pressetName));
			}

			if(dataSSI.selectingWidth.Any(x => x.name == pressetName))
			{
				dataSSI.selectingWidth.RemoveAll(x => x.name == pressetName);
				dataSSI.selectingWidth.Add(new SelectWidthAndName(GetSelectingWidthAsString(), pressetName));
			}

			if(dataSSI.dimensionOffsets.Any(x => x.name == pressetName))
			{
				dataSSI.dimensionOffsets.RemoveAll(x => x.name == pressetName);
				dataSSI.dimensionOffsets.Add(new SelectWidthAndName(GetDimensionOffsetAsString(), pressetName));
			}

			if(dataSSI.userSelectedPoints.Any(x => x.name == pressetName))
			{
				dataSSI.userSelectedPoints.RemoveAll(x => x.name == pressetName);
				dataSSI.userSelectedPoints.Add(new BoolAndName(checkBoxUserSelectedPoint.Checked, pressetName));
			}

			if(dataSSI.OpeningMeasureOptions.Any(x => x.Name == pressetName))
			{
				dataSSI.OpeningMeasureOptions.RemoveAll(x => x.Name == pressetName);
				dataSSI.OpeningMeasureOptions.Add(new MeasureOpeningOptions(checkBoxMeasureCenter.Checked, checkBoxMeasureSides.Checked, pressetName));
			}
		}

		/// <summary>
		/// Returns the default view of the table named by DefaultTableName, or null when nothing
		/// could be read. If that name is not among the tables, the name lookup yields null and the
		/// DefaultView access throws.
		/// </summary>
		internal static DataView GetDefaultDimensionLineTableFromXML()
		{
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{
				return dataSSI.Ds.Tables[dataSSI.DefaultTableName].DefaultView;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Limits picking to the walls category through DimensionSelectionFilter and shows a
		/// localized prompt. It returns null when the picked element is not a Wall. If the user
		/// cancels, PickObject raises an exception instead of returning.
		/// </summary>
		internal static Wall PromptUserToSelectWall(UIApplication uiApp)
		{
			List<int> BuiltInCategoriesForSelection = new List<int>();
			BuiltInCategoriesForSelection.Add((int)BuiltInCategory.OST_Walls);
			DimensionSelectionFilter selFilter = new DimensionSelectionFilter();
			selFilter.setFilterCategories(BuiltInCategoriesForSelection);

			string prompt = Mui.Localization.GetString("messagePickWall");
			Reference rf = uiApp.ActiveUIDocument.Selection.PickObject(ObjectType.Element, selFilter, prompt);
			Element pickedElement = FormCategoryShowDataForm.GetElementFromReference(rf, uiApp);

			if(pickedElement is Wall)return pickedElement as Wall;
			
			return null;
		}

		/// <summary>
		/// Builds one DimensionLineSettings for each active chain column of the default preset.
		/// Column 0 holds row labels and is skipped. Example: with the German built-in default,
		/// columns 1dt and 2dt are on. The first yields walls, wall ends and openings; the second
		/// yields walls only. When nothing could be read, the result is null, not an empty list.
		/// </summary>
		internal static List<DimensionLineSettings> GetDimensionLineSettingsListFromDefaultTableXML()
		{
			List<DimensionLineSettings> dimensionLineSettings = new List<DimensionLineSettings>();

			DataView dtv = GetDefaultDimensionLineTableFromXML();

			if(dtv != null)
			{
				DataTable dtt = dtv.Table;
			
				foreach(DataColumn dtc in dtt.Columns)
				{
					if(dtt.Columns.IndexOf(dtc) != 0)
					{
						bool columnIsActive = false;
				
						DimensionLineSettings dls = null;

						// The loop body is the single if/else below. Row 0 comes first, so dls
						// exists before rows 1 to 5 fill walls, wallEnds, intersectingWalls,
						// openings and grids in that order.
						foreach(DataRow dr in dtt.Rows)

							if(dtt.Rows.IndexOf(dr) == 0)
							{
								columnIsActive = (bool) dr[dtc];
								if(columnIsActive) dls = new DimensionLineSettings();
							}
							else if(columnIsActive)
							{
								if(dtt.Rows.IndexOf(dr) == 1) dls.walls = (bool) dr[dtc];
								if(dtt.Rows.IndexOf(dr) == 2) dls.wallEnds = (bool) dr[dtc];
								if(dtt.Rows.IndexOf(dr) == 3) dls.intersectingWalls = (bool) dr[dtc];
								if(dtt.Rows.IndexOf(dr) == 4) dls.openings = (bool) dr[dtc];
								if(dtt.Rows.IndexOf(dr) == 5) dls.grids = (bool) dr[dtc];
							}
						
						// An inactive column leaves dls null and adds nothing, so the list holds
						// only the switched-on chains, in column order.
						if(dls != null)	dimensionLineSettings.Add(dls);
					}
				}
				return dimensionLineSettings;
			}

			return null;
		}

		/// <summary>
		/// Applies the same row-0-switch reading as the static reader, but takes the values from
		/// the live grid cells instead of a stored table. The result goes to its own XML file, not
		/// the presets file.
		/// </summary>
		private void SerializeDimensionLineSettings()
		{
			List<DimensionLineSettings> dimensionLineSettings = new List<DimensionLineSettings>();
			DataTable dtt = ((DataView) dgData.DataSource).Table;
			
			foreach(DataGridViewColumn dgc in dgData.Columns)
			{
				if(dgc.Index != 0)
				{
					bool columnIsActive = false;
				
					DimensionLineSettings dls = null;

					foreach(DataGridViewRow dr in dgData.Rows)
						
						if(dr.Index == 0)
						{
							columnIsActive = (bool) dgData[dgc.Index, dr.Index].Value;
							if(columnIsActive) dls = new DimensionLineSettings();
						}
						else if(columnIsActive)
						{
							if(dr.Index == 1) dls.walls = (bool) dgData[dgc.Index, dr.Index].Value;
							if(dr.Index == 2) dls.wallEnds = (bool) dgData[dgc.Index, dr.Index].Value;
							if(dr.Index == 3) dls.intersectingWalls = (bool) dgData[dgc.Index, dr.Index].Value;
							if(dr.Index == 4) dls.openings = (bool) dgData[dgc.Index, dr.Index].Value;
							if(dr.Index == 5) dls.grids = (bool) dgData[dgc.Index, dr.Index].Value;
						}
						
					if(dls != null)	dimensionLineSettings.Add(dls);
				}
			}

			AppDomainUtils.ApplicationData.SerializeXml(dimensionLineSettings, "PreselectedWallsDimensioningSettings.Xml");
		}

		/// <summary>
		/// SetPosition runs first, so a reopened form appears where the previous instance closed.
		/// </summary>
		private void WallDimensioningConfiguration_Load(object sender, EventArgs e)
		{
			SetPosition();
			
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			// When no file can be read, the built-in presets are written first; the second read
			// below then picks them up.
			if(dataSSI == null) 
			{
				InitializeDefaultConfiguration(uiApp);
			}
			else
			{
				// Each of the four blocks backfills one name-keyed list a file may lack. Every
				// stored preset gets an entry with the default value, and the file is saved at
				// once. A failure in one block, such as a null list, is swallowed so the remaining
				// blocks still run.
				try
				{
					if(dataSSI.selectingWidth.Count == 0 && dataSSI.Ds.Tables.Count != 0)
					{
						dataSSI.selectingWidth = new List<SelectWidthAndName>();
						foreach(DataTable dtt in dataSSI.Ds.Tables)
						{
							// Uses the same selecting-width value as the built-in presets.
							dataSSI.selectingWidth.Add(new SelectWidthAndName( 328.083989501, dtt.TableName));
						}
						AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					}
				}
				catch
				{
				}
				
				try
				{
					if(dataSSI.dimensionOffsets.Count == 0 && dataSSI.Ds.Tables.Count != 0)
					{
						dataSSI.dimensionOffsets = new List<SelectWidthAndName>();
						foreach(DataTable dtt in dataSSI.Ds.Tables)
						{
							dataSSI.dimensionOffsets.Add(new SelectWidthAndName( defaultDimensionOffsetInFeets, dtt.TableName));
						}
						AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					}
				}
				catch
				{
				}
				
				try
				{
					if(dataSSI.userSelectedPoints.Count == 0 && dataSSI.Ds.Tables.Count != 0)
					{
						dataSSI.userSelectedPoints = new List<BoolAndName>();
						foreach(DataTable dtt in dataSSI.Ds.Tables)
						{
							dataSSI.userSelectedPoints.Add(new BoolAndName( false, dtt.TableName));
						}
						AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					}
				}
				catch
				{
				}

				try
				{
					if (dataSSI.OpeningMeasureOptions.Count == 0 && dataSSI.Ds.Tables.Count != 0)
					{
						dataSSI.OpeningMeasureOptions = new List<MeasureOpeningOptions>();
						foreach (DataTable dtt in dataSSI.Ds.Tables)
						{
							// By the argument order used elsewhere (centre, sides, name), openings
							// default to measuring sides and not centres.
							dataSSI.OpeningMeasureOptions.Add(new MeasureOpeningOptions(false, true, dtt.TableName));
						}
						AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					}
				}
				catch
				{
				}
			}


			// Reads the file again so the grid binds to what is now on disk, including anything
			// written above.
			dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);


			if(dataSSI != null)
			{
				dgData.DataSource = dataSSI.Ds.Tables[dataSSI.DefaultTableName].DefaultView;
				
				IList<string> names = new List<string>();

				foreach(DataTable dt in dataSSI.Ds.Tables)
				{
					names.Add(dt.TableName);
				}

				// Names are sorted with the default string comparer, so combo order can differ
				// from table order in the data set.
				names = names.OrderBy(x => x).ToList();
				
				dataTView = dataSSI.Ds.Tables[dataSSI.DefaultTableName].DefaultView;

				// Setting DataSource selects the first sorted name and raises
				// SelectedIndexChanged. Assigning SelectedItem then moves to the default name.
				// Load never calls FillFieldsByConfiguration itself; the text boxes and check
				// boxes are filled through that handler.
				dimensionPresetComboBox.DataSource = names;      
				dimensionPresetComboBox.SelectedText = dataSSI.DefaultTableName;
				dimensionPresetComboBox.SelectedItem = dataSSI.DefaultTableName;
			}
			else
			{
				// Reached only when the second read also fails. The preset buttons are turned off
				// and the built-in presets are written again, but the grid is not rebound.
				buttonRename.Enabled = false;
				buttonDelete.Enabled = false;
				buttonRename.Enabled = false;

				InitializeDefaultConfiguration(uiApp);
			}

			// Colouring runs after binding, so gray or white cells match each column's row-0
			// switch.
			SetTableColors();

			this.Refresh();

		}

		/// <summary>
		/// Overwrites the settings file with three built-in presets; names and chain rows depend on
		/// whether the desired language resolves to "de". Every table has a string label column
		/// plus five bool chain columns, 1dt to 5dt. Row 0 is each chain's switch, and rows 1 to 5
		/// follow the order walls, wall ends, intersecting walls, openings, grids that the readers
		/// expect. Row labels come from localization.
		/// </summary>
		public static void InitializeDefaultConfiguration(UIApplication uiApp)
		{
			if(AppDomainUtils.ConfigAppDomain.GetDesiredLanguage(Mui.Localization.Language) == "de")
			{
				DataTable dataInnerWalls = new DataTable();
				dataInnerWalls.Columns.Add("Dimensioning Element", typeof (string));
				dataInnerWalls.Columns.Add("1dt", typeof (bool));
				dataInnerWalls.Columns.Add("2dt", typeof (bool));
				dataInnerWalls.Columns.Add("3dt", typeof (bool));
				dataInnerWalls.Columns.Add("4dt", typeof (bool));
				dataInnerWalls.Columns.Add("5dt", typeof (bool));
				// Row 0 has an empty label and acts only as the on/off switch; here chains 1 and 2
				// are on.
				dataInnerWalls.Rows.Add(new object[] {"", true, true, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWalls"), true, true, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWallEnds"), true, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueIntersectingWalls"), false, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueOpenings"), true, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueGrids"), false, false, false, false, false});
				// This table is stored under the name below and is also the one passed as default
				// to the settings object further down.
				dataInnerWalls.TableName = "Außenwände 2 Ketten";
				// These are invariant-culture strings in API length units. DisplayExpression is
				// read back by GetValueAsUnitType, Prefix by Boolean.Parse, and Namespace by
				// GetValueAsUnitTypeDepth.
				dataInnerWalls.DisplayExpression = "4.921259842515";
				dataInnerWalls.Prefix = "true";
				dataInnerWalls.Namespace = "49.21259842515";

				DataTable dataExternalWalls = new DataTable();
				dataExternalWalls.Columns.Add("Dimensioning Element", typeof (string));
				dataExternalWalls.Columns.Add("1dt", typeof (bool));
				dataExternalWalls.Columns.Add("2dt", typeof (bool));
				dataExternalWalls.Columns.Add("3dt", typeof (bool));
				dataExternalWalls.Columns.Add("4dt", typeof (bool));
				dataExternalWalls.Columns.Add("5dt", typeof (bool));
				dataExternalWalls.Rows.Add(new object[] {"", true, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWalls"), true, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWallEnds"), false, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueIntersectingWalls"), true, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueOpenings"), true, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueGrids"), false, false, false, false, false});
				dataExternalWalls.TableName = "Innenwände 1 Kette";
				dataExternalWalls.DisplayExpression = "4.921259842515";
				dataExternalWalls.Prefix = "true";
				dataExternalWalls.Namespace = "3.2808398950099997";

				DataTable dataWallsAndGrids = new DataTable();
				dataWallsAndGrids.Columns.Add("Dimensioning Element", typeof (string));
				dataWallsAndGrids.Columns.Add("1dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("2dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("3dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("4dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("5dt", typeof (bool));
				dataWallsAndGrids.Rows.Add(new object[] {"", true, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWalls"), true, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWallEnds"), true, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueIntersectingWalls"), false, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueOpenings"), false, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueGrids"), true, false, false, false, false});
				dataWallsAndGrids.TableName = "Wände & Raster 1 Kette";
				dataWallsAndGrids.DisplayExpression = "4.921259842515";
				dataWallsAndGrids.Prefix = "true";
				dataWallsAndGrids.Namespace = "3.2808398950099997";

				DataSet ds = new DataSet();
				ds.Tables.Add(dataInnerWalls);
				ds.Tables.Add(dataExternalWalls);
				ds.Tables.Add(dataWallsAndGrids);

				// The nested initializers call Add on lists that must already exist after the
				// constructor runs. filteringCategories and unitTypes carry no name and are
				// matched to tables by position, which RemoveConfiguration relies on. The other
				// lists are matched by preset name.
				DataSetSerializationInfo newSettings = new DataSetSerializationInfo(ds, dataInnerWalls.TableName)
				{
					filteringCategories =
					{
						new FilteringCategories(true, true, true),
						new FilteringCategories(true, true, true),
						new FilteringCategories(true, true, true)
					},
					filteringCategoriesAndName =
					{
						new FilteringCategoriesAndName(true, true, true, "Außenwände 2 Ketten"),
						new FilteringCategoriesAndName(false, false, false, "Innenwände 1 Kette"),
						new FilteringCategoriesAndName(false, false, false, "Wände & Raster 1 Kette")
					},
					selectingWidth =
					{
						new SelectWidthAndName(328.083989501, "Außenwände 2 Ketten"),
						new SelectWidthAndName(328.083989501, "Innenwände 1 Kette"),
						new SelectWidthAndName(328.083989501, "Wände & Raster 1 Kette")
					},
					unitTypes =
					{
						GetCurrentUnitType(uiApp),
						GetCurrentUnitType(uiApp),
						GetCurrentUnitType(uiApp)
					},
					dimensionOffsets =
					{
						new SelectWidthAndName(defaultDimensionOffsetInFeets, "Außenwände 2 Ketten"),
						new SelectWidthAndName(defaultDimensionOffsetInFeets, "Innenwände 1 Kette"),
						new SelectWidthAndName(defaultDimensionOffsetInFeets, "Wände & Raster 1 Kette")
					},
					userSelectedPoints =
					{
						new BoolAndName(false, "Außenwände 2 Ketten"),
						new BoolAndName(false, "Innenwände 1 Kette"),
						new BoolAndName(false, "Wände & Raster 1 Kette")
					},
					OpeningMeasureOptions =
					{
						new MeasureOpeningOptions(false, true, "Außenwände 2 Ketten"),
						new MeasureOpeningOptions(false, true, "Innenwände 1 Kette"),
						new MeasureOpeningOptions(false, true, "Wände & Raster 1 Kette")
					}
				};

				// The presets are written straight to disk; callers read the file again to use
				// them.
				AppDomainUtils.ApplicationData.SerializeXml(newSettings, PreselectedWallDimensioningXML.xmlFileName);
			}
			else
			{

				// For other languages the default is "Grids&Walls", and it is added to the data
				// set first.
				DataTable dataWallsAndGrids = new DataTable();
				dataWallsAndGrids.Columns.Add("Dimensioning Element", typeof (string));
				dataWallsAndGrids.Columns.Add("1dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("2dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("3dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("4dt", typeof (bool));
				dataWallsAndGrids.Columns.Add("5dt", typeof (bool));
				dataWallsAndGrids.Rows.Add(new object[] {"", true, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWalls"), true, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWallEnds"), true, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueIntersectingWalls"), false, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueOpenings"), false, false, false, false, false});
				dataWallsAndGrids.Rows.Add(new object[] {Mui.Localization.GetString("rowValueGrids"), true, false, false, false, false});

				DataSet ds = new DataSet();
				dataWallsAndGrids.TableName = "Grids&Walls";
				dataWallsAndGrids.DisplayExpression = "4.921259842515";
				dataWallsAndGrids.Prefix = "true";
				dataWallsAndGrids.Namespace = "3.2808398950099997";

				DataTable dataInnerWalls = new DataTable();
				dataInnerWalls.Columns.Add("Dimensioning Element", typeof (string));
				dataInnerWalls.Columns.Add("1dt", typeof (bool));
				dataInnerWalls.Columns.Add("2dt", typeof (bool));
				dataInnerWalls.Columns.Add("3dt", typeof (bool));
				dataInnerWalls.Columns.Add("4dt", typeof (bool));
				dataInnerWalls.Columns.Add("5dt", typeof (bool));
				dataInnerWalls.Rows.Add(new object[] {"", true, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWalls"), true, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWallEnds"), false, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueIntersectingWalls"), true, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueOpenings"), true, false, false, false, false});
				dataInnerWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueGrids"), false, false, false, false, false});

				dataInnerWalls.TableName = "Walls (Internal Dimensioning)";
				dataInnerWalls.DisplayExpression = "4.921259842515";
				dataInnerWalls.Prefix = "true";
				dataInnerWalls.Namespace = "3.2808398950099997";

				DataTable dataExternalWalls = new DataTable();
				dataExternalWalls.Columns.Add("Dimensioning Element", typeof (string));
				dataExternalWalls.Columns.Add("1dt", typeof (bool));
				dataExternalWalls.Columns.Add("2dt", typeof (bool));
				dataExternalWalls.Columns.Add("3dt", typeof (bool));
				dataExternalWalls.Columns.Add("4dt", typeof (bool));
				dataExternalWalls.Columns.Add("5dt", typeof (bool));
				dataExternalWalls.Rows.Add(new object[] {"", true, true, true, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWalls"), false, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueWallEnds"), true, true, true, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueIntersectingWalls"), false, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueOpenings"), true, false, false, false, false});
				dataExternalWalls.Rows.Add(new object[] {Mui.Localization.GetString("rowValueGrids"), false, true, false, false, false});

				dataExternalWalls.TableName = "External Walls (Outside Dimensioning)";
				dataExternalWalls.DisplayExpression = "4.921259842515";
				dataExternalWalls.Prefix = "true";
				dataExternalWalls.Namespace = "49.21259842515";

				// Table order here fixes the positions that the unnamed lists are matched to. The
				// name-keyed lists can list names in any order, as selectingWidth does.
				ds.Tables.Add(dataWallsAndGrids);
				ds.Tables.Add(dataInnerWalls);
				ds.Tables.Add(dataExternalWalls);
				DataSetSerializationInfo newSettings = new DataSetSerializationInfo(ds, dataWallsAndGrids.TableName)
				{
					filteringCategories =
					{
						new FilteringCategories(true, true, true),
						new FilteringCategories(true, true, true),
						new FilteringCategories(true, true, true)
					},
					filteringCategoriesAndName =
					{
						new FilteringCategoriesAndName(false, false, false, "Grids&Walls"),
						new FilteringCategoriesAndName(false, false, false, "Walls (Internal Dimensioning)"),
						new FilteringCategoriesAndName(true, true, true, "External Walls (Outside Dimensioning)")
					},
					selectingWidth =
					{
						new SelectWidthAndName(328.083989501, "External Walls (Outside Dimensioning)"),
						new SelectWidthAndName(328.083989501, "Walls (Internal Dimensioning)"),
						new SelectWidthAndName(328.083989501, "Grids&Walls")
					},
					unitTypes =
					{
						GetCurrentUnitType(uiApp),
						GetCurrentUnitType(uiApp),
						GetCurrentUnitType(uiApp)
					},
					dimensionOffsets =
					{
						new SelectWidthAndName(defaultDimensionOffsetInFeets, "External Walls (Outside Dimensioning)"),
						new SelectWidthAndName(defaultDimensionOffsetInFeets, "Walls (Internal Dimensioning)"),
						new SelectWidthAndName(defaultDimensionOffsetInFeets, "Grids&Walls")
					},
					userSelectedPoints =
					{
						new BoolAndName(false, "External Walls (Outside Dimensioning)"),
						new BoolAndName(false, "Walls (Internal Dimensioning)"),
						new BoolAndName(false, "Grids&Walls")
					},
					OpeningMeasureOptions =
					{
						new MeasureOpeningOptions(false, true, "External Walls (Outside Dimensioning)"),
						new MeasureOpeningOptions(false, true, "Walls (Internal Dimensioning)"),
						new MeasureOpeningOptions(false, true, "Grids&Walls")
					}
				};

				AppDomainUtils.ApplicationData.SerializeXml(newSettings, PreselectedWallDimensioningXML.xmlFileName);
			}
		}

		/// <summary>
		/// Restores only after an earlier instance closed with a non-zero X. Otherwise the
		/// designer's centre-screen start position stays in effect.
		/// </summary>
		private void SetPosition()
		{
			if(locationX != 0)
			{
				this.Location = new System.Drawing.Point(locationX, locationY);
				this.Size = new System.Drawing.Size(formWidth, formHeight);
			}
		}

		/// <summary>
		/// The break after the first outer pass means only row 0 drives this loop. For a chain
		/// column whose switch is off, rows 1 and up are forced false, made read-only and grayed.
		/// For an active column they are made white and editable. Row 0 and column 0 get a header
		/// style in the form's own back colour.
		/// </summary>
		private void SetTableColors()
		{
			DataGridViewCellStyle whiteCell = new DataGridViewCellStyle();
			whiteCell.BackColor = Color.White;
			whiteCell.Alignment = DataGridViewContentAlignment.MiddleCenter;

			DataGridViewCellStyle grayCell = new DataGridViewCellStyle();
			grayCell.BackColor = Color.LightGray;
			grayCell.Alignment = DataGridViewContentAlignment.MiddleCenter;

			DataGridViewCellStyle headerCell = new DataGridViewCellStyle();
			headerCell.BackColor = this.BackColor;
			headerCell.Alignment = DataGridViewContentAlignment.MiddleCenter;

			foreach(DataGridViewRow dr in dgData.Rows)
			{
				foreach(DataGridViewColumn dc in dgData.Columns)
				{
					if(dr.Index == 0 && dc.Index != 0)
					{
						if(!(bool) dgData[dc.Index, dr.Index].Value)
						{
							foreach(DataGridViewRow dr1 in dgData.Rows)
							{
								if(dr1.Index != 0)
								{
									dgData[dc.Index, dr1.Index].Value = false;
									dgData[dc.Index, dr1.Index].ReadOnly = true;
									dgData[dc.Index, dr1.Index].Style = grayCell;
								}
								else
								{
									dgData[dc.Index, dr1.Index].Style = headerCell;
								}
							}
						}
						else
						{
							foreach(DataGridViewRow dr1 in dgData.Rows)
							{
								if(dr1.Index != 0)
								{
									dgData[dc.Index, dr1.Index].Style = whiteCell;
									dgData[dc.Index, dr1.Index].ReadOnly = false;
								}
								else
								{
									dgData[dc.Index, dr1.Index].Style = headerCell;
								}
							}
						}
					}
					else
					{
						dgData[dc.Index, dr.Index].Style = headerCell;
					}
				}
				break;
			}
			
			
			DataGridViewSelectionMode sm = dgData.SelectionMode;
			dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgData.SelectionMode = sm;
		}

		/// <summary>
		/// Reacts only to a change of a row-0 chain switch. Turning it off clears, locks and grays
		/// the column's other cells. Turning it on whitens and unlocks them, but their values stay
		/// false. The writes to other rows raise this event again, and those events fall through
		/// the row-0 test.
		/// </summary>
		private void dgData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if(e.RowIndex == 0 && e.ColumnIndex != 0)
			{
				DataGridViewCellStyle grayCell = new DataGridViewCellStyle();
				grayCell.BackColor = Color.LightGray;
				grayCell.Alignment = DataGridViewContentAlignment.MiddleCenter;

				DataGridViewCellStyle whiteCell = new DataGridViewCellStyle();
				whiteCell.BackColor = Color.White;
				whiteCell.Alignment = DataGridViewContentAlignment.MiddleCenter;

				if(!(bool) dgData[e.ColumnIndex, e.RowIndex].Value)
				{
					foreach(DataGridViewRow dr in dgData.Rows)
					{
						if(dr.Index != 0)
						{
							dgData[e.ColumnIndex, dr.Index].Value = false;
							dgData[e.ColumnIndex, dr.Index].ReadOnly = true;
							dgData[e.ColumnIndex, dr.Index].Style = grayCell;
						}
					}
				}
				else
				{
					foreach(DataGridViewRow dr in dgData.Rows)
					{
						if(dr.Index != 0)
						{
							dgData[e.ColumnIndex, dr.Index].Style = whiteCell;
							dgData[e.ColumnIndex, dr.Index].ReadOnly = false;
						}
					}
				}
			}

			DataGridViewSelectionMode sm = dgData.SelectionMode;
			dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgData.SelectionMode = sm;
		}

		/// <summary>
		/// Close still raises FormClosing, so the current preset is saved and made default even on
		/// this path.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{

			Close();
		}

		/// <summary>
		/// Compares every wall's location line with the first wall's, including the first itself.
		/// An empty list makes the [0] index throw. A wall whose location curve is not a Line gives
		/// null at the as cast.
		/// </summary>
		private bool CheckIfWallsIsOneOrientation(List<Wall> preselectedWallList)
		{

			Line wallOriginCurveToCheck = LocationUtils.GetLocationCurveCurve(preselectedWallList[0]) as Line;

			foreach (Wall wall in preselectedWallList)
			{
				Line curve = LocationUtils.GetLocationCurveCurve(wall) as Line;
				if(!IsLinesParallel(wallOriginCurveToCheck, curve))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Normalizes both direction vectors and tests the squared length of their cross product
		/// (the squared sine of the angle between them) against 0.001. Reversed directions count as
		/// parallel. Example: 2° gives 0.0349² ≈ 0.00122, not parallel; 1.5° gives 0.0262² ≈
		/// 0.00069, parallel. The cut-off lies near 1.8°.
		/// </summary>
		public bool IsLinesParallel(Line line1, Line line2)
		{
			XYZ firstLineDirection = (CurveUtils.GetEndPoint(line1, 1) - CurveUtils.GetEndPoint(line1, 0)).Normalize();
			XYZ secondLineDirection = CurveUtils.GetEndPoint(line2, 1) - CurveUtils.GetEndPoint(line2, 0);
			secondLineDirection = secondLineDirection.Normalize();

			var angle = firstLineDirection.CrossProduct(secondLineDirection).GetLength();
			if(Math.Abs(Math.Pow(firstLineDirection.CrossProduct(secondLineDirection).GetLength(), 2)) < 0.001)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Sorting is turned off, so a header click cannot reorder the fixed row layout that every
		/// reader depends on.
		/// </summary>
		private void dgData_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		/// <summary>
		/// Commits a check-box click at once, so CellValueChanged fires immediately instead of when
		/// the cell loses focus.
		/// </summary>
		private void dgData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			dgData.EndEdit();
		}

		/// <summary>
		/// Asks for a name; an empty or cancelled entry aborts. The grid and controls are then
		/// stored under that name. A name already in the file is overwritten: RemoveConfiguration
		/// clears its table and every side entry before the new ones are appended. Afterwards the
		/// file is read again, and the grid, fields and combo box switch to the new preset.
		/// </summary>
		private void buttonSaveAs_Click(object sender, EventArgs e)
		{
			string pressetName = GetPressetName(Mui.Localization.GetString("buttonSaveAs"));

			if(pressetName == "") return;

			DataTable dtt = ((DataView) dgData.DataSource).Table.Copy();
			dtt.TableName = pressetName;
			dtt.AcceptChanges();

			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{
				if(!dataSSI.Ds.Tables.Contains(dtt.TableName))
				{
					DataSet ds = dataSSI.Ds;
					CopyPartOfConfiguration(dtt);
					ds.Tables.Add(dtt.Copy());
					CopyOtherPartOfConfiguration(pressetName, dataSSI);
					// The new preset becomes default only when it is the only table in the data
					// set.
					if(ds.Tables.Count == 1) dataSSI.DefaultTableName = dtt.TableName;
					AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
				}
				else
				{
					foreach(DataTable dt in dataSSI.Ds.Tables)
					{
						if(dt.TableName == dtt.TableName)
						{
							RemoveConfiguration(dataSSI, dt.TableName);
							break;
						}
					}

					DataTable dtt1 = dtt;
					CopyPartOfConfiguration(dtt1);
					
					DataTable dttt = dtt1.Copy();
					dataSSI.Ds.Tables.Add(dttt);

					CopyOtherPartOfConfiguration(pressetName, dataSSI);

					AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
				}
			}
			else
			{
				// With no readable file, a new file is started with this preset as its only table
				// and its default.
				DataSet ds = new DataSet();
				CopyPartOfConfiguration(dtt);
				ds.Tables.Add(dtt);
				DataSetSerializationInfo dataSSI_New = new DataSetSerializationInfo(ds, dtt.TableName);
				CopyOtherPartOfConfiguration(pressetName, dataSSI_New);
				AppDomainUtils.ApplicationData.SerializeXml(dataSSI_New, PreselectedWallDimensioningXML.xmlFileName);
			}

			DataSetSerializationInfo dataSSI_Updated = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI_Updated != null)
			{
				// Binds to the table from the fresh read rather than to dtt, so the grid shows
				// exactly what was written.
				dgData.DataSource = dataSSI_Updated.Ds.Tables[pressetName].DefaultView;
				dataTView = dataSSI_Updated.Ds.Tables[pressetName].DefaultView;
				FillFieldsByConfiguration(pressetName, dataSSI_Updated);
				SetConfigurationDataSource(pressetName, dataSSI_Updated);
			}

			buttonRename.Enabled = true;
			buttonDelete.Enabled = true;
			buttonDefault.Enabled = true;
		}

		/// <summary>
		/// Removes one preset from every part of the settings. The positional lists lose the item
		/// at the table's index, so the index must be taken before the table is removed last. The
		/// name-keyed lists drop every entry with that name. The name must exist, because IndexOf
		/// returns -1 otherwise and RemoveAt(-1) throws.
		/// </summary>
		private void RemoveConfiguration(DataSetSerializationInfo dataSSI, string tableName)
		{
			int index =dataSSI.Ds.Tables.IndexOf(tableName);
			dataSSI.filteringCategories.RemoveAt(index);
			dataSSI.filteringCategoriesAndName = RemoveByName(dataSSI.filteringCategoriesAndName, tableName);
			dataSSI.selectingWidth = RemoveByNameSelecting(dataSSI.selectingWidth, tableName);
			dataSSI.unitTypes.RemoveAt(index);
			dataSSI.dimensionOffsets = RemoveByNameSelecting(dataSSI.dimensionOffsets, tableName);
			dataSSI.userSelectedPoints = RemoveByNameUserPoints(dataSSI.userSelectedPoints, tableName);
			dataSSI.OpeningMeasureOptions = RemoveByName(dataSSI.OpeningMeasureOptions, tableName);
			dataSSI.Ds.Tables.Remove(tableName);
		}

		/// <summary>
		/// Builds a new list of the entries whose name differs from p; the input list is left as
		/// is, so the caller assigns the result back.
		/// </summary>
		private List<BoolAndName> RemoveByNameUserPoints(List<BoolAndName> list, string p)
		{
			List<BoolAndName> listBoolAndNames = new List<BoolAndName>();
			foreach (var subItem in list)
			{
				if (subItem.name != p)
				{
					listBoolAndNames.Add(subItem);
				}
			}
			return listBoolAndNames;
		}

		/// <summary>
		/// Same filtering for opening options, matched on their Name property.
		/// </summary>
		private List<MeasureOpeningOptions> RemoveByName(List<MeasureOpeningOptions> list, string p)
		{
			List<MeasureOpeningOptions> listMeasureOpenings = new List<MeasureOpeningOptions>();
			foreach (var subItem in list)
			{
				if (subItem.Name != p)
				{
					listMeasureOpenings.Add(subItem);
				}
			}
			return listMeasureOpenings;
		}

		/// <summary>
		/// Rebinds the combo box to the sorted names and selects pressetName. The selection change
		/// reloads grid and fields through SelectedIndexChanged.
		/// </summary>
		private void SetConfigurationDataSource(string pressetName, DataSetSerializationInfo newSSI)
		{
			IList<string> names = new List<string>();

			foreach(DataTable dt in newSSI.Ds.Tables)
			{
				names.Add(dt.TableName);
			}

			names = names.OrderBy(x => x).ToList();

			dimensionPresetComboBox.DataSource = 
				names;
			dimensionPresetComboBox.SelectedText = pressetName;
			dimensionPresetComboBox.SelectedItem = pressetName;
		}

		/// <summary>
		/// Appends one entry to each side list from the current controls and never replaces an
		/// entry. Callers remove an existing preset first, so each name appears once. The entries
		/// appended to filteringCategories and unitTypes line up with a table that was just
		/// appended to the data set.
		/// </summary>
		private void CopyOtherPartOfConfiguration(string pressetName, DataSetSerializationInfo dataSSI)
		{
			dataSSI.filteringCategories.Add(GetSelectingFilters());
			dataSSI.filteringCategoriesAndName.Add(GetSelectingFiltersAndName(pressetName));
			dataSSI.selectingWidth.Add(new SelectWidthAndName( GetSelectingWidthAsString(), pressetName));
			dataSSI.dimensionOffsets.Add(new SelectWidthAndName(GetDimensionOffsetAsString(), pressetName));
			dataSSI.unitTypes.Add(GetCurrentUnitType());
			dataSSI.userSelectedPoints.Add(new BoolAndName(checkBoxUserSelectedPoint.Checked, pressetName));
			dataSSI.OpeningMeasureOptions.Add(new MeasureOpeningOptions(checkBoxMeasureCenter.Checked, checkBoxMeasureSides.Checked, pressetName));
		}

		/// <summary>
		/// Returns a double despite the name. It converts the offset box from the document's
		/// display length unit to API units. Negative text, unreadable text or a failed conversion,
		/// for example with no active document, all give 0.
		/// </summary>
		private double GetDimensionOffsetAsString()
		{
			try
			{
				// double.Parse reads the text box in the current culture. The table's stored
				// strings are written and read back in the invariant culture, so a preset reads
				// the same under any culture.
				double offset = double.Parse(textBoxDimensionOffsetFromWall.Text);
				if(offset < 0)
				{
					return 0;
				}
				else
				{
					offset = UnitsToApiConversionExtensionMethods.Document_Length_DUT_ToApi(offset, uiApp.ActiveUIDocument.Document);
					return offset;
				}
					
			}
			catch(System.Exception)
			{
			}
			return 0;
		}

		/// <summary>
		/// Packs three scalar settings into properties saved with the table. DisplayExpression
		/// holds the measuring height. Prefix holds "True" or "False" from bool.ToString, which
		/// Boolean.Parse reads back. Namespace holds the wall selecting depth.
		/// </summary>
		private void CopyPartOfConfiguration(DataTable dtt)
		{
			dtt.DisplayExpression = this.GetMeasuredHeightAsString();
			dtt.Prefix = checkBoxJoinElementsInSameChain.Checked.ToString();
			dtt.Namespace = GetWallSelectingOffsetAsString();
		}

		/// <summary>
		/// Filters the width or offset list by name into a new list, keeping entries whose name
		/// differs from p.
		/// </summary>
		private List<SelectWidthAndName> RemoveByNameSelecting(List<SelectWidthAndName> list, string p)
		{
			List<SelectWidthAndName> selectingOffsets = new List<SelectWidthAndName>();
			foreach (var subItem in list)
			{
				if (subItem.name != p)
				{
					selectingOffsets.Add(subItem);
				}
			}
			return selectingOffsets;
		}

		/// <summary>
		/// The third flag comes from a check box that InitializeComponent creates but never adds to
		/// any container. Its state is therefore only what FillFieldsByConfiguration last set.
		/// </summary>
		private FilteringCategories GetSelectingFilters()
		{

			FilteringCategories fc =
				new FilteringCategories(checkBoxMeasureCenter.Checked,
										checkBoxMeasureSides.Checked,
										checkBoxFilterSelectingWallsByType.Checked
										);
			return fc;
		}

		private bool IsNeededTextboxesFilled()
		{
			string offsetString = GetWallSelectingOffsetAsString();
			string heightString = GetMeasuredHeightAsString();
			return true;
		}

		/// <summary>
		/// Converts the height box to API units and returns invariant text for DisplayExpression.
		/// Negative, unreadable or unconvertible input returns "0"; for example, "-5" is stored as
		/// "0".
		/// </summary>
		private string GetMeasuredHeightAsString()
		{
			try
			{
				double offsetDouble = double.Parse(tbMeasuringHeight.Text);
				if(offsetDouble < 0)
				{
					return 0.ToString();
				}
				else
				{
					offsetDouble = UnitsToApiConversionExtensionMethods.Document_Length_DUT_ToApi(offsetDouble, uiApp.ActiveUIDocument.Document);
					return offsetDouble.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
					
			}
			catch(System.Exception)
			{
			}
			return 0.ToString();
		}

		/// <summary>
		/// Returns a double for the selectingWidth list, with the same conversion and fallback to 0
		/// as the offset getter.
		/// </summary>
		private double GetSelectingWidthAsString()
		{
			try
			{
				double offset = double.Parse(tbWallSelectingWidth.Text);
				if(offset < 0)
				{
					return 0;
				}
				else
				{
					offset = UnitsToApiConversionExtensionMethods.Document_Length_DUT_ToApi(offset, uiApp.ActiveUIDocument.Document);
					return offset;
				}
					
			}
			catch(System.Exception)
			{
			}
			return 0;
		}

		/// <summary>
		/// Rounds the typed depth to one decimal in display units before converting it. Example:
		/// 12.34 is stored as the API value of 12.3. Negative or unreadable text is stored as
		/// int.MaxValue in text form. GetValueAsUnitTypeDepth later converts that value back like
		/// any other depth.
		/// </summary>
		private string GetWallSelectingOffsetAsString()
		{
			try
			{
				double offset = double.Parse(tbWallSelectingOffset.Text);
				if(offset < 0)
				{
					return int.MaxValue.ToString();
				}
				else
				{
					offset = Math.Round(offset, 1);
					offset = UnitsToApiConversionExtensionMethods.Document_Length_DUT_ToApi(offset, uiApp.ActiveUIDocument.Document);
					return offset.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
					
			}
			catch(System.Exception)
			{
			}
			return int.MaxValue.ToString();
		}

		/// <summary>
		/// Shows FormGetValue modally and returns its ReturnValue on OK, or "" otherwise. Callers
		/// treat "" as a cancel, so confirming an empty name also aborts.
		/// </summary>
		private string GetPressetName(string caption)
		{
			FormGetValue formGetValue = new FormGetValue(caption, typeof (string));
			formGetValue.labelValue.Text = Mui.Localization.GetString("globalCaptionEnterConfigName");
			formGetValue.ShowDialog();
			if(formGetValue.DialogResult == DialogResult.OK)
			{
				return formGetValue.ReturnValue;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Saves the grid and controls under the selected preset name. If the file lacks that name,
		/// the user is asked for a new one and the preset is appended, but grid and combo box are
		/// not refreshed. Otherwise the old table and side entries are removed and rewritten.
		/// Nothing is saved when the file cannot be read.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			DataTable dtt = ((DataView) dgData.DataSource).Table.Copy();

			dtt.TableName = (string) dimensionPresetComboBox.SelectedItem;
			dtt.AcceptChanges();
			
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{

				if(!dataSSI.Ds.Tables.Contains(dtt.TableName))
				{
					string pressetName = GetPressetName(Mui.Localization.GetString("buttonSaveAs"));

					if(pressetName == "") return;
			
					dtt.TableName = pressetName;
					DataSet ds = dataSSI.Ds; 
					CopyPartOfConfiguration(dtt);
					DataTable dtt1 = dtt.Copy(); 
					ds.Tables.Add(dtt1);
					CopyOtherPartOfConfiguration(pressetName, dataSSI);
					AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					return;
				}
				else
				{
					foreach(DataTable dt in dataSSI.Ds.Tables)
					{
						if(dt.TableName == dtt.TableName)
						{
							RemoveConfiguration(dataSSI, dt.TableName);
							break;
						}
					}

					CopyPartOfConfiguration(dtt);
					DataTable dt3 = dtt.Copy();
					DataTable [] dtA = new DataTable [1];
					dtA[0] = dt3;
					dataSSI.Ds.Tables.AddRange(dtA);
					CopyOtherPartOfConfiguration(dtt.TableName, dataSSI);
					AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
				}

			}
		}

		/// <summary>
		/// Filters the filter-settings list by name into a new list, keeping entries whose name
		/// differs from p.
		/// </summary>
		private List<FilteringCategoriesAndName> RemoveByName(List<FilteringCategoriesAndName> list, string p)
		{
			List<FilteringCategoriesAndName> selectingOffsets = new List<FilteringCategoriesAndName>();
			foreach (var subItem in list)
			{
				if (subItem.name != p)
				{
					selectingOffsets.Add(subItem);
				}
			}
			return selectingOffsets;
		}

		/// <summary>
		/// Passes orientation, function and type in that order. FillFieldsByConfiguration reads
		/// them back as architectural, mechanical and structural.
		/// </summary>
		private FilteringCategoriesAndName GetSelectingFiltersAndName(string pressetName)
		{
			
			return new FilteringCategoriesAndName( checkBoxFilterByOrentation.Checked,
												   checkBoxFilterByFunction.Checked,
												   checkBoxFilterByType.Checked,
												   pressetName);
		}

		/// <summary>
		/// Length display unit of the active document, stored per preset in the positional
		/// unitTypes list.
		/// </summary>
		private ForgeTypeId GetCurrentUnitType()
		{
			return uiApp.ActiveUIDocument.Document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
		}

		/// <summary>
		/// Static twin taking the application explicitly, so the static built-in preset writer can
		/// use it.
		/// </summary>
		private static ForgeTypeId GetCurrentUnitType(UIApplication uiApp)
		{
			return uiApp.ActiveUIDocument.Document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
		}

		/// <summary>
		/// Runs on every close. It accepts pending grid edits, then stores the grid and scalar
		/// fields under the selected name and makes that name default. For an existing name only
		/// the table is swapped, and the side lists are left as read. When no file exists, a
		/// one-preset file named "Empty" is written from the grid and controls. Any exception is
		/// swallowed, so closing never fails here.
		/// </summary>
		private void SetDefaultConifguration()
		{
			try
			{
				DataView dgdv = (DataView) dgData.DataSource;
				dgdv.Table.AcceptChanges();

				DataTable dtt = dgdv.Table.Copy();
				dtt.DisplayExpression = GetMeasuredHeightAsString();
				dtt.Prefix = checkBoxJoinElementsInSameChain.Checked.ToString();
				dtt.Namespace = GetWallSelectingOffsetAsString();
				dtt.TableName = (string) dimensionPresetComboBox.SelectedItem;

				dtt.AcceptChanges();

				DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
					typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

				if(dataSSI != null)
				{
					if(!dataSSI.Ds.Tables.Contains(dtt.TableName))
					{
						dataSSI.Ds.Tables.Add(dtt);
						AppDomainUtils.ApplicationData.SerializeXml(
							new DataSetSerializationInfo(dataSSI.Ds, dtt.TableName), PreselectedWallDimensioningXML.xmlFileName);
					}
					else
					{
						foreach(DataTable dt in dataSSI.Ds.Tables)
						{
							if(dt.TableName == dtt.TableName)
							{
								dataSSI.Ds.Tables.Remove(dt.TableName);
								break;
							}
						}
					
						dataSSI.Ds.Tables.Add(dtt);
						dataSSI.DefaultTableName = dtt.TableName;
						AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					}
                

                }
				else
				{
					DataSet ds = new DataSet();
					dtt.TableName = "Empty";
					CopyPartOfConfiguration(dtt);
					ds.Tables.Add(dtt);
					DataSetSerializationInfo dataSSI_New = new DataSetSerializationInfo(ds, dtt.TableName);
					CopyOtherPartOfConfiguration(dtt.TableName, dataSSI_New);
					AppDomainUtils.ApplicationData.SerializeXml(dataSSI_New, PreselectedWallDimensioningXML.xmlFileName);
				}
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// Stores the edited table under the selected name and makes it default, replacing a table
		/// of the same name. The side lists are not touched.
		/// </summary>
		private void buttonDefault_Click(object sender, EventArgs e)
		{
			DataTable dtt = ((DataView) dgData.DataSource).Table.Copy();
			CopyPartOfConfiguration(dtt);
			dtt.TableName = (string) dimensionPresetComboBox.SelectedItem;
			dtt.AcceptChanges();
			
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{
				if(!dataSSI.Ds.Tables.Contains(dtt.TableName))
				{
					dataSSI.Ds.Tables.Add(dtt);
					AppDomainUtils.ApplicationData.SerializeXml(
						new DataSetSerializationInfo(dataSSI.Ds, dtt.TableName), PreselectedWallDimensioningXML.xmlFileName);
				}
				else
				{
					foreach(DataTable dt in dataSSI.Ds.Tables)
					{
						if(dt.TableName == dtt.TableName)
						{
							dataSSI.Ds.Tables.Remove(dt.TableName);
							break;
						}
					}
					
					dataSSI.Ds.Tables.Add(dtt);
					dataSSI.DefaultTableName = dtt.TableName;
					AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
				}
                

            }
			else
			{
				// The DataSet collection initializer adds dtt to Tables, so the new file holds
				// just this table as its default.
				AppDomainUtils.ApplicationData.SerializeXml(
					new DataSetSerializationInfo(
						new DataSet
						{
							Tables = { dtt }
						}, dtt.TableName), PreselectedWallDimensioningXML.xmlFileName);
			}
		}

		/// <summary>
		/// Removes the selected preset together with all its side entries. If presets remain and
		/// the deleted one was default, the first table in data-set order, not combo order, becomes
		/// default. If none remain, the combo box is emptied and the preset buttons are disabled.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			string currentTableName = (string) dimensionPresetComboBox.SelectedItem;
			
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{
				foreach(DataTable dt in dataSSI.Ds.Tables)
				{
					if(dt.TableName == currentTableName)
					{
						RemoveConfiguration(dataSSI, dt.TableName);
						break;
					}
				}
				
				if(dataSSI.Ds.Tables.Count != 0)
				{
					if(currentTableName == dataSSI.DefaultTableName)
					{
						dataSSI.DefaultTableName = dataSSI.Ds.Tables[0].TableName;
					}
				}
				else
				{
					IList<string> names = new List<string>();
					dimensionPresetComboBox.DataSource = 
						names;
					buttonRename.Enabled = false;
					buttonDelete.Enabled = false;
					buttonRename.Enabled = false;
				}
				

                
				AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);

			}
			
			// Reads the file again so grid, fields and combo box reflect what was saved, ending on
			// the default preset.
			DataSetSerializationInfo dataSSI_New = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI_New != null)
			{
				if(dataSSI_New.Ds.Tables.Count != 0)
				{
					dgData.DataSource = 
						dataSSI_New.Ds.Tables[dataSSI_New.DefaultTableName].DefaultView;

					FillFieldsByConfiguration(dataSSI_New.DefaultTableName, dataSSI_New);

					IList<string> names = new List<string>();

					foreach(DataTable dt in dataSSI_New.Ds.Tables)
					{
						names.Add(dt.TableName);
					}

					names = names.OrderBy(x => x).ToList();
				
					dataTView = dataSSI_New.Ds.Tables[dataSSI_New.DefaultTableName].DefaultView;

					dimensionPresetComboBox.DataSource = 
						names;                   
					dimensionPresetComboBox.SelectedText = dataSSI_New.DefaultTableName;
					dimensionPresetComboBox.SelectedItem = dataSSI_New.DefaultTableName;
				}
				else 
				if(dataSSI_New.Ds.Tables.Count == 0)
				{
					// With no presets left, the file is deleted. SetDefaultConifguration then
					// writes the grid, still bound to the deleted preset, as a single preset named
					// "Empty". The load handler runs again to rebind everything to it.
					dataSSI_New.DefaultTableName = "";
					AppDomainUtils.ApplicationData.DeleteFile(PreselectedWallDimensioningXML.xmlFileName);
					SetDefaultConifguration();
					dimensionPresetComboBox.SelectedText = "";
					dimensionPresetComboBox.SelectedItem = "";
					WallDimensioningConfiguration_Load(null, null);
				}
			}
		}

		/// <summary>
		/// Binds the grid to the selected preset from a fresh file read and fills the controls from
		/// it. A null or empty selection, as after the list is emptied, only recolours the grid.
		/// </summary>
		private void dimensionPresetComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cb = (ComboBox) sender;

			DataTable dttt = new DataTable();

			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null && !string.IsNullOrEmpty((string)cb.SelectedItem))
			{
				dgData.DataSource = dataSSI.Ds.Tables[(string) cb.SelectedItem].DefaultView;
				FillFieldsByConfiguration((string) cb.SelectedItem, dataSSI);
			}
			SetTableColors();
		}

		/// <summary>
		/// Pushes one preset's stored values into the controls, with lengths converted to display
		/// units and rounded to one decimal. Boolean.Parse on Prefix accepts "True" or "False" in
		/// any case. It is not caught here, so other text throws. Setting checkBoxUserSelectedPoint
		/// also toggles the offset box through its CheckedChanged handler.
		/// </summary>
		private void FillFieldsByConfiguration(string configurationName, DataSetSerializationInfo ds)
		{
			tbMeasuringHeight.Text = GetValueAsUnitType(configurationName, ds);
			tbWallSelectingOffset.Text = GetValueAsUnitTypeDepth(configurationName, ds);
			tbWallSelectingWidth.Text = GetValueAsUnitTypeWidth(configurationName, ds);
			textBoxDimensionOffsetFromWall.Text = GetValueAsUnitDimOffset(configurationName, ds);
			checkBoxJoinElementsInSameChain.Checked = Boolean.Parse(ds.Ds.Tables[configurationName].Prefix);
			checkBoxUserSelectedPoint.Checked = GetUserSelectedPoint(configurationName, ds);
			checkBoxMeasureCenter.Checked = GetMeasureOpeningCenter(configurationName, ds);
			checkBoxMeasureSides.Checked = GetMeasureOpeningSides(configurationName, ds);

			int index = ds.Ds.Tables.IndexOf(configurationName);
			var list = ds.filteringCategoriesAndName.OrderBy(x => x.name).ToList();
			// The list is sorted by name first. GetByName falls back to the first sorted entry
			// when no name matches, and an empty list throws.
			checkBoxFilterSelectingWallsByType.Checked = GetByName(configurationName, list).structural;
			
			// The three visible filter boxes take their fields from the entry
			// Hellper.GetSelectBySettings returns for this name from the sorted list.
			FilteringCategoriesAndName fca = Hellper.GetSelectBySettings(configurationName, list);
			checkBoxFilterByOrentation.Checked = fca.architectural;
			checkBoxFilterByFunction.Checked = fca.mechanical;
			checkBoxFilterByType.Checked = fca.structural;
			
		}

		/// <summary>
		/// The first entry with the name wins, and a preset without an entry reads as false.
		/// </summary>
		private bool GetUserSelectedPoint(string configurationName, DataSetSerializationInfo ds)
		{
			foreach (BoolAndName item in ds.userSelectedPoints)
			{
				if(item.name == configurationName)
				{
					return item.userSelectedPoint;
				}
			}
			return false;
		}

		/// <summary>
		/// Public and static, so other code can read a preset's opening options without the form.
		/// The first matching name wins, and false is returned when none matches.
		/// </summary>
		public static bool GetMeasureOpeningCenter(string configurationName, DataSetSerializationInfo ds)
		{
			foreach (var item in ds.OpeningMeasureOptions)
			{
				if (item.Name == configurationName)
				{
					return item.MeasureCenter;
				}
			}
			return false;
		}

		/// <summary>
		/// Same lookup as GetMeasureOpeningCenter, returning the sides flag.
		/// </summary>
		public static bool GetMeasureOpeningSides(string configurationName, DataSetSerializationInfo ds)
		{
			foreach (var item in ds.OpeningMeasureOptions)
			{
				if (item.Name == configurationName)
				{
					return item.MeasureSides;
				}
			}
			return false;
		}

		/// <summary>
		/// Looks up the offset by name, falling back to the list's first entry, and converts it
		/// from API to display units. The result is rounded to one decimal and formatted in the
		/// current culture, matching the double.Parse that reads it back on save. Any failure
		/// leaves the box empty.
		/// </summary>
		private string GetValueAsUnitDimOffset(string name, DataSetSerializationInfo ds)
		{
			try
			{
				SelectWidthAndName selectWidthAndName = GetByNameWidth(name, ds.dimensionOffsets);
				double t = 0;
				t = UnitsFromApiConversionExtensionMethods.Document_Length_DUT_FromApi(selectWidthAndName.selectingWidth, uiApp.ActiveUIDocument.Document, -1);
				t = Math.Round(t, 1);
				return t.ToString();
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the first entry named p, or else the list's first entry. An empty list throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static SelectWidthAndName GetByNameWidth(string p, List<SelectWidthAndName> fca)
		{
			foreach (var item in fca)
			{
				if(item.name == p)
				{
					return item;
				}
			}
			return fca[0];
		}

		/// <summary>
		/// Same fallback rule as GetByNameWidth, applied to filter settings.
		/// </summary>
		internal static FilteringCategoriesAndName GetByName(string p, List<FilteringCategoriesAndName> fca)
		{
			foreach(FilteringCategoriesAndName fc in fca)
			{
				if(fc.name == p)
				{
					return fc;
				}
			}
			return fca[0];
		}

		/// <summary>
		/// Parses DisplayExpression with the invariant culture, the form GetMeasuredHeightAsString
		/// writes it in. A stored "0" shows as "0". A missing table or unreadable text leaves the
		/// box empty.
		/// </summary>
		private string GetValueAsUnitType(string p, DataSetSerializationInfo ds)
		{
			try
			{
				int index = ds.Ds.Tables.IndexOf(p);
				double t = double.Parse(ds.Ds.Tables[p].DisplayExpression, System.Globalization.CultureInfo.InvariantCulture);
				t = UnitsFromApiConversionExtensionMethods.Document_Length_DUT_FromApi(t, uiApp.ActiveUIDocument.Document, -1);
				t = Math.Round(t, 1);
				return t.ToString();
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Reads the depth from Namespace the same way, converting a stored int.MaxValue back like
		/// any other value.
		/// </summary>
		private string GetValueAsUnitTypeDepth(string p, DataSetSerializationInfo ds)
		{
			try
			{
				int index = ds.Ds.Tables.IndexOf(p);
				double t = double.Parse(ds.Ds.Tables[p].Namespace, System.Globalization.CultureInfo.InvariantCulture);
				t = UnitsFromApiConversionExtensionMethods.Document_Length_DUT_FromApi(t, uiApp.ActiveUIDocument.Document, -1);
				t = Math.Round(t, 1);
				return t.ToString();
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Reads the width from the selectingWidth list by name, with the same fallback and
		/// rounding as the offset.
		/// </summary>
		private string GetValueAsUnitTypeWidth( string name, DataSetSerializationInfo ds)
		{
			try
			{
				SelectWidthAndName selectWidthAndName = GetByNameWidth(name, ds.selectingWidth);
				double t = 0;
				t = UnitsFromApiConversionExtensionMethods.Document_Length_DUT_FromApi(selectWidthAndName.selectingWidth, uiApp.ActiveUIDocument.Document, -1);
				t = Math.Round(t, 1);
				return t.ToString();
			}
			catch(System.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Saves the current preset as default on every close path, including Insert Dimension and
		/// Close. It then records position and size for the next instance's SetPosition.
		/// </summary>
		private void WallDimensioningConfiguration_FormClosing(object sender, FormClosingEventArgs e)
		{
			SetDefaultConifguration();

			locationX = this.Location.X;
			locationY = this.Location.Y;

			formHeight = this.Height;
			formWidth = this.Width;
		}

		/// <summary>
		/// Keeps focus in the box while its text is negative or not a number, so an empty box
		/// cannot be left. Negative text also turns the box red. Parsing uses the current culture,
		/// like the save path.
		/// </summary>
		private void tbMeasuringHeight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(double.Parse(tbMeasuringHeight.Text) < 0)
				{
					tbMeasuringHeight.BackColor = Color.Red;
					e.Cancel = true;
					MessageBox.Show(Mui.Localization.GetString("messageEnterPositiveNumber"));
				}
				else
				{
					tbMeasuringHeight.BackColor = Color.White;
				}
			}
			catch(FormatException)
			{
				e.Cancel = true;
				MessageBox.Show("You need to enter a positive number");
			}
		}

		/// <summary>
		/// Same rule for the selecting depth. Here unreadable text also turns the box red.
		/// </summary>
		private void tbWallSelectingOffset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(double.Parse(tbWallSelectingOffset.Text) < 0)
				{
					tbWallSelectingOffset.BackColor = Color.Red;
					e.Cancel = true;
					MessageBox.Show(Mui.Localization.GetString("messageEnterPositiveNumber"));
				}
				else
				{
					tbWallSelectingOffset.BackColor = Color.White;
				}
			}
			catch(FormatException)
			{
				tbWallSelectingOffset.BackColor = Color.Red;
				e.Cancel = true;
				MessageBox.Show("You need to enter a positive number");
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Renames the selected preset to a name supplied by the user, and default status moves
		/// with it. The grid and controls are saved under the new name in the same step. An
		/// existing name is refused with a message, and nothing changes.
		/// </summary>
		private void buttonRename_Click(object sender, EventArgs e)
		{
			string currentPressetName = (string) dimensionPresetComboBox.SelectedItem;

			string pressetName = GetPressetName(Mui.Localization.GetString("buttonRename"));
			if (pressetName == "") return;

			DataTable dtt = ((DataView) dgData.DataSource).Table.Copy();
			dtt.TableName = pressetName;
			dtt.AcceptChanges();

			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{

				if(!dataSSI.Ds.Tables.Contains(pressetName))
				{
					DataTable currentTable = dataSSI.Ds.Tables[currentPressetName];

					if(dataSSI.DefaultTableName == currentPressetName)
					{
						dataSSI.DefaultTableName = pressetName;
					}
					
					RemoveConfiguration(dataSSI, currentPressetName);

					CopyPartOfConfiguration(dtt);
					DataTable dtt1 = dtt.Copy();					
					dataSSI.Ds.Tables.Add(dtt1);

					CopyOtherPartOfConfiguration(pressetName, dataSSI);

					AppDomainUtils.ApplicationData.SerializeXml(dataSSI, PreselectedWallDimensioningXML.xmlFileName);
					RefreshConfigurationComboBox(pressetName);
					return;
				}
				else
				{
					string messageBody = Mui.Localization.GetString("messagePreselectedSettingExists");
					string title = Mui.Localization.GetString("messageBoxCaptionMessage");
					System.Windows.Forms.MessageBox.Show(messageBody, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}

			}
		}

		/// <summary>
		/// Rebinds grid, fields and combo box to selectedConfiguration from a fresh file read, then
		/// enables the preset buttons.
		/// </summary>
		private void RefreshConfigurationComboBox(string selectedConfiguration)
		{
			DataSetSerializationInfo dataSSI = (DataSetSerializationInfo) AppDomainUtils.ApplicationData.DeserializeXml(
				typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

			if(dataSSI != null)
			{
				dgData.DataSource = dataSSI.Ds.Tables[selectedConfiguration].DefaultView;
				dataTView = dataSSI.Ds.Tables[selectedConfiguration].DefaultView;
				FillFieldsByConfiguration(selectedConfiguration, dataSSI);
				
				IList<string> names = new List<string>();

				foreach(DataTable dt in dataSSI.Ds.Tables)
				{
					names.Add(dt.TableName);
				}

				names = names.OrderBy(x => x).ToList();


				dimensionPresetComboBox.DataSource = 
					names;                   
				dimensionPresetComboBox.SelectedText = selectedConfiguration;
				dimensionPresetComboBox.SelectedItem = selectedConfiguration;
			}
		
			buttonRename.Enabled = true;
			buttonDelete.Enabled = true;
			buttonDefault.Enabled = true;
		}

		/// <summary>
		/// Same rule for the selecting width: negative or unreadable text turns the box red and
		/// keeps focus there.
		/// </summary>
		private void tbWallSelectingWidth_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(double.Parse(tbWallSelectingWidth.Text) < 0)
				{
					tbWallSelectingWidth.BackColor = Color.Red;
					e.Cancel = true;
					MessageBox.Show(Mui.Localization.GetString("messageEnterPositiveNumber"));
				}
				else
				{
					tbWallSelectingWidth.BackColor = Color.White;
				}
			}
			catch(FormatException)
			{
				tbWallSelectingWidth.BackColor = Color.Red;
				e.Cancel = true;
				MessageBox.Show(Mui.Localization.GetString("messageEnterPositiveNumber"));
			}
		}

		private void WallDimensioningConfiguration_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}

		/// <summary>
		/// Wired to HelpRequested for F1. It opens the address in the component parameter
		/// "EHelpUrl" when that is set, and a fixed help page otherwise.
		/// </summary>
		public void OpenHelp(object sender, HelpEventArgs hlpevent)
		{
			if(CurrentComponent.Component.Parameters.GetValue("EHelpUrl") != null)
			{
				HttpLinkLauncher.OpenLink(CurrentComponent.Component.Parameters.GetValue("EHelpUrl"));
			}
			else
			{
				HttpLinkLauncher.OpenLink("http://www.help-center.example/Quick-Dimensions-E-Help-001/");
			}
		}

		/// <summary>
		/// Same rule for the offset from the wall finish.
		/// </summary>
		private void textBoxDimensionOffsetFromWall_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(double.Parse(textBoxDimensionOffsetFromWall.Text) < 0)
				{
					textBoxDimensionOffsetFromWall.BackColor = Color.Red;
					e.Cancel = true;
					MessageBox.Show(Mui.Localization.GetString("messageEnterPositiveNumber"));
				}
				else
				{
					textBoxDimensionOffsetFromWall.BackColor = Color.White;
				}
			}
			catch(FormatException)
			{
				textBoxDimensionOffsetFromWall.BackColor = Color.Red;
				e.Cancel = true;
				MessageBox.Show(Mui.Localization.GetString("messageEnterPositiveNumber"));
			}
		}

		/// <summary>
		/// The offset box can be edited only while this check box is clear. Its value is still read
		/// and stored on save either way.
		/// </summary>
		private void checkBoxUserSelectedPoint_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBoxUserSelectedPoint.Checked)
			{
				textBoxDimensionOffsetFromWall.Enabled = false;
			}
			else
			{
				textBoxDimensionOffsetFromWall.Enabled = true;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using IxneVio.Utilities;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm
    {
        /// <summary>The categories the dialog offers, in its order.</summary>
        static readonly BuiltInCategory[] offeredCategories =
        {
            BuiltInCategory.OST_Walls, BuiltInCategory.OST_Doors, BuiltInCategory.OST_Windows, BuiltInCategory.OST_Floors,
            BuiltInCategory.OST_StructuralFraming, BuiltInCategory.OST_StructuralColumns, BuiltInCategory.OST_Columns,
            BuiltInCategory.OST_StructuralFoundation, BuiltInCategory.OST_GenericModel, BuiltInCategory.OST_PipeCurves,
            BuiltInCategory.OST_DuctCurves, BuiltInCategory.OST_Rebar, BuiltInCategory.OST_Lines,
        };

        public FormCategoryShowDataForm()
        {
            InitializeComponent();
            Localization.SetControlsText(this);
        }

        /// <summary>Opens on the stored default settings of the given application's document.</summary>
        public FormCategoryShowDataForm(UIApplication uiApp) : this()
        {
            _uiApp = uiApp;
            columnMode.Items.AddRange(Enum.GetNames(typeof(DimensionCreationMode)));
            FormCategoryShowDataSettings settings = LoadDefaultSettings();
            foreach (BuiltInCategory category in offeredCategories)
            {
                int index = settings.categories.IndexOf((int)category);
                DimensionCreationMode mode = index < 0 ? DimensionCreationMode.FaceToFace : settings.modes[index];
                dgCategories.Rows.Add(index >= 0, Category.GetCategory(uiApp.ActiveUIDocument.Document, category).Name, mode.ToString());
            }
            checkBoxGrids.Checked = settings.grids;
            checkBoxKilnoti.Checked = settings.kilnoti;
            checkBoxOneDimensionLine.Checked = settings.oneDimensionLine;
        }

        /// <summary>The stored default settings; walls face to face when none are stored.</summary>
        static FormCategoryShowDataSettings LoadDefaultSettings()
        {
            FormCategoryShowDataSettings settings = (FormCategoryShowDataSettings)AppDomainUtils.ApplicationData.DeserializeXml(
                typeof(FormCategoryShowDataSettings), FormCategoryShowDataSettings.xmlFileName, true);
            if (settings == null)
            {
                settings = new FormCategoryShowDataSettings();
                settings.categories.Add((int)BuiltInCategory.OST_Walls);
                settings.modes.Add(DimensionCreationMode.FaceToFace);
            }
            return settings;
        }

        FormCategoryShowDataSettings GetSettings()
        {
            FormCategoryShowDataSettings settings = new FormCategoryShowDataSettings
            {
                grids = checkBoxGrids.Checked,
                kilnoti = checkBoxKilnoti.Checked,
                oneDimensionLine = checkBoxOneDimensionLine.Checked
            };
            for (int i = 0; i < offeredCategories.Length; i++)
            {
                DataGridViewRow row = dgCategories.Rows[i];
                if (Equals(row.Cells[columnDimension.Index].Value, true))
                {
                    settings.categories.Add((int)offeredCategories[i]);
                    settings.modes.Add((DimensionCreationMode)Enum.Parse(typeof(DimensionCreationMode), (string)row.Cells[columnMode.Index].Value));
                }
            }
            return settings;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            dgCategories.EndEdit();
            AppDomainUtils.ApplicationData.SerializeXml(GetSettings(), FormCategoryShowDataSettings.xmlFileName);
        }

        /// <summary>
        /// Asks for the point and the reference element, then dimensions what the line between
        /// them crosses with the dialog's settings. Esc while picking cancels.
        /// </summary>
        public Result PickPointAndElementAndDimension()
        {
            FormCategoryShowDataSettings settings = GetSettings();
            if (settings.categories.Count == 0 && !settings.grids)
                return Result.Cancelled;
            try
            {
                Selection selection = _uiApp.ActiveUIDocument.Selection;
                _startPoint = selection.PickPoint(Localization.GetString("messagePickDimensionPoint"));
                Reference reference = selection.PickObject(ObjectType.Element, Localization.GetString("messagePickReferenceElement"));
                oneOfMultipleWall = GetElementFromReference(reference, _uiApp);
                globalSelectedPoint = reference.GlobalPoint;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            List<ElementFilter> filters = settings.categories.Select(x => (ElementFilter)new ElementCategoryFilter((BuiltInCategory)x)).ToList();
            Dictionary<ElementId, DimensionCreationMode> dimInfo = new Dictionary<ElementId, DimensionCreationMode>();
            for (int i = 0; i < settings.categories.Count; i++)
                dimInfo[new ElementId((BuiltInCategory)settings.categories[i])] = settings.modes[i];
            pickPointPickElement(filters.Count == 0 ? null : new LogicalOrFilter(filters), dimInfo, settings.grids);
            return Result.Succeeded;
        }
    }
}

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities.AppDomainUtils;
using Xunit;

namespace SmartDimensions.Tests
{
    /// <summary>
    /// The wall dimensioning configuration dialog, shown under Xvfb and driven by clicks; its name
    /// name prompts are answered by <see cref="Naming"/>.
    /// </summary>
    public class WallDimensioningConfigurationTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "walldim-" + Guid.NewGuid().ToString("N"));
        readonly UIApplication uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application()) { ActiveUIDocument = new UIDocument(new Document()) };
        readonly WallDimensioningConfigurationForm form;

        public WallDimensioningConfigurationTests()
        {
            ApplicationData.Folder = folder;
            form = new WallDimensioningConfigurationForm { uiApp = uiApp };
        }

        public void Dispose()
        {
            form.Dispose();
            ApplicationData.Folder = null;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        static DataSetSerializationInfo File() =>
            (DataSetSerializationInfo)ApplicationData.DeserializeXml(typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);

        T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        string Preset => (string)Get<System.Windows.Forms.ComboBox>("dimensionPresetComboBox").SelectedItem;

        /// <summary>Runs the action; the name prompt it opens is answered with the name and OK.</summary>
        static void Naming(string name, Action action)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var prompt in Application.OpenForms.OfType<IxneVio.Revit.Extentions.Common.Controls.FormGetValue>().ToList())
                    {
                        prompt.Controls.Find("textBoxValue", true).Single().Text = name;
                        ((Button)prompt.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>Runs the action under the culture; the presets' numbers read the same under any.</summary>
        internal static void InCulture(string name, Action action)
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
            try { action(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void LoadWithNoFileWritesTheDefaultPresets()
        {
            form.Show();

            var file = File();
            Assert.Equal(new[] { "External Walls (Outside Dimensioning)", "Grids&Walls", "Walls (Internal Dimensioning)" },
                file.Ds.Tables.Cast<System.Data.DataTable>().Select(t => t.TableName).OrderBy(n => n));
            Assert.Equal("Grids&Walls", file.DefaultTableName);
            Assert.Equal("Grids&Walls", Preset);
            Assert.Equal("1.5", Get<TextBox>("tbMeasuringHeight").Text);
        }

        [Fact]
        public void LoadGivesAnOlderFileOneEntryPerPresetInTheListsItLacks()
        {
            WallDimensioningConfigurationForm.InitializeDefaultConfiguration(uiApp);
            var older = File();
            ApplicationData.SerializeXml(new DataSetSerializationInfo(older.Ds, older.DefaultTableName) { filteringCategoriesAndName = older.filteringCategoriesAndName },
                PreselectedWallDimensioningXML.xmlFileName);

            form.Show();

            var file = File();
            Assert.All(new[] { file.selectingWidth.Count, file.dimensionOffsets.Count, file.userSelectedPoints.Count, file.OpeningMeasureOptions.Count }, n => Assert.Equal(3, n));
            Assert.Equal("100", Get<TextBox>("tbWallSelectingWidth").Text);
            Assert.True(Get<System.Windows.Forms.CheckBox>("checkBoxMeasureSides").Checked);
        }

        [Fact]
        public void SaveAsRenameAndDeleteChangeTheFileAsTheDialogShows()
        {
            form.Show();
            Get<System.Windows.Forms.CheckBox>("checkBoxFilterByType").Checked = true;

            Naming("Mine", () => Get<Button>("buttonSaveAs").PerformClick());
            Assert.Equal("Mine", Preset);
            Assert.True(File().Ds.Tables.Contains("Mine"));
            Assert.True(File().filteringCategoriesAndName.Single(f => f.name == "Mine").structural);

            Naming("Ours", () => Get<Button>("buttonRename").PerformClick());
            var file = File();
            Assert.Equal("Ours", Preset);
            Assert.False(file.Ds.Tables.Contains("Mine"));
            Assert.True(file.filteringCategoriesAndName.Single(f => f.name == "Ours").structural);
            Assert.True(Get<System.Windows.Forms.CheckBox>("checkBoxFilterByType").Checked);

            Get<Button>("buttonDelete").PerformClick();
            Assert.Equal(3, File().Ds.Tables.Count);
            Assert.False(File().Ds.Tables.Contains("Ours"));
            Assert.Equal(File().DefaultTableName, Preset);

            // Deleting the last preset leaves the dialog on one written from the grid.
            for (int i = 0; i < 3; i++) Get<Button>("buttonDelete").PerformClick();
            Assert.Equal("Empty", File().Ds.Tables.Cast<System.Data.DataTable>().Single().TableName);
            Assert.Equal("Empty", Preset);

            // On the way, the combo box is rebound to an empty list; .NET then raises
            // SelectedIndexChanged with no selection (Mono does not, so it is raised here).
            var combo = Get<System.Windows.Forms.ComboBox>("dimensionPresetComboBox");
            combo.DataSource = new System.Collections.Generic.List<string>();
            typeof(System.Windows.Forms.ComboBox).GetMethod("OnSelectedIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void EditingTheActivationRowLabelKeepsTheChains()
        {
            form.Show();
            DataGridView grid = Get<DataGridView>("dgData");

            grid[0, 0].Value = "Chains";

            Assert.Equal("Chains", grid[0, 0].Value);
            Assert.False(grid[1, 1].ReadOnly);
        }

        [Fact]
        public void PresetsReadAndSaveTheSameUnderAGermanCulture() => InCulture("de-DE", () =>
        {
            form.Show();
            Assert.Equal("1,5", Get<TextBox>("tbMeasuringHeight").Text);
            Get<TextBox>("tbMeasuringHeight").Text = "2,5";

            Get<Button>("buttonClose").PerformClick();
            var table = File().Ds.Tables["Grids&Walls"];
            Assert.Equal(2.5 / 0.3048, double.Parse(table.DisplayExpression, System.Globalization.CultureInfo.InvariantCulture), 6);
            Assert.Equal(1 / 0.3048, double.Parse(table.Namespace, System.Globalization.CultureInfo.InvariantCulture), 6);
        });

        [Theory]
        [InlineData("-1")]
        [InlineData("abc")]
        public void ANegativeOrNonNumericHeightIsRefused(string height)
        {
            form.Show();
            TextBox box = Get<TextBox>("tbMeasuringHeight");
            box.Text = height;
            var e = new CancelEventArgs();

            RevitModel.ClosingDialogs(() =>
                typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e }));

            Assert.True(e.Cancel);
        }

        [Fact]
        public void ClosingSavesThePresetAsTheDefault()
        {
            form.Show();
            Get<System.Windows.Forms.ComboBox>("dimensionPresetComboBox").SelectedItem = "Walls (Internal Dimensioning)";
            Get<TextBox>("tbMeasuringHeight").Text = "2";

            Get<Button>("buttonClose").PerformClick();

            var file = File();
            Assert.Equal("Walls (Internal Dimensioning)", file.DefaultTableName);
            Assert.Equal(2 / 0.3048, double.Parse(file.Ds.Tables["Walls (Internal Dimensioning)"].DisplayExpression), 6);
        }
    }
}

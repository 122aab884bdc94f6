using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Ac.Mui;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.Extentions.AppVerCheckUtils;
using IxneVio.Revit.SmartDimensions;
using IxneVio.Revit.SmartDimensions.Applications;
using IxneVio.Revit.SmartDimensions.Commands;
using IxneVio.Revit.SmartDimensions.Menu;
using IxneVio.Utilities.AppDomainUtils;
using Xunit;

namespace SmartDimensions.Tests
{
    /// <summary>Startup, ribbon, view change, dock menu, help and update, and the licence gate (one class: the menu state is static).</summary>
    public class StartupTests
    {
        static string Short(PushButton b) => b?.Name.Split('.').Last();

        static PulldownButton StartWithUpdateServer(UIControlledApplication app, string latest)
        {
            string server = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(server);
            if (latest != null)
                File.WriteAllText(Path.Combine(server, "SmartDimensions.txt"), latest);
            VersionCheck.ServerAddress = new Uri(server + "/").AbsoluteUri;
            Assert.Equal(Result.Succeeded, new StartUp().OnStartup(app));
            return (PulldownButton)app.GetRibbonPanels("IxneVio").Single(p => p.Name == CurrentComponentId.Id).GetItems().Single();
        }

        /// <summary>Runs the entry's command as Revit does (its class from its assembly); gives what it printed.</summary>
        static string Run(PushButton entry)
        {
            var command = (IExternalCommand)Activator.CreateInstance(Assembly.LoadFrom(entry.AssemblyName).GetType(entry.ClassName));
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                string message = null;
                Assert.Equal(Result.Succeeded, command.Execute(new ExternalCommandData { Application = new UIApplication(new Application()) }, ref message, new ElementSet()));
            }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        [Fact]
        public void StartupBuildsTheDropDownInOrder()
        {
            var button = StartWithUpdateServer(new UIControlledApplication(new Application()), null);

            Assert.Equal(new[] { "SmartDimensions", "InsertDimension", "DimensionLevels", null,
                "CommandPreselectedWallsDimensioningConfiguration", "CommandSameOrientationDimensioning", "PreselectedWallsDimensioning", null,
                "CommandJoinDimensions", "CommandChangeDimensionOffset", "ChangeDimensionOffsetFromDimension", null, "EHelpWeb", "About" },
                button.Entries.Select(Short));
            Assert.Equal("Join parallel dimensions into one dimension string.", button.GetItems()[6].ToolTip);
            Assert.All(button.GetItems(), b => Assert.Equal(EHelpWeb.GetHelpURL(), b.GetContextualHelp().HelpPath));
        }

        [Fact]
        public void UpdateEntryComesLastWhenTheServerHasANewerBuildAndOpensItsAddress()
        {
            var button = StartWithUpdateServer(new UIControlledApplication(new Application()), "2099.0.0 http://localhost/smart-dimensions/update");

            Assert.Equal("commandUpdate", Short(button.Entries.Last()));
            Assert.Equal("Update Smart Dimensions", button.Entries.Last().ItemText);
            Assert.Contains("Cannot open http://localhost/smart-dimensions/update:", Run(button.Entries.Last()));
        }

        [Fact]
        public void EHelpOpensTheHelpAddress()
        {
            var button = StartWithUpdateServer(new UIControlledApplication(new Application()), null);

            Assert.Contains("Cannot open http://www.vendor.example/products/smart-dimensions/e-help:", Run(button.Entries.Single(e => Short(e) == "EHelpWeb")));
        }

        [Fact]
        public void AboutShowsTheAboutBox()
        {
            var button = StartWithUpdateServer(new UIControlledApplication(new Application()), null);

            Assert.Equal(new[] { "About" }, RevitModel.ClosingDialogs(() => Run(button.Entries.Single(e => Short(e) == "About"))));
        }

        [Fact]
        public void AboutIsLeftOutUnderANetworkLicence()
        {
            var licenceType = CurrentPackage.Package.Parameters.Single(p => p.Name == "LicenceType");
            licenceType.Value = "Network";
            try
            {
                Assert.DoesNotContain("About", StartWithUpdateServer(new UIControlledApplication(new Application()), null).Entries.Select(Short));
            }
            finally { licenceType.Value = "Single"; }
        }

        [Fact]
        public void StartupMakesNoRibbonWithoutItsComponentInThePackage()
        {
            var component = CurrentComponent.Component;
            var app = new UIControlledApplication(new Application());
            CurrentPackage.Package.Components.Remove(component);
            try
            {
                Assert.Equal(Result.Failed, new StartUp().OnStartup(app));
                Assert.Empty(app.TabNames);
            }
            finally { CurrentPackage.Package.Components.Add(component); }
        }

        [Fact]
        public void ViewChangeEnablesTheOffsetCommandsInPlansOnly()
        {
            var app = new UIControlledApplication(new Application());
            var button = StartWithUpdateServer(app, "2024.1.0 http://localhost/same-build");
            var document = new Document();
            var offsets = button.GetItems().Where(b => b.Name.Contains("ChangeDimensionOffset")).ToList();

            app.RaiseViewActivated(document, document.Add(new View { ViewType = ViewType.ThreeD }));
            Assert.Equal(new[] { false, false }, offsets.Select(b => b.Enabled));
            app.RaiseViewActivated(document, document.Add(new ViewPlan { ViewType = ViewType.CeilingPlan }));
            Assert.Equal(new[] { true, true }, offsets.Select(b => b.Enabled));
        }

        [Fact]
        public void DockMenuHasItsThreeGroups()
        {
            var menu = new DocableAppLauncher().CreateDocableAplicationMenus(new UIApplication(new Application()));

            Assert.Equal(new[] { "Dimensions between Elements", "Wall Dimensions", "Modify" }, menu.MenuGroups.Select(g => g.Definition.Text));
            Assert.Equal(new[] { "CommandJoinDimensions", "CommandChangeDimensionOffset", "ChangeDimensionOffsetFromDimension" },
                menu.MenuGroups[2].MenuItems.Select(i => i.ClassName.Split('.').Last()));
        }

        [Fact]
        public void HelpUrlTakesTheAppDomainThenTheComponentThenTheBuiltInAddress()
        {
            var parameters = CurrentComponent.Component.Parameters;
            var eHelp = parameters.Single(p => p.Name == "EHelpUrl");
            try
            {
                Assert.Equal(eHelp.Value, EHelpWeb.GetHelpURL());
                ConfigAppDomain.InitAppDomain(Localization.Language, "IxneVio", "SmartDimensions", "http://localhost/app-domain-help");
                Assert.Equal("http://localhost/app-domain-help", EHelpWeb.GetHelpURL());
                ConfigAppDomain.InitAppDomain(Localization.Language, "IxneVio", "SmartDimensions", " ");
                parameters.Remove(eHelp);
                Assert.Equal("http://www.vendor.example/products/quick-dimensions/e-help", EHelpWeb.GetHelpURL());
            }
            finally
            {
                ConfigAppDomain.InitAppDomain(Localization.Language, "IxneVio", "SmartDimensions", null);
                if (!parameters.Contains(eHelp)) parameters.Add(eHelp);
            }
        }

        [Fact]
        public void CoreCommandLeavesItsActionUnrunWhenTheLicenceRefuses()
        {
            var uiApp = RevitModel.OpenPlan();
            var doc = uiApp.ActiveUIDocument.Document;
            doc.Add(new Level { Elevation = 10, Category = new Category(BuiltInCategory.OST_Levels, "Levels") });
            uiApp.Pick(new XYZ(0, 0, 10), doc.ActiveView.GenLevel);
            var command = (IExternalCommand)Activator.CreateInstance(typeof(StartUp).Assembly.GetType("IxneVio.Revit.SmartDimensions.Commands.DimensionLevels"));
            string message = null;

            command.Execute(new ExternalCommandData { Application = uiApp }, ref message, new ElementSet());

            Assert.Equal(2, uiApp.ActiveUIDocument.Selection.Picks.Count);
            Assert.Empty(doc.Elements.OfType<Dimension>());
            Assert.Contains(TaskDialog.Shown, s => s.Contains("No licence"));
        }
    }
}

// The host example: does Revit's part with the stand-in (stubs/RevitAPI) and no more. It reads the add-in's
// .addin manifest, makes a small model, starts the add-in, prints its ribbon, raises view changes, prints
// the dock menu and runs the command named on the command line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Application = Autodesk.Revit.ApplicationServices.Application;
using View = Autodesk.Revit.DB.View;

static class Program
{
    static int Main(string[] args)
    {
        string manifest = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxneVio.Revit.SmartDimensions.addin");
        XElement addIn = XDocument.Load(manifest).Descendants("AddIn").First(a => (string)a.Attribute("Type") == "Application");
        Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifest), (string)addIn.Element("Assembly")));
        Console.WriteLine("Add-in: " + (string)addIn.Element("Name") + " (" + (string)addIn.Element("FullClassName") + ")");

        var application = new Application();
        var document = new Document();
        Level level = document.Add(new Level { Name = "Level 1", Category = new Category(BuiltInCategory.OST_Levels, "Levels") });
        var plan = document.Add(new ViewPlan { Name = "Level 1", ViewType = ViewType.FloorPlan, GenLevel = level });
        var threeD = document.Add(new View { Name = "{3D}", ViewType = ViewType.ThreeD, ViewDirection = new XYZ(-1, 1, -1).Normalize() });
        var walls = new[] { (new XYZ(0, 0, 0), new XYZ(20, 0, 0)), (new XYZ(20, 0, 0), new XYZ(20, 15, 0)), (new XYZ(20, 15, 0), new XYZ(0, 15, 0)) }
            .Select(w => document.Add(new Wall { Name = "Basic Wall", Width = 0.8, LevelId = level.Id, Location = new LocationCurve(Line.CreateBound(w.Item1, w.Item2)), Category = new Category(BuiltInCategory.OST_Walls, "Walls") }))
            .ToList();
        document.Add(new FamilyInstance { Name = "Door", Host = walls[0], Location = new LocationPoint(new XYZ(8, 0, 0)), Category = new Category(BuiltInCategory.OST_Doors, "Doors") });
        document.Add(new Grid { Name = "A", Curve = Line.CreateBound(new XYZ(-5, -5, 0), new XYZ(-5, 20, 0)), Category = new Category(BuiltInCategory.OST_Grids, "Grids") });
        document.ActiveView = plan;
        var uiApplication = new UIApplication(application) { ActiveUIDocument = new UIDocument(document) };
        Console.WriteLine("Model: " + string.Join(", ", document.Elements.GroupBy(e => e.GetType().Name).Select(g => g.Count() + " " + g.Key)));

        var controlled = new UIControlledApplication(application);
        var startUp = (IExternalApplication)Activator.CreateInstance(assembly.GetType((string)addIn.Element("FullClassName")));
        Console.WriteLine("OnStartup: " + startUp.OnStartup(controlled));
        PrintRibbon(controlled);

        foreach (View view in new View[] { plan, threeD })
        {
            controlled.RaiseViewActivated(document, view);
            Console.WriteLine("View activated: " + view.Name + " (" + view.ViewType + ")");
            foreach (PushButton button in Buttons(controlled).Where(b => b.Name.Contains("ChangeDimensionOffset")))
                Console.WriteLine("  " + button.ItemText + ": " + (button.Enabled ? "enabled" : "disabled"));
        }

        // The dock host is told the add-in's menu class, as Revit is told its application class.
        var dock = (IDocableMenuCreator)Activator.CreateInstance(assembly.GetType("IxneVio.Revit.SmartDimensions.Menu.DocableAppLauncher"));
        Console.WriteLine("Dock menu:");
        foreach (var group in dock.CreateDocableAplicationMenus(uiApplication).MenuGroups)
        {
            Console.WriteLine("  " + group.Definition.Text);
            foreach (var item in group.MenuItems)
                Console.WriteLine("    " + item.Text + " -> " + item.ClassName);
        }

        if (args.Length == 0)
            return 0;
        Type commandType = assembly.GetType(args[0]) ?? assembly.GetType("IxneVio.Revit.SmartDimensions.Commands." + args[0]);
        if (commandType == null)
        {
            Console.WriteLine("No command " + args[0]);
            return 1;
        }
        // A dialog the command shows is read out and closed, as a user would do.
        System.Windows.Forms.Application.Idle += (s, e) =>
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                Console.WriteLine("[Dialog] " + form.Text + ": " + string.Join(" | ", form.Controls.Cast<Control>().Select(c => c.Text).Where(t => t.Length > 0)));
                form.Close();
            }
        };
        string message = null;
        Console.WriteLine("Running " + commandType.FullName);
        Result result = ((IExternalCommand)Activator.CreateInstance(commandType)).Execute(new ExternalCommandData { Application = uiApplication }, ref message, new ElementSet());
        Console.WriteLine("Result: " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")"));
        Console.WriteLine("Dimensions in the model: " + document.Elements.OfType<Dimension>().Count());
        return 0;
    }

    static System.Collections.Generic.IEnumerable<PushButton> Buttons(UIControlledApplication controlled) =>
        controlled.TabNames.SelectMany(controlled.GetRibbonPanels).SelectMany(p => p.GetItems()).OfType<PulldownButton>().SelectMany(b => b.GetItems());

    static void PrintRibbon(UIControlledApplication controlled)
    {
        foreach (string tab in controlled.TabNames)
            foreach (RibbonPanel panel in controlled.GetRibbonPanels(tab))
            {
                Console.WriteLine("Ribbon tab " + tab + ", panel " + panel.Title + " (" + panel.Name + ")");
                foreach (RibbonItem item in panel.GetItems())
                {
                    Console.WriteLine("  [" + item.GetType().Name + "] " + item.ItemText + ", help " + item.GetContextualHelp()?.HelpPath);
                    if (item is PulldownButton pulldown)
                        foreach (PushButton button in pulldown.Entries)
                            Console.WriteLine(button == null ? "    ----" : "    " + button.ItemText + (button.Image != null ? " [icon]" : "") + " -> " + button.ClassName + "\n        " + button.ToolTip);
                }
            }
    }
}

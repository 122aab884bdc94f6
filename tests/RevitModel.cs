using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SmartDimensions.Tests
{
    /// <summary>
    /// A small stand-in model for the tests: a document with its active view, grids and dimensions,
    /// the add-in's entry points that the tests cannot name, and dialogs answered as by OK.
    /// </summary>
    static class RevitModel
    {
        public static UIApplication Open(View view)
        {
            var doc = new Document();
            doc.ActiveView = doc.Add(view);
            return new UIApplication(new Autodesk.Revit.ApplicationServices.Application()) { ActiveUIDocument = new UIDocument(doc) };
        }

        /// <summary>A plan view of a level at 0.</summary>
        public static UIApplication OpenPlan()
        {
            var uiApp = Open(new ViewPlan { Name = "Level 1" });
            var doc = uiApp.ActiveUIDocument.Document;
            doc.ActiveView.GenLevel = doc.Add(new Level { Name = "Level 1", Category = new Category(BuiltInCategory.OST_Levels, "Levels") });
            return uiApp;
        }

        /// <summary>A wall on the active view's level along its location line.</summary>
        public static Wall Wall(Document doc, double x0, double y0, double x1, double y1, double width = 1) =>
            doc.Add(new Wall
            {
                Location = new LocationCurve(Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0))),
                Width = width, LevelId = doc.ActiveView.GenLevel.Id, Category = new Category(BuiltInCategory.OST_Walls, "Walls")
            });

        /// <summary>Esc in the middle of the picks.</summary>
        public static readonly object Esc = new Autodesk.Revit.Exceptions.OperationCanceledException();

        public static void Pick(this UIApplication uiApp, params object[] picks)
        {
            foreach (var p in picks) uiApp.ActiveUIDocument.Selection.Picks.Enqueue(p);
        }

        /// <summary>A grid through the point along the direction.</summary>
        public static Grid Grid(Document doc, XYZ point, XYZ direction) =>
            doc.Add(new Grid { Curve = Line.CreateBound(point - direction * 100, point + direction * 100), Category = new Category(BuiltInCategory.OST_Grids, "Grids") });

        /// <summary>A dimension between the grids, its line through the point along the direction.</summary>
        public static Dimension Dimension(Document doc, XYZ point, XYZ direction, params Grid[] grids)
        {
            var ra = new ReferenceArray();
            foreach (var g in grids) ra.Append(new Reference(g));
            return doc.Create.NewDimension(doc.ActiveView, Line.CreateUnbound(point, direction), ra);
        }

        /// <summary>Calls a method of the add-in by type and name (internal and private ones too).</summary>
        public static object Call(string typeName, string method, params object[] args)
        {
            var type = Type.GetType(typeName + ", IxneVio.Revit.SmartDimensions", true);
            var m = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            return m.Invoke(m.IsStatic ? null : Activator.CreateInstance(type, true), args);
        }

        /// <summary>Runs the action, closing every dialog it opens; gives the dialogs' captions.</summary>
        public static List<string> ClosingDialogs(Action run)
        {
            var captions = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => { foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList()) { captions.Add(f.Text); f.Close(); } };
                timer.Start();
                run();
            }
            return captions;
        }
    }
}

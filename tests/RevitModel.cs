using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;

namespace SmartDimensions.Tests
{
    /// <summary>
    /// Beside StandInModel: grids and dimensions, Esc among the picks, the add-in's entry points that
    /// the tests cannot name, and dialogs answered as by OK.
    /// </summary>
    static class RevitModel
    {
        /// <summary>Esc in the middle of the picks.</summary>
        public static readonly object Esc = new Autodesk.Revit.Exceptions.OperationCanceledException();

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

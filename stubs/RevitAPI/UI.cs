// Stand-in for the Revit host (Autodesk.Revit.UI and its attributes): the entry points, the UI
// documents and a selection whose picks come from a queue that the example or a test fills.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Automatic, Manual, ReadOnly }
    public enum RegenerationOption { Automatic, Manual }
    public enum JournalingMode { UsingCommandData, NoCommandData }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute { public TransactionAttribute(TransactionMode mode) { Mode = mode; } public TransactionMode Mode { get; } }
    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute { public RegenerationAttribute(RegenerationOption option) { Option = option; } public RegenerationOption Option { get; } }
    [AttributeUsage(AttributeTargets.Class)]
    public class JournalingAttribute : Attribute { public JournalingAttribute(JournalingMode mode) { Mode = mode; } public JournalingMode Mode { get; } }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Cancelled = 1, Succeeded = 0, Failed = -1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    /// <summary>What Revit hands an add-in at startup; the ribbon members come with the startup work.</summary>
    public partial class UIControlledApplication
    {
        public UIControlledApplication(ApplicationServices.Application application) { ControlledApplication = application; }
        public ApplicationServices.Application ControlledApplication { get; }
    }

    public partial class ExternalCommandData
    {
        public UIApplication Application { get; set; }
        public IDictionary<string, string> JournalData { get; set; } = new Dictionary<string, string>();
    }

    public partial class UIApplication
    {
        public UIApplication(ApplicationServices.Application application) { Application = application; }
        public ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }
    }

    public partial class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
        public Selection.Selection Selection { get; }
        public void RefreshActiveView() { }
    }

    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }
    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }

    /// <summary>Writes the dialog to the console and answers with the first of its buttons (Ok by default).</summary>
    public partial class TaskDialog
    {
        public static List<string> Shown { get; } = new List<string>();
        public static TaskDialogResult Show(string title, string mainInstruction) => Show(title, mainInstruction, TaskDialogCommonButtons.Ok);
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
        {
            Shown.Add(title + ": " + mainInstruction);
            Console.WriteLine("[TaskDialog] " + title + ": " + mainInstruction);
            return buttons.HasFlag(TaskDialogCommonButtons.Ok) || buttons == TaskDialogCommonButtons.None ? TaskDialogResult.Ok
                : buttons.HasFlag(TaskDialogCommonButtons.Yes) ? TaskDialogResult.Yes : TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }

    [Flags]
    public enum ObjectSnapTypes { None = 0, Endpoints = 1, Midpoints = 2, Nearest = 4, WorkPlaneGrid = 8, Intersections = 16, Centers = 32, Perpendicular = 128, Points = 1024 }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    /// <summary>
    /// Picks come from <see cref="Picks"/>, which the example or a test fills with elements,
    /// references or points; an empty queue throws OperationCanceledException, as Esc does, and a
    /// queued exception (Esc in the middle of a run) is thrown.
    /// </summary>
    public partial class Selection
    {
        readonly Document document;
        List<ElementId> selected = new List<ElementId>();
        public Selection(Document document) { this.document = document; }
        public Queue<object> Picks { get; } = new Queue<object>();

        object Next()
        {
            if (Picks.Count == 0) throw new Exceptions.OperationCanceledException();
            var pick = Picks.Dequeue();
            if (pick is Exception e) throw e;
            return pick;
        }

        Reference NextReference(ISelectionFilter filter)
        {
            var pick = Next();
            var reference = pick as Reference ?? new Reference((Element)pick);
            var element = document.GetElement(reference);
            if (filter != null && (element == null || !filter.AllowElement(element)))
                throw new Exceptions.InvalidOperationException("The picked element is not allowed by the selection filter.");
            return reference;
        }

        public Reference PickObject(ObjectType type) => NextReference(null);
        public Reference PickObject(ObjectType type, string statusPrompt) => NextReference(null);
        public Reference PickObject(ObjectType type, ISelectionFilter filter) => NextReference(filter);
        public Reference PickObject(ObjectType type, ISelectionFilter filter, string statusPrompt) => NextReference(filter);

        public XYZ PickPoint() => (XYZ)Next();
        public XYZ PickPoint(string statusPrompt) => (XYZ)Next();
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) => (XYZ)Next();

        public ICollection<ElementId> GetElementIds() => selected.Where(id => document.GetElement(id) != null).ToList();
        public void SetElementIds(ICollection<ElementId> ids) { selected = ids.ToList(); }
    }
}

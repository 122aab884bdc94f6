// Stand-in for the Revit host (Autodesk.Revit.UI and its attributes): the entry points, the UI
// documents and a selection whose picks come from a queue that the example or a test fills.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }
    public enum RegenerationOption { Manual }
    public enum JournalingMode { NoCommandData }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute { public TransactionAttribute(TransactionMode mode) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute { public RegenerationAttribute(RegenerationOption option) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class JournalingAttribute : Attribute { public JournalingAttribute(JournalingMode mode) { } }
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
        public View ActiveView => Document.ActiveView;
        public Selection.Selection Selection { get; }
    }

    public enum TaskDialogResult { Ok = 1 }

    /// <summary>Writes the dialog, which has only an Ok button, to the console.</summary>
    public static partial class TaskDialog
    {
        public static List<string> Shown { get; } = new List<string>();
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Shown.Add(title + ": " + mainInstruction);
            Console.WriteLine("[TaskDialog] " + title + ": " + mainInstruction);
            return TaskDialogResult.Ok;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element }

    [Flags]
    public enum ObjectSnapTypes { None = 0 }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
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

        public Reference PickObject(ObjectType type, string statusPrompt) => NextReference(null);
        public Reference PickObject(ObjectType type, ISelectionFilter filter, string statusPrompt) => NextReference(filter);

        public XYZ PickPoint(string statusPrompt) => (XYZ)Next();
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) => (XYZ)Next();

        public ICollection<ElementId> GetElementIds() => selected.Where(id => document.GetElement(id) != null).ToList();
        public void SetElementIds(ICollection<ElementId> ids) { selected = ids.ToList(); }
    }
}

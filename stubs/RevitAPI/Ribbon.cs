// Stand-in for the Revit host (Autodesk.Revit.UI ribbon and view events): ribbon tabs, panels, pull-down
// and push buttons kept in memory, contextual help, and the ViewActivated event, which the example or a
// test raises with RaiseViewActivated. Button images are System.Drawing images here (Revit: ImageSource).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        readonly Dictionary<string, List<RibbonPanel>> tabs = new Dictionary<string, List<RibbonPanel>>();
        const string AddInsTab = "Add-Ins";

        public event EventHandler<Events.ViewActivatedEventArgs> ViewActivated;

        /// <summary>Stand-in only: the tabs in the order they were made.</summary>
        public IEnumerable<string> TabNames => tabs.Keys;

        public void CreateRibbonTab(string tabName)
        {
            if (tabs.ContainsKey(tabName)) throw new Exceptions.ArgumentException("A tab with the name " + tabName + " already exists.");
            tabs[tabName] = new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel(AddInsTab, panelName);

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (tabName != AddInsTab && !tabs.ContainsKey(tabName)) throw new Exceptions.ArgumentException("The tab " + tabName + " does not exist.");
            if (!tabs.ContainsKey(tabName)) tabs[tabName] = new List<RibbonPanel>();
            if (tabs[tabName].Any(p => p.Name == panelName)) throw new Exceptions.ArgumentException("A panel with the name " + panelName + " already exists.");
            var panel = new RibbonPanel(panelName);
            tabs[tabName].Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            if (tabName == null || !tabs.ContainsKey(tabName)) throw new Exceptions.ArgumentException("The tab " + tabName + " does not exist.");
            return tabs[tabName].ToList();
        }

        /// <summary>Stand-in only: what Revit does when the user activates a view.</summary>
        public void RaiseViewActivated(Document document, View current)
        {
            document.ActiveView = current;
            ViewActivated?.Invoke(this, new Events.ViewActivatedEventArgs(current));
        }
    }

    public enum ContextualHelpType { Url }

    public partial class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpPath = helpPath; }
        public string HelpPath { get; }
    }

    public abstract partial class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }
        public string Name { get; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
    }

    public abstract partial class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text) : base(name) { Text = text; }
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
    }

    public partial class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text) { AssemblyName = assemblyName; ClassName = className; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public partial class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }
    }

    public partial class RibbonItem
    {
        ContextualHelp help;
        internal RibbonItem(RibbonItemData data) { Name = data.Name; ItemText = data.Text; ToolTip = data.ToolTip; }
        public string Name { get; }
        public string ItemText { get; }
        public string ToolTip { get; }
        public bool Enabled { get; set; } = true;
        public void SetContextualHelp(ContextualHelp contextualHelp) { help = contextualHelp; }
        public ContextualHelp GetContextualHelp() => help;
    }

    public partial class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data) : base(data) { Image = data.Image; }
        public Image Image { get; }
    }

    public partial class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data) : base(data) { AssemblyName = data.AssemblyName; ClassName = data.ClassName; }
        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public partial class PulldownButton : RibbonButton
    {
        internal PulldownButton(PulldownButtonData data) : base(data) { }

        /// <summary>Stand-in only: the items in order, a separator being null.</summary>
        public List<PushButton> Entries { get; } = new List<PushButton>();

        public PushButton AddPushButton(PushButtonData data)
        {
            if (Entries.Any(e => e?.Name == data.Name)) throw new Exceptions.ArgumentException("An item with the name " + data.Name + " already exists.");
            var button = new PushButton(data);
            Entries.Add(button);
            return button;
        }

        public void AddSeparator() => Entries.Add(null);

        public IList<PushButton> GetItems() => Entries.Where(e => e != null).ToList();
    }

    public partial class RibbonPanel
    {
        readonly List<RibbonItem> items = new List<RibbonItem>();
        internal RibbonPanel(string name) { Name = name; Title = name; }
        public string Name { get; }
        public string Title { get; set; }

        public RibbonItem AddItem(RibbonItemData data)
        {
            if (items.Any(i => i.Name == data.Name)) throw new Exceptions.ArgumentException("An item with the name " + data.Name + " already exists.");
            RibbonItem item = data is PulldownButtonData pulldown ? new PulldownButton(pulldown)
                : data is PushButtonData push ? new PushButton(push) : throw new Exceptions.ArgumentException("Unsupported item data.");
            items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => items.ToList();
    }
}

namespace Autodesk.Revit.UI.Events
{
    public partial class ViewActivatedEventArgs : EventArgs
    {
        public ViewActivatedEventArgs(View currentActiveView) { CurrentActiveView = currentActiveView; }
        public View CurrentActiveView { get; }
    }
}

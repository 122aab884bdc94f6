using System.Collections.Generic;

namespace Ac.Revit.Menu
{
    /// <summary>A ribbon panel, named by its id and titled with its text.</summary>
    public class Panel
    {
        public Panel(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }
        public string Text { get; }
        public List<MenuItem> Items { get; } = new List<MenuItem>();
    }
}

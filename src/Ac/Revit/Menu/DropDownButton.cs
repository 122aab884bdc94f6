using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    /// <summary>A pull-down button holding commands and separators; CreatedButton is set once the ribbon is made.</summary>
    public class DropDownButton : MenuItem
    {
        public DropDownButton(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }
        public string Text { get; }
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public List<MenuItem> Items { get; } = new List<MenuItem>();
        public PulldownButton CreatedButton { get; internal set; }
    }
}

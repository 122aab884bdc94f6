using System.Drawing;

namespace Ac.Revit.Menu
{
    /// <summary>A push button that runs the external command className from assemblyPath.</summary>
    public class Command : MenuItem
    {
        public Command(string name, string text, string assemblyPath, string className, Image image = null)
        {
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            Image = image;
        }

        public string Name { get; }
        public string Text { get; }
        public string AssemblyPath { get; }
        public string ClassName { get; }
        public Image Image { get; }
        public string ToolTip { get; set; }
    }
}

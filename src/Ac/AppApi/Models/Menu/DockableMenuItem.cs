using System;
using System.Drawing;

namespace Ac.AppApi.Models.Menu
{
    /// <summary>A dock menu entry that runs the command className from dllPath.</summary>
    [Serializable]
    public class DockableMenuItem
    {
        public DockableMenuItem(string id, string text, string dllPath, string className, Image image)
        {
            Id = id;
            Text = text;
            DllPath = dllPath;
            ClassName = className;
            Image = image;
        }

        public string Id { get; }
        public string Text { get; }
        public string DllPath { get; }
        public string ClassName { get; }
        public Image Image { get; }
    }
}

using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace IxneVio.Revit.WPFStyles.Base
{
    /// <summary>
    /// Opens the given help address when the window gets the Help command (F1).
    /// </summary>
    public static class WindowHelpCommand
    {
        public static void SetWindowHelpCommand(Window window, string helpUrl)
        {
            window.CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (s, e) => Process.Start(helpUrl)));
        }
    }
}

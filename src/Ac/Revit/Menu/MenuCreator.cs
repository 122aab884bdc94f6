using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    /// <summary>Makes the declared panel on the ribbon.</summary>
    public static class MenuCreator
    {
        /// <summary>
        /// The panel goes on the component's tab, else on the package's tab, else on Add-Ins; the tab
        /// is made when it does not exist yet.
        /// </summary>
        public static RibbonPanel Create(UIControlledApplication application, Panel panel, string packageTabName, string componentTabName)
        {
            string tabName = string.IsNullOrEmpty(componentTabName) ? packageTabName : componentTabName;
            RibbonPanel ribbonPanel;
            if (string.IsNullOrEmpty(tabName))
                ribbonPanel = application.CreateRibbonPanel(panel.Name);
            else
            {
                try { application.CreateRibbonTab(tabName); } catch (Autodesk.Revit.Exceptions.ArgumentException) { }
                ribbonPanel = application.CreateRibbonPanel(tabName, panel.Name);
            }
            ribbonPanel.Title = panel.Text;
            foreach (MenuItem item in panel.Items)
            {
                if (item is DropDownButton dropDown)
                {
                    dropDown.CreatedButton = (PulldownButton)ribbonPanel.AddItem(new PulldownButtonData(dropDown.Name, dropDown.Text)
                        { Image = dropDown.Image, LargeImage = dropDown.LargeImage });
                    foreach (MenuItem subItem in dropDown.Items)
                    {
                        if (subItem is Command command)
                            dropDown.CreatedButton.AddPushButton(Data(command));
                        else
                            dropDown.CreatedButton.AddSeparator();
                    }
                }
                else if (item is Command command)
                    ribbonPanel.AddItem(Data(command));
            }
            return ribbonPanel;
        }

        static PushButtonData Data(Command command)
        {
            return new PushButtonData(command.Name, command.Text, command.AssemblyPath, command.ClassName)
                { ToolTip = command.ToolTip, Image = command.Image, LargeImage = command.Image };
        }
    }
}

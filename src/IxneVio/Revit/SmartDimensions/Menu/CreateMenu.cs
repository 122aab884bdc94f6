/*
 * Builds the add-in's ribbon panel with one drop-down button of commands, and turns the two
 * dimension-offset commands on or off as views are activated. Create sets the localization
 * language, stores the application, subscribes to ViewActivated, and runs a version check only
 * when started from Revit startup. It then fills the drop-down and hands the panel to MenuCreator,
 * and finally attaches a help link. On each later view activation, SetOffsetCommandsEnabled finds
 * the created ribbon items through the stored application by their names, so Create must have run
 * first. Button tooltips come from GetTooltip, which falls back to the button label.
 */
using System;
using System.Linq;
using System.Reflection;
using IxneVio.Revit.Extentions;
using IxneVio.Revit.Extentions.AppVerCheckUtils;
using IxneVio.Revit.Extentions.Nlm;
using System.IO;
using IxneVio.Utilities.AppDomainUtils;
using Ac.Mui;
using Ac.Products;
using Ac.Revit.Menu;

namespace IxneVio.Revit.SmartDimensions.Menu
{
    class CreateMenu
    {

        #region private fields
        /// <summary>
        /// Assigned in Create before the ViewActivated subscription, so the handler always finds it
        /// set; SetOffsetCommandsEnabled reads the ribbon panels through it.
        /// </summary>
        private static Autodesk.Revit.UI.UIControlledApplication _uiCtrApp;
        private static bool _registered;
        /// <summary>
        /// Only when true does Create run the version check and possibly add the update entry; with
        /// the default false, updateRequired stays false.
        /// </summary>
        public static bool InitializedFromRevitStartUp = false;
        #endregion

        #region public methods
        /// <summary>
        /// Create menu in Revit
        /// </summary>
        public static void Create(Autodesk.Revit.UI.UIControlledApplication application)
        {
            // Set before any Localization.GetString call below, so every label and tooltip comes
            // out in the chosen language.
            Localization.Language = ConfigAppDomain.GetDesiredLanguage(CurrentPackage.InstalledPackage.Language);
            _uiCtrApp = application;

            // Passed to every Command together with the command type's full name, which serves as
            // both item name and class name.
            string currentAssembly = Assembly.GetExecutingAssembly().Location;

            //Create panel for tools
            Panel panel = new Panel(CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);
            
            // The handler depends on _uiCtrApp, which is assigned just above.
            application.ViewActivated += UIAppEvent_ViewActivated_Handler;

            //Create button
            DropDownButton button = new DropDownButton(CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);

            // Drives both the main button image and whether the update entry is added at the end.
            bool updateRequired = false;
            if (InitializedFromRevitStartUp)
            {
                // Filled through the ref argument by the version check, then stored on the update
                // command type.
                string updatePath = "";
                string productShortName = "";
                // A failure reading the parameter is swallowed, so the check receives the empty
                // initial value instead of stopping menu creation.
                try { productShortName = CurrentComponent.Component.Parameters.GetValue("AppShortName"); } catch { }
                updateRequired = VersionCheck.IsUpdateRequiredForCurrentBuild(productShortName, ref updatePath,
                    CurrentPackage.Package.Definition.Id, CurrentPackage.Package.VersionMinor, CurrentPackage.Package.Definition.VersionMajor,CurrentPackage.Package.VersionBuild);
                // Stored even when no update is required; the update entry itself is added further
                // down only if updateRequired is true.
                Commands.commandUpdate.UpdateUrl = updatePath;
            }
            // The main button's image depends on the update result, so the check has to finish
            // before this call.
            CurrentComponent.SetBitmapForMainButton(button, updateRequired);
            panel.Items.Add(button);

            //--------------
            //Create commands
            //------------------
            Command commandConfigurationMenu = new Command(
                typeof(Commands.SmartDimensions).FullName,
                Localization.GetString("commandConfigurationMenu"),
                currentAssembly,
                typeof(Commands.SmartDimensions).FullName);
            // Command names are the command type's full name. SetOffsetCommandsEnabled finds the offset
            // buttons by this name, so renaming a type or changing the name argument breaks the
            // enabling logic.
            commandConfigurationMenu.ToolTip = GetTooltip("commandConfigurationMenu");

            // Items appear in the drop-down in the order they are added here, with separators
            // splitting them into groups.
            button.Items.Add(commandConfigurationMenu);

            Command commandInsertDimensionsMenu = new Command(
                typeof(Commands.InsertDimension).FullName,
                Localization.GetString("commandInsertDimensionsMenu"),
                currentAssembly,
                typeof(Commands.InsertDimension).FullName);
            commandInsertDimensionsMenu.ToolTip = GetTooltip("commandInsertDimensionsMenu");

            button.Items.Add(commandInsertDimensionsMenu);


            Command commandDimensionLevels = new Command(
                typeof(Commands.DimensionLevels).FullName,
                 Localization.GetString("commandDimensionLevels"),
                currentAssembly,
                typeof(Commands.DimensionLevels).FullName);
            commandDimensionLevels.ToolTip = GetTooltip("commandDimensionLevels");

            button.Items.Add(commandDimensionLevels);

            // Separates the general commands from the wall dimensioning commands that follow.
            button.Items.Add(new Separator());

            Command commandSelectWallsDimensioningConfiguration = new Command(
                typeof(Commands.CommandPreselectedWallsDimensioningConfiguration).FullName,
                Localization.GetString("commandWallsDimensioningConfiguration"),
                currentAssembly,
                typeof(Commands.CommandPreselectedWallsDimensioningConfiguration).FullName);
            commandSelectWallsDimensioningConfiguration.ToolTip = GetTooltip("commandWallsDimensioningConfiguration");

            button.Items.Add(commandSelectWallsDimensioningConfiguration);


            //Create command SelectWallWithSameOrientation
            Command commandSelectWallWithSameOrientation = new Command(
                typeof(Commands.CommandSameOrientationDimensioning).FullName,
                Localization.GetString("commandSelectWallWithSameOrientation"),
                currentAssembly,
                typeof(Commands.CommandSameOrientationDimensioning).FullName);
            commandSelectWallWithSameOrientation.ToolTip = GetTooltip("commandSelectWallWithSameOrientation");

            button.Items.Add(commandSelectWallWithSameOrientation);



            //Create command
            Command commandWallDimensioning = new Command(
                typeof(Commands.PreselectedWallsDimensioning).FullName,
                Localization.GetString("commandPreselectedWallsDimensioning"),
                currentAssembly,
                typeof(Commands.PreselectedWallsDimensioning).FullName);
            commandWallDimensioning.ToolTip = GetTooltip("commandPreselectedWallsDimensioning");

            button.Items.Add(commandWallDimensioning);

            // Separates the wall commands from the commands that edit existing dimensions.
            button.Items.Add(new Separator());


            //Create commands for Dimensions

            //Create Command for Joins
            Command commandJoinDimensions = new Command(
                typeof(Commands.CommandJoinDimensions).FullName,
                Localization.GetString("commandJoinDimensions"),
                currentAssembly,
                typeof(Commands.CommandJoinDimensions).FullName);
            commandJoinDimensions.ToolTip = GetTooltip("commandJoinDimensions");

            button.Items.Add(commandJoinDimensions);

            // This command and the next are the two that SetOffsetCommandsEnabled toggles, found
            // by their type full names.
            Command commandChangeDimensionOffset = new Command(
                typeof(Commands.CommandChangeDimensionOffset).FullName,
                Localization.GetString("commandChangeDimensionOffset"),
                currentAssembly,
                typeof(Commands.CommandChangeDimensionOffset).FullName);
            commandChangeDimensionOffset.ToolTip = GetTooltip("commandChangeDimensionOffset");

            button.Items.Add(commandChangeDimensionOffset);

            Command commandChangeDimensionFromDimension = new Command(
                typeof(Commands.ChangeDimensionOffsetFromDimension).FullName,
                Localization.GetString("commandChangeDimensionOffsetFromDimension"),
                currentAssembly,
                typeof(Commands.ChangeDimensionOffsetFromDimension).FullName);
            commandChangeDimensionFromDimension.ToolTip = GetTooltip("commandChangeDimensionOffsetFromDimension");

            button.Items.Add(commandChangeDimensionFromDimension);

            button.Items.Add(new Separator());


            // The help and About commands use the constructor overload that takes an explicit
            // 16x16 icon; the commands above pass none.
            Command commandHelp = new Command(
                typeof(Commands.EHelpWeb).FullName,
                Localization.GetString("commandHelp"),
                currentAssembly,
                typeof(Commands.EHelpWeb).FullName,
                Properties.Resources.icon_16x16_help);
            commandHelp.ToolTip = GetTooltip("commandHelp");

            button.Items.Add(commandHelp);

            // The About entry is added only when Nl.IsSingle returns true for the package.
            if (Nl.IsSingle(CurrentPackage.Package))
            {
                button.Items.Add(new Command(
                typeof(Commands.About).FullName,
                Localization.GetString("commandAbout"),
                currentAssembly,
                typeof(Commands.About).FullName,
                Properties.Resources.icon_16x16_about1));
            }

            if (updateRequired)
            {
                // The label for the update entry comes from VersionCheck, built from the package's
                // component count and display name.
                button.Items.Add(new Command(
                typeof(Commands.commandUpdate).FullName,
                VersionCheck.GetUpdateFunctionName(CurrentPackage.Package.Components.Count(), CurrentPackage.Package.DisplayName),
                currentAssembly,
                typeof(Commands.commandUpdate).FullName,
                Properties.Resources.RecommendedUpdate));
            }

            // Create the menu
            MenuCreator.Create(application, panel, CurrentPackage.Package.Parameters.GetValue("RibbonTabName"), CurrentComponent.Component.Parameters.GetValue("RibbonTabName"));


            ////// tell the button where to go for help 
            try
            {
                // A single ContextualHelp URL object is shared by the main button and by every
                // push button inside it. Any exception here is swallowed so that a help failure
                // does not undo the menu that has already been created.
                Autodesk.Revit.UI.ContextualHelp tooltipWeb = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.EHelpWeb.GetHelpURL());
                button.CreatedButton.SetContextualHelp(tooltipWeb);
                foreach (Autodesk.Revit.UI.PushButton pb in button.CreatedButton.GetItems())
                {
                    pb.SetContextualHelp(tooltipWeb);
                }
            }
            catch { }
        }

        /// <summary>
        /// For "commandHelp", this looks up "commandHelpTooltip". If that text is blank or begins
        /// with "$", it returns the "commandHelp" text instead, which is the same string used as
        /// the button label.
        /// </summary>
        public static string GetTooltip(string localizationKey)
        {
            string tooltip = Localization.GetString(localizationKey + "Tooltip");
            if (string.IsNullOrWhiteSpace(tooltip) || tooltip.StartsWith("$"))
                tooltip = Localization.GetString(localizationKey);
            return tooltip;
        }

        
        /// <summary>
        /// Enables the offset commands for floor, ceiling, area and engineering plans, and disables
        /// them for every other view type, such as a section or a 3D view.
        /// </summary>
        public static void UIAppEvent_ViewActivated_Handler(object sender, EventArgs args)
        {
            Autodesk.Revit.UI.Events.ViewActivatedEventArgs e = args as Autodesk.Revit.UI.Events.ViewActivatedEventArgs;
            // The view type is disabled only if it matches none of the four plan types, so adding
            // another plan type means adding one more inequality here.
            if(e.CurrentActiveView.ViewType != Autodesk.Revit.DB.ViewType.FloorPlan
                &&  e.CurrentActiveView.ViewType != Autodesk.Revit.DB.ViewType.CeilingPlan
                && e.CurrentActiveView.ViewType != Autodesk.Revit.DB.ViewType.AreaPlan
                &&  e.CurrentActiveView.ViewType != Autodesk.Revit.DB.ViewType.EngineeringPlan)
            {
               SetOffsetCommandsEnabled(false);
            }
            else
            {
                SetOffsetCommandsEnabled(true);
            }
        }

        /// <summary>
        /// The argument is the new Enabled value: true enables, false disables.
        /// Lookups match panel and button by component id, and items by command type full name. Any
        /// lookup that fails leaves the ribbon unchanged.
        /// </summary>
        private static void SetOffsetCommandsEnabled(bool enabled)
        {
            // Panel and drop-down were both created with the component definition id as their
            // name, which is what these lookups compare against.
            Autodesk.Revit.UI.RibbonPanel panel = _uiCtrApp.GetRibbonPanels(CurrentComponent.Component.Parameters.GetValue("RibbonTabName"))
                   .FirstOrDefault(p => p.Name.Equals(CurrentComponent.Component.Definition.Id));
            if (panel != null)
            {
                // The as cast yields null when the matching item is not a PulldownButton, and in
                // that case nothing changes.
                Autodesk.Revit.UI.PulldownButton button = panel.GetItems().FirstOrDefault(i => i.Name.Equals(CurrentComponent.Component.Definition.Id)) as Autodesk.Revit.UI.PulldownButton;
                if (button != null)
                {
                    // Each offset command is looked up and toggled independently, so if one is
                    // missing the other is still updated.
                    Autodesk.Revit.UI.PushButton change = button.GetItems()
                        .FirstOrDefault(x => x.Name.Equals(typeof(Commands.CommandChangeDimensionOffset).FullName));
                    if (change != null)
                    {
                        change.Enabled = enabled;
                    }
                    Autodesk.Revit.UI.PushButton changeFromDimension = button.GetItems()
                        .FirstOrDefault(x => x.Name.Equals(typeof(Commands.ChangeDimensionOffsetFromDimension).FullName));
                    if (changeFromDimension != null)
                    {
                        changeFromDimension.Enabled = enabled;
                    }
                }
            }
        }
        #endregion

    }
}

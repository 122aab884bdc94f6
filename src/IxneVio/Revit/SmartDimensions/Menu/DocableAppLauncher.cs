/*
 * Builds the add-in's dockable menu for Revit. It first sets the UI language, then creates one
 * DockableMenuItem per command and files the items into titled DocableMenuGroup objects. Each item
 * names a command class from this assembly by its full type name, together with the assembly's
 * path. The groups for element dimensions, wall dimensions and modifications are added to the
 * returned DocableMenu in that order.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using Ac.AppApi.Controllers.Interfaces;
using Ac.AppApi.Models.Menu;
using Ac.Mui;
using Ac.Mui.Utils;
using IxneVio.Revit.SmartDimensions.Commands;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Properties;
using IxneVio.Utilities.AppDomainUtils;

namespace IxneVio.Revit.SmartDimensions.Menu
{
  /// <summary>
  /// Deriving from MarshalByRefObject lets a caller in another AppDomain use this object through a
  /// proxy rather than a copy.
  /// </summary>
  [Serializable]
  public class DocableAppLauncher : MarshalByRefObject, IDocableMenuCreator
  {
    public DocableAppLauncher()
    {
    }

    public DocableMenu CreateDocableAplicationMenus(UIApplication uiApp)
    {

      // Set before any label is looked up below; "en" is the default passed to GetDesiredLanguage.
      Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

      // This is the path of the assembly that contains this class and every command class named
      // below. Each item is given it alongside the class name.
      string dllPath = Assembly.GetExecutingAssembly().Location;

      var docableMenu = new DocableMenu();

      // The full type name serves twice, as the item's id and as the command class name. The label
      // is looked up by its key, and the last argument is null here.
      var smartDimensions = new DockableMenuItem(typeof(Commands.SmartDimensions).FullName, Localization.GetString("commandConfigurationMenu"), dllPath, typeof(Commands.SmartDimensions).FullName, null);
      // This one instance is also placed in the wall group, so the same item object sits in more
      // than one group.
      var preselectedWallsDimensioningConfiguration = new DockableMenuItem(typeof(CommandPreselectedWallsDimensioningConfiguration).FullName, Localization.GetString("commandWallsDimensioningConfiguration"), dllPath, typeof(CommandPreselectedWallsDimensioningConfiguration).FullName, null);


      var menuGroupConfiguration = new DocableMenuGroup();
      menuGroupConfiguration.Definition.Text = Localization.GetString("groupBoxConfiguration");
      menuGroupConfiguration.MenuItems.Add(preselectedWallsDimensioningConfiguration);//wall configuration


      var insertDimensions = new DockableMenuItem(typeof(InsertDimension).FullName, Localization.GetString("commandInsertDimensionsMenu"), dllPath, typeof(InsertDimension).FullName, null);
      var dimensionLevels = new DockableMenuItem(typeof(DimensionLevels).FullName, Localization.GetString("commandDimensionLevels"), dllPath, typeof(DimensionLevels).FullName, null);

      var sameOrientationDimensioning = new DockableMenuItem(typeof(CommandSameOrientationDimensioning).FullName, Localization.GetString("commandSelectWallWithSameOrientation"), dllPath, typeof(CommandSameOrientationDimensioning).FullName, null);
      var preselectedWallsDimensioning = new DockableMenuItem(typeof(PreselectedWallsDimensioning).FullName, Localization.GetString("commandPreselectedWallsDimensioning"), dllPath, typeof(PreselectedWallsDimensioning).FullName, null);

      // These are the three items that change existing dimensions, filed under the Modify group.
      var joinDimensions = new DockableMenuItem(typeof(CommandJoinDimensions).FullName, Localization.GetString("commandJoinDimensions"), dllPath, typeof(CommandJoinDimensions).FullName, null);
      var changeDimensionOffset = new DockableMenuItem(typeof(CommandChangeDimensionOffset).FullName, Localization.GetString("commandChangeDimensionOffset"), dllPath, typeof(CommandChangeDimensionOffset).FullName, null);
      var changeDimensionOffsetFromDimension = new DockableMenuItem(typeof(ChangeDimensionOffsetFromDimension).FullName, Localization.GetString("commandChangeDimensionOffsetFromDimension"), dllPath, typeof(ChangeDimensionOffsetFromDimension).FullName, null);


      var menuGroupDimensionsBetweenElements = new DocableMenuGroup();
      // Group titles pass a second, English text along with the key, unlike the item labels, which
      // pass the key alone.
      menuGroupDimensionsBetweenElements.Definition.Text = Localization.GetString("labelDimensionsBetweenElements","Dimensions between Elements");
      menuGroupDimensionsBetweenElements.MenuItems.Add(smartDimensions);
      menuGroupDimensionsBetweenElements.MenuItems.Add(insertDimensions);
      menuGroupDimensionsBetweenElements.MenuItems.Add(dimensionLevels);
      docableMenu.MenuGroups.Add(menuGroupDimensionsBetweenElements);

      var menuGroupDimensionsBetweenWalls = new DocableMenuGroup();
      menuGroupDimensionsBetweenWalls.Definition.Text = Localization.GetString("labelDimensionsBetweenWalls","Wall Dimensions");
      menuGroupDimensionsBetweenWalls.MenuItems.Add(preselectedWallsDimensioningConfiguration);
      menuGroupDimensionsBetweenWalls.MenuItems.Add(sameOrientationDimensioning);
      menuGroupDimensionsBetweenWalls.MenuItems.Add(preselectedWallsDimensioning);
      docableMenu.MenuGroups.Add(menuGroupDimensionsBetweenWalls);

      var menuGroupModify = new DocableMenuGroup();
      menuGroupModify.Definition.Text = Localization.GetString("labelModify","Modify");
      menuGroupModify.MenuItems.Add(joinDimensions);
      menuGroupModify.MenuItems.Add(changeDimensionOffset);
      menuGroupModify.MenuItems.Add(changeDimensionOffsetFromDimension);
      docableMenu.MenuGroups.Add(menuGroupModify);

      

      var knowladgeBase = new DockableMenuItem(typeof(EHelpWeb).FullName, Localization.GetString("commandEHelp"), dllPath, typeof(EHelpWeb).FullName, Resources.icon_16x16_help);
      var about = new DockableMenuItem(typeof(Commands.About).FullName, Localization.GetString("commandAbout"), dllPath, typeof(Commands.About).FullName, Resources.icon_16x16_about1);

      var menuGroupHelp = new DocableMenuGroup();
      menuGroupHelp.Definition.Text = "Help";
      menuGroupHelp.MenuItems.Add(knowladgeBase);
      menuGroupHelp.MenuItems.Add(about);

      return docableMenu;
    }
  }
}

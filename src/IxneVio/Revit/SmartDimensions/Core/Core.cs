/*
 * Dispatches the add-in's dimensioning commands by name and holds one routine that dimensions
 * levels. A caller fills uiApp, message, elements and action, then calls Start, which hands
 * StartWithProtection to the licencing manager. StartProtected prepares culture, language, licence
 * and application data, then picks a command from action and leaves its outcome in the Result
 * field. The level routine first replaces the active view's sketch plane through
 * CreateAndAssignNewWorkplane, then prompts for a point and a level and draws one dimension across
 * the matching levels.
 */
using IxneVio.Geometry;
using IxneVio.Revit.Extentions.Licencing;
using IxneVio.Revit.Extentions.Nlm;
using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Common.Filters;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities;
using Ac.Mui;
using Ac.Mui.Utils;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
using IxneVio.ElementUtils;
using System.Runtime.CompilerServices;

namespace IxneVio.Revit.SmartDimensions.Core
{
    class Core
    {
        /// <summary>
        /// Outcome of the dispatched command, read back by the caller after Start; it is set to
        /// Failed once the licence check passes, so any later early return reports failure.
        /// </summary>
        public Result Result;
        public UIApplication uiApp;
        public string message;
        public ElementSet elements;
        public string action;
        public string actionParam;
        public Wall SelectedWall;

        public void Start()
        {
            LicencingManager.LaunchProtectedTool(StartWithProtection);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartWithProtection()
        {
            object[] lpMethodParameters = new object[0];
            Slps.Engine.Execution.Internal.ExecutionServices.ExecuteMethod(this, "51980000CE6C41B3BE231B5C8A185FB3", "B929BC537D313B56A8BC4479EAFAF5A5", lpMethodParameters, null, null);
        }

        public void StartProtected()
        {


            Culture.ResetCurrentCultureToOriginal();
            Ac.Mui.Localization.Language = AppDomainUtils.ConfigAppDomain.GetDesiredLanguage(CurrentPackage.InstalledPackage.Language);

            // The decimal number format is set after the culture reset so the reset cannot undo
            // it, and before any command runs.
            Culture.SetEnglishDecimalNumberFormat();
            // A failed licence check returns before the application data is initialised and before
            // Result is assigned here, so the field keeps whatever value it already had.
            if (!Nl.CheckLicence(CurrentPackage.Package, CurrentPackage.InstalledPackage, CurrentComponent.Component, CurrentComponentId.Id))
            {
                return;
            }

            AppDomainUtils.ConfigAppDomain.InitAppDomain(Ac.Mui.Localization.Language, IxneVio.Revit.SmartDimensions.Properties.Resources.ApplicationData_ProductE59, IxneVio.Revit.SmartDimensions.Properties.Resources.ApplicationData_SubProductE59, SmartDimensions.Common.Utility.GetHelpUrl());

            AppDomainUtils.ConfigAppDomain.SetComponentName(CurrentComponent.Component.Definition.Name);


            // From here every early return reports Failed; only a dispatched command can replace
            // this value.
            Result = Result.Failed;

            if (GlobalErrorHandler.HaveGlobalErrors())
            {
                return;
            }

            Ac.Mui.Localization.DebugMode = false;

            // Commands are not run when the application data folder is not writable, and the
            // result stays Failed.
            if (!AppDomainUtils.ApplicationData.CheckWritePermissionsInApplicationDataFolder())
            {
                return;
            }


            Nl.ResetTimer(CurrentPackage.Package);
            // Each case forwards uiApp, message and elements to one command and stores its result;
            // an action that matches no case leaves Result as Failed.
            switch (action)
            {
                case "InsertWallDimensioning":
                    Result = SmartDimensions.ExternalCommands.InsertWallDimensioning.InsertWallDimesnion(uiApp, ref message, elements);
                    break;
                // DimensionLevels is the only action handled inside this class.
                case "DimensionLevels":
                    Result = DimensionLevels(uiApp);
                    break;
                case "OpenSmartDimensionsSettings":
                    Result = SmartDimensions.ExternalCommands.OpenSmartDimensionsSettings.OpenSmartDimensionsSettingsForm(uiApp, ref message, elements);
                    break;

                case "InsertSmartDimensionsFromDefaultSettings":
                    Result = SmartDimensions.ExternalCommands.InsertDimesnionsFromDefaultSettings.InsertDimesnionsUsingDefaultSettings(uiApp, ref message, elements);
                    break;

                case "PreselectedWallsDimensioning":
                    Result = PreselectedWallsDimensioning.Execute(uiApp, ref message, elements);
                    break;

                case "PreselectedWallsDimensioningConfiguration":
                    Result = SmartDimensions.ExternalCommands.CommandPreselectedWallsDimensioningConfiguration.PreselectedWallsDimensioningConfiguration(uiApp, ref message, elements);
                    break;

                case "SameOrientationDimensioning":
                    Result = SmartDimensions.ExternalCommands.CommandSameOrientationDimensioning.SameOrientationDimensioning(uiApp, ref message, elements);
                    break;

                case "JoinDimensions":
                    Result = CommandJoinDimensions.JoinDimensions(uiApp, ref message, elements);
                    break;

                case "ChangeDimensionOffset":
                    Result = SmartDimensions.ExternalCommands.ChangeDimensionOffset.ChangeDimensionOffsets(uiApp, ref message, elements);
                    break;
                case "ChangeDimensionOffsetFromDimension":
                    Result = SmartDimensions.ExternalCommands.ChangeDimensionOffsetFromDimension.ChangeDimensionOffsetsFromDimension(uiApp, ref message, elements);
                    break;

            }
        }

        /// <summary>
        /// Returns Succeeded only when a level dimension is committed, Cancelled when the pick, the
        /// level, the line or the level references fall short, and Failed when an exception reaches
        /// the catch.
        /// </summary>
        private Autodesk.Revit.UI.Result DimensionLevels(UIApplication uiApp)
        {
            Autodesk.Revit.UI.Result tmpResult = Result.Cancelled;
            try
            {
                // PickPoint needs a work plane in the active view, so a new sketch plane facing
                // the viewer is set first, in its own transaction that is committed before any
                // pick.
                CreateAndAssignNewWorkplane(uiApp);
                XYZ startPoint = SelectionUtils.PromptUserToPickPoint(uiApp.ActiveUIDocument, Localization.GetString("messagePickStartPoint"), Autodesk.Revit.UI.Selection.ObjectSnapTypes.None);
                if (startPoint != null)
                {
                    Autodesk.Revit.DB.Level level = SelectionUtils.PromptUserToSelectInModel(uiApp,
                        Autodesk.Revit.UI.Selection.ObjectType.Element,
                        new IxneVio.ElementUtils.SelectionFilter.ElementCategoryFilter(BuiltInCategory.OST_Levels),
                        Localization.GetString("messageSelectLevel"), true) as Autodesk.Revit.DB.Level;

                    if (level != null)
                    {
                        // The ending point is the start point dropped vertically onto the chosen
                        // level's elevation; for a start at (10, 5, 12) and a level at 0, the line
                        // runs from (10, 5, 12) to (10, 5, 0).
                        XYZ endingPoint = ProjectionUtils.PointProjectionOnPlane(
                            PlaneUtils.NewPlane(XYZ.BasisZ, new XYZ(0, 0, level.ProjectElevation)), startPoint);
                        Line line = LineUtils.NewLineBound(startPoint, endingPoint);
                        // A null line skips dimensioning and the result stays Cancelled.
                        if (line != null)
                        {
                            // Keeps every level whose bounding box in the active view contains the
                            // start point's X and Y at that level's own elevation, within 0.001
                            // feet; levels with no outline are dropped.
                            var viewAndLevels =
                                LevelUtils.GetAllLevels(uiApp.ActiveUIDocument.Document)
                                .Select(x => new { L = x, Outline = x.GetBoundingBox(uiApp.ActiveUIDocument.ActiveView).GetOutline() })
                                .Where(x => x.Outline == null ? false : x.Outline.Contains(new XYZ(startPoint.X, startPoint.Y, x.L.ProjectElevation), 0.001))
                                .Select(x => x.L);

                            Autodesk.Revit.DB.ReferenceArray ra = new Autodesk.Revit.DB.ReferenceArray();

                            viewAndLevels.ToList().ForEach(x => ra.Append(x.GetPlaneReference()));

                            // A dimension needs at least two references, so one matching level or
                            // none ends with Cancelled and nothing is written.
                            if (ra.Size >= 2)
                            {

                                using (Transaction t = new Transaction(uiApp.ActiveUIDocument.Document,
                                    Localization.GetString("commandDimensionLevels")))
                                {
                                    t.Start();
                                    uiApp.ActiveUIDocument.Document.Create.NewDimension(uiApp.ActiveUIDocument.ActiveView, line, ra);
                                    t.Commit();
                                    tmpResult = Result.Succeeded;
                                }


                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A cancelled pick gives null above and stays a quiet cancel; any other error is
                // shown and fails the command.
                TaskDialog.Show(Localization.GetString("messageBoxCaptionMessage"), string.Format(Localization.GetString("messageDimensionLevelsFailed"), ex.Message));
                tmpResult = Result.Failed;
            }


            return tmpResult;

        }


        /// <summary>
        /// Builds a plane through the active view's origin with the view direction as its normal,
        /// and assigns a new named sketch plane on it to the view. Plane creation and Start happen
        /// outside the try, so an exception there goes to the caller's catch instead of the dialog
        /// here.
        /// </summary>
        public void CreateAndAssignNewWorkplane(UIApplication uiApp)
        {
            Autodesk.Revit.DB.View activeView = uiApp.ActiveUIDocument.Document.ActiveView;
            Autodesk.Revit.DB.XYZ origin = activeView.Origin;
            Autodesk.Revit.DB.XYZ normalVector = activeView.ViewDirection;
            Plane plane = PlaneUtils.NewPlane(uiApp.Application.Create, normalVector, origin);

            Transaction transaction = new Transaction(uiApp.ActiveUIDocument.Document, "name");
            transaction.Start();
            try
            {
                SketchPlane sketch1 = PlaneUtils.NewSketchPlane(uiApp.ActiveUIDocument.Document, plane);
                sketch1.Name = "SmartDimension Plane";
                activeView.SketchPlane = sketch1;
            }
            catch (Exception ex)
            {
                transaction.RollBack();
                TaskDialog.Show(Localization.GetString("messageBoxCaptionMessage"), string.Format(Localization.GetString("messageWorkPlaneNotSet"), ex.Message));
            }
            finally
            {
                // Committed unless creating or naming the plane failed and was rolled back.
                if (transaction.GetStatus() == TransactionStatus.Started)
                    transaction.Commit();
            }

        }
    }
  
}

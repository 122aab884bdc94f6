/*
 * Joins several parallel linear dimensions in the active view into one. The user picks dimensions
 * until picking is cancelled, with a single preselected dimension taken as the first. The first
 * dimension fixes the line and direction, every picked dimension must run parallel or
 * anti-parallel to it, and all their references are gathered. One transaction then creates the
 * joined dimension with the first dimension's type, drops its zero-length segments and deletes the
 * picked dimensions, so a failure leaves the model unchanged.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using Ac.Mui;
using Ac.Mui.Utils;
using IxneVio.ElementUtils;
using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Common.Filters;
using IxneVio.Revit.SmartDimensions.Forms;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using System.Data;
using Autodesk.Revit.Attributes;

using IxneVio.Revit.SmartDimensions.Properties;

using selection = Autodesk.Revit.UI.Selection;

namespace IxneVio.Revit.SmartDimensions.Core
{
    public class DimensionJoininingManager
    {
        /// <summary>
        /// Set only by the one-argument constructor; when it is null, JoinSelectedDimensions
        /// returns at once.
        /// </summary>
        UIApplication uiApp;
       public DimensionJoininingManager()
        {   
        }
       public  DimensionJoininingManager(UIApplication uiApp)
        {
            this.uiApp = uiApp;
        }
        public void JoinSelectedDimensions()
        {
            if(uiApp == null)
            {
                return;
            }

            DimensionType dt = null;
            List<Dimension> selectedDimensions = LetUserSelectDimensionsForJoining(ref dt);

            // Fewer than two dimensions, including a cancel before any pick, ends the command with
            // no change.
            if (selectedDimensions.Count > 1)
            {
                XYZ baseOfTheNewDimension;
                XYZ directionOfTheNewDimension;

                ReferenceArray ra = new ReferenceArray();

                Dimension d1 = selectedDimensions[0];
                if(IsLinear(d1))
                {
                    Line l1 = d1.Curve as Line;
                    // The points at raw parameters 0.5 and 0.8 both lie on the first dimension's
                    // line, so their normalized difference is its unit direction, and the new line
                    // passes through the first point.
                    baseOfTheNewDimension = l1.Evaluate(0.5, false);
                    directionOfTheNewDimension = (l1.Evaluate(0.8, false) - baseOfTheNewDimension).Normalize();
                }
                else
                {
                    return;
                }

                for (int i = 0; i < selectedDimensions.Count; i++)
                {
                    // Subtracts in the reverse order from the base direction, so for a line with
                    // direction (1, 0, 0) curEv is (-1, 0, 0) and matches through the negated
                    // test; accepting both signs lets dimensions drawn either way join.
                    XYZ curEv = (selectedDimensions[i].Curve.Evaluate(0.5, false) - selectedDimensions[i].Curve.Evaluate(0.8, false)).Normalize();

                    if (curEv.IsAlmostEqualTo(directionOfTheNewDimension) || curEv.IsAlmostEqualTo(directionOfTheNewDimension.Negate()))
                    {
                        foreach (object refe in selectedDimensions[i].References)
                        {
                            // Each reference is passed through FixIfGridReference before it is
                            // added, in pick order.
                            Reference r = DimensionUtilities.FixIfGridReference((Reference)refe,uiApp.ActiveUIDocument.Document);
                            ra.Append(r);
                        }
                    }
                    else
                    {
                        string s1 = Localization.GetString(@"messageSelectedDimensionsNorParallel");
                        string s2 = Localization.GetString(@"messageBoxCaptionMessage");
                        MessageBox.Show(s1, s2,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        // One non-parallel dimension stops the whole join before any transaction
                        // starts.
                        return;
                    }
                }

                Transaction t = new Transaction(uiApp.ActiveUIDocument.Document, "JoiningDimensions");
                try
                {
                    t.Start();

                    Line l = LineUtils.NewLineUnbound(baseOfTheNewDimension, directionOfTheNewDimension);

                    Dimension d;
                    // The type taken from the first dimension is used when known; otherwise
                    // Revit's default dimension type applies.
                    if(dt!=null)
                        d = uiApp.ActiveUIDocument.Document.Create.NewDimension(uiApp.ActiveUIDocument.Document.ActiveView, l, ra, dt);
                    else
                        d = uiApp.ActiveUIDocument.Document.Create.NewDimension(uiApp.ActiveUIDocument.Document.ActiveView, l, ra);
                    
                    

                    // Failures while removing zero-length segments are swallowed, so the joined
                    // dimension is kept with those segments.
                    try
                    {
                        if (d != null)
                        {
                            DimensionUtilities.RemoveZeroSegments(new List<Dimension>() { d }, uiApp.ActiveUIDocument.Document.ActiveView, true);
                        }
                    }
                    catch
                    { }
                    // The originals are deleted inside the same transaction, so an error in
                    // creation or deletion rolls back both and the model keeps the old dimensions.
                    DeleteOldPreselectedDiemnsions(selectedDimensions);
                    t.Commit();
                    
                }
                catch (System.Exception ex)
                {
                    t.RollBack();
                    string s1 = string.Format(Localization.GetString(@"messageJoinDimensionsFailed"), ex.Message);
                    string s2 = Localization.GetString(@"messageBoxCaptionMessage");
                    MessageBox.Show(s1, s2,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }                
            }
            
        }
        /// <summary>
        /// Must run inside an open transaction; JoinSelectedDimensions calls it only after t.Start.
        /// </summary>
        void DeleteOldPreselectedDiemnsions(List<Dimension> preselectedDimensions)
        {
            foreach (Dimension d in preselectedDimensions)
            {
                DocumentUtils.DeleteElement(uiApp.ActiveUIDocument.Document, d);
            }
        }
        /// <summary>
        /// A dimension that is not linear is refused with a message.
        /// </summary>
        internal static bool IsLinear(Dimension d)
        {
            // A non-cyclic curve counts as linear and returns true without a message.
            if(!d.Curve.IsCyclic)
            {
                return true;
            }
            string s1 = Localization.GetString(@"messageSelectedNotLinearDimension");
            string s2 = Localization.GetString(@"messageBoxCaptionMessage");
            MessageBox.Show(s1, s2,
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return false;
        }
        /// <summary>
        /// Collects dimensions for joining and reports, through dt, the type of the first one.
        /// Exactly one preselected dimension is kept as the first; zero or several preselected ones
        /// are ignored and must be picked.
        /// </summary>
        public List<Dimension> LetUserSelectDimensionsForJoining(ref DimensionType dt)
        {
            // Element ids as integers, used to skip a dimension picked twice.
            List<int> alreadySelectedDims = new List<int>();

            DimensionLineSelectionFilter fl = new DimensionLineSelectionFilter();
            string pre = Localization.GetString(@"messagePickDimension");
            List<Dimension> dimensions = new List<Dimension>();

            List<Dimension> preselectedDims = SelectionUtilsSmartDimension.GetUserSelectedDimensions(uiApp);
            if(preselectedDims.Count == 1)
            {
                dt = preselectedDims[0].DimensionType;
                dimensions.Add(preselectedDims[0]);
                alreadySelectedDims.Add(preselectedDims[0].Id.IntegerValue);
            }

           

            // Picking repeats until PickObject throws, as it does when the user cancels; any
            // exception ends the loop and returns the dimensions collected so far.
            while (true)
            {
                try
                {
                    Reference refe = uiApp.ActiveUIDocument.Selection.PickObject(selection.ObjectType.Element, fl, pre);
                    Element e = FormCategoryShowDataForm.GetElementFromReference(refe, uiApp.ActiveUIDocument.Document);

                    if (e is Dimension && !alreadySelectedDims.Any(x => x == e.Id.IntegerValue))
                    {
                        if (dimensions.Count == 0)
                        {
                            dt = (e as Dimension).DimensionType;
                        }
                        dimensions.Add(e as Dimension);
                        alreadySelectedDims.Add(e.Id.IntegerValue);
                    }
                }
                catch (System.Exception)
                {
                    break;
                }
            }
            return dimensions;
        }

    }
}

/*
 * Tells whether a Revit family instance is an elbow fitting by checking its mechanical fitting's
 * part type.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace IxneVio.MepUtils
{
  public class ElbowUtils
  {
    public static bool IsElbow(FamilyInstance fi)
    {
      try
      {
        if (fi != null)
        {
          var mf = fi.MEPModel as MechanicalFitting;
          if (mf != null && mf.PartType == PartType.Elbow) return true;
        }
      }
      catch (Exception)
      {
        // ignore and handle below
      }
      // Null, non-fitting, non-elbow or throwing input all yield false.
      return false;
    }
  }
}

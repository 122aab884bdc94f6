/*
 * Holds the settings file name for preselected-wall dimensioning and two data holders: one wraps a
 * DataSet with a join flag, a height and a ForgeTypeId, and a master object lists those holders
 * with a default table name.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Autodesk.Revit.DB;


namespace IxneVio.Revit.SmartDimensions.Forms
{
    public static class PreselectedWallDimensioningXML
    {
        public static string xmlFileName = "PreselectedWallsDimensioningTableSettings.xml";
    }

    public class SerealizationHellper
    {
        public DataSet ds;
        public bool joinInLine;
        public double measuredHight;
        public ForgeTypeId to;
        public SerealizationHellper()
        { 
        }
        /// <summary>
        /// This overload allocates ds whatever its argument; the parameterless one leaves ds null.
        /// </summary>
        public SerealizationHellper(bool x)
        {
            ds = new DataSet();
        }
    }
    public class SerealizactionMasterObject
    {
        public List<SerealizationHellper> allTables;
        public string defaultTableName;
        public SerealizactionMasterObject()
        {   
        }
        /// <summary>
        /// This overload allocates an empty allTables list whatever its argument; the parameterless
        /// one leaves it null.
        /// </summary>
        public SerealizactionMasterObject(bool x)
        {
            allTables = new List<SerealizationHellper>();
        }
    }
}

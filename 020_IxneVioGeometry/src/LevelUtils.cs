using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class LevelUtils
    {
        /// <summary>
        /// Every level of the document.
        /// </summary>
        public static List<Level> GetAllLevels(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().ToList();
        }
    }
}

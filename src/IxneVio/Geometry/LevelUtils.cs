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

        /// <summary>The element's own level (wall base level, or the level parameter), or null.</summary>
        public static Level Level(Element element)
        {
            ElementId levelId = (element as Wall)?.LevelId;
            if (levelId == null || levelId == ElementId.InvalidElementId)
                levelId = (element.get_Parameter(BuiltInParameter.LEVEL_PARAM) ?? element.get_Parameter(BuiltInParameter.FAMILY_LEVEL_PARAM))?.AsElementId();
            return levelId == null ? null : element.Document.GetElement(levelId) as Level;
        }

        /// <summary>
        /// The element's own level; without one, and when nearest is set, the highest level at or
        /// below the element (the lowest level when none is below).
        /// </summary>
        public static Level GetLevel(Element element, bool nearest = true)
        {
            Level level = Level(element);
            if (level != null || !nearest)
                return level;
            BoundingBoxXYZ box = element.get_BoundingBox(null);
            return GetLevelAtOrBelow(element.Document, box == null ? 0 : box.Min.Z);
        }

        /// <summary>The highest level at or below the height, or the lowest level when none is below.</summary>
        public static Level GetLevelAtOrBelow(Document doc, double z)
        {
            List<Level> levels = GetAllLevels(doc).OrderBy(x => x.ProjectElevation).ToList();
            return levels.LastOrDefault(x => x.ProjectElevation <= z + 1e-6) ?? levels.FirstOrDefault();
        }
    }
}

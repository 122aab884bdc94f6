/*
 * Holds a Revit dimension and an independent tag together, so both can be passed or returned as
 * one value.
 */
namespace IxneVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Autodesk.Revit.DB.Dimension Dimension { get; set; } 
        public Autodesk.Revit.DB.IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both references as given, with no null checks.
        /// </summary>
        public DimensionAndTag(Autodesk.Revit.DB.Dimension dimension, Autodesk.Revit.DB.IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}

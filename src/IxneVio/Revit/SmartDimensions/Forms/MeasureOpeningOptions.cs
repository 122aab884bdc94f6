namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// How the preset of this name measures openings: to their centre, to their sides, or both.
    /// </summary>
    public class MeasureOpeningOptions
    {
        public bool MeasureCenter { get; set; }
        public bool MeasureSides { get; set; }
        public string Name { get; set; }

        public MeasureOpeningOptions()
        {
        }

        public MeasureOpeningOptions(bool measureCenter, bool measureSides, string name)
        {
            MeasureCenter = measureCenter;
            MeasureSides = measureSides;
            Name = name;
        }
    }
}

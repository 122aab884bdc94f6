namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// A length in internal units (feet) kept for the preset of this name.
    /// </summary>
    public class SelectWidthAndName
    {
        public double selectingWidth;
        public string name;

        public SelectWidthAndName()
        {
        }

        public SelectWidthAndName(double selectingWidth, string name)
        {
            this.selectingWidth = selectingWidth;
            this.name = name;
        }
    }
}

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// Whether the preset of this name lets the user pick the dimension line's point.
    /// </summary>
    public class BoolAndName
    {
        public bool userSelectedPoint;
        public string name;

        public BoolAndName()
        {
        }

        public BoolAndName(bool userSelectedPoint, string name)
        {
            this.userSelectedPoint = userSelectedPoint;
            this.name = name;
        }
    }
}

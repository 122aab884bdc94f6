namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// Three filter flags kept per preset, in table order.
    /// </summary>
    public class FilteringCategories
    {
        public bool architectural;
        public bool mechanical;
        public bool structural;

        public FilteringCategories()
        {
        }

        public FilteringCategories(bool architectural, bool mechanical, bool structural)
        {
            this.architectural = architectural;
            this.mechanical = mechanical;
            this.structural = structural;
        }
    }
}

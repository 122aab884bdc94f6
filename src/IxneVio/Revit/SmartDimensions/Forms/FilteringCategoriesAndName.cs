namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// A preset's wall selecting filters: same orientation (architectural), same function
    /// (mechanical) and same type (structural).
    /// </summary>
    public class FilteringCategoriesAndName
    {
        public bool architectural;
        public bool mechanical;
        public bool structural;
        public string name;

        public FilteringCategoriesAndName()
        {
        }

        public FilteringCategoriesAndName(bool architectural, bool mechanical, bool structural, string name)
        {
            this.architectural = architectural;
            this.mechanical = mechanical;
            this.structural = structural;
            this.name = name;
        }
    }
}

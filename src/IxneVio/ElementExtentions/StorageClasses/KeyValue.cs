namespace IxneVio.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One stored setting of an element.
    /// </summary>
    public class KeyValue
    {
    }
}

namespace Ac.Revit.Menu
{
    /// <summary>An entry of a declared menu; MenuCreator turns it into a ribbon item.</summary>
    public abstract class MenuItem
    {
    }
}

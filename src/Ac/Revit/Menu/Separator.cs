namespace Ac.Revit.Menu
{
    public class Separator : MenuItem
    {
    }
}

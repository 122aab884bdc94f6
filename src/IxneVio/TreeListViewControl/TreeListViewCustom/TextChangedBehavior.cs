namespace IxneVio.TreeListViewControl.TreeListViewCustom
{
    public class TextChangedBehavior
    {
    }
}

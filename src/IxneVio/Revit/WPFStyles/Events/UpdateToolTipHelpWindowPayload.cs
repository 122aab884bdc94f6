namespace IxneVio.Revit.WPFStyles.Events
{
    public class UpdateToolTipHelpWindowPayload
    {
        public string HelpKey { get; set; }
    }
}

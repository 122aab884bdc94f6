namespace ElementUtils.Classes.Tools.Validators
{
    /// <summary>
    /// Tells whether an opening curve may be framed.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c);
    }
}

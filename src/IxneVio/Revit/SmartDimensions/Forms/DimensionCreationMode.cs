/*
 * Enumerates the dimension creation modes, with None as the final member.
 */
namespace IxneVio.Revit.SmartDimensions.Forms
{
    public enum DimensionCreationMode
    {
        FaceToFace, 
        BetweenElements,
        OnlyOnElements,
        OnlyAutoDimension,
        CenterLine,
        None
    }
}

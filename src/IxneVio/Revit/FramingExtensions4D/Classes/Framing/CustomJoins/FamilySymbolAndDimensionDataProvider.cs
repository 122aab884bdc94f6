/*
 * Picks which layer width a join item's type definition uses when it resolves its family symbol,
 * and wraps the resulting symbol in FamilySymbolAndDimensionData.
 */
namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    using IxneVio.Revit.FramingExtensions4D.Classes.Framing.Symbols;
    using IxneVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
    using IxneVio.Utilities;
    using Autodesk.Revit.DB;

    public class FamilySymbolAndDimensionDataProvider : IFamilySymbolAndDimensionDataProvider
    {
        public FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, Document doc,
             double coreLayerWidth, double connectingLayerWidth)
        {
            // The connecting-layer width is used only when the item is flagged Rotate90, its
            // rotated position is AutomaticDepthByJoining, and that width is non-zero; a
            // connecting width of 0 falls through to the core width.
            if (groupItem.JoinItemDefinition.Rotate90 &&
                groupItem.JoinItemDefinition.RotatedPosition == JoinItemRotatedPositionType.AutomaticDepthByJoining &&
                !DoubleUtilities.IsDoublesEqual(connectingLayerWidth, 0))
            {
                var isDepthDefinedByExternalSourcesOriginal = groupItem.TypeDefinition.IsDepthDefinedByExternalSources;
                // The depth flag is forced on only for this GetSymbol call, then restored, so the
                // type definition keeps its earlier setting for later callers.
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = true;
                var data = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, connectingLayerWidth));
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = isDepthDefinedByExternalSourcesOriginal;
                return data;
            }

            // All other cases pass the core-layer width.
            return new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, coreLayerWidth));
        }
    }
}

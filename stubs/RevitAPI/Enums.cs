// Stand-in for the Revit host: the built-in category and parameter names the add-in uses.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls, OST_Doors, OST_Windows, OST_Floors, OST_Levels, OST_Grids, OST_DimLines, OST_Lines,
        OST_StructuralFraming, OST_StructuralColumns, OST_Columns, OST_DuctCurves, OST_PipeCurves, OST_Rebar,
        OST_GenericModel, OST_StructuralFoundation,
    }

    public enum BuiltInParameter
    {
        DIM_LINE_TICK_OR_ARROW_OFFSET, FLOOR_HEIGHTABOVELEVEL_PARAM, TEXT_SIZE, VIEW_DETAIL_LEVEL, WALL_BASE_OFFSET,
        ZZ_OFFSET_VALUE, Z_JUSTIFICATION, Z_OFFSET_VALUE, FUNCTION_PARAM, LEVEL_PARAM, FAMILY_LEVEL_PARAM,
        INSTANCE_SILL_HEIGHT_PARAM, LINEAR_DIM_TYPE,
    }
}

// Stand-in for the Revit host: the built-in category and parameter names the add-in uses.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011, OST_Doors = -2000023, OST_Windows = -2000014, OST_Floors = -2000032,
        OST_Levels = -2000240, OST_Grids = -2000220, OST_Dimensions = -2000260, OST_DimLines = -2000261,
        OST_Lines = -2000051, OST_StructuralFraming = -2001320, OST_StructuralColumns = -2001330,
        OST_Columns = -2000100, OST_DuctCurves = -2008000, OST_PipeCurves = -2008044, OST_Rebar = -2009000,
        OST_GenericModel = -2000151, OST_StructuralFoundation = -2001300, OST_Roofs = -2000035,
        OST_Ceilings = -2000038, OST_Stairs = -2000120, OST_Rooms = -2000160, OST_Furniture = -2000080,
        OST_CurtainWallPanels = -2000170, OST_CurtainWallMullions = -2000171, OST_MechanicalEquipment = -2001140,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        DIM_LINE_TICK_OR_ARROW_OFFSET, FLOOR_HEIGHTABOVELEVEL_PARAM, TEXT_SIZE, VIEW_DETAIL_LEVEL, WALL_BASE_OFFSET,
        ZZ_OFFSET_VALUE, Z_JUSTIFICATION, Z_OFFSET_VALUE, WALL_USER_HEIGHT_PARAM, WALL_BASE_CONSTRAINT,
        FUNCTION_PARAM, ALL_MODEL_MARK, ALL_MODEL_TYPE_NAME, ELEM_TYPE_PARAM, LEVEL_PARAM, FAMILY_LEVEL_PARAM,
        INSTANCE_SILL_HEIGHT_PARAM, DOOR_WIDTH, WINDOW_WIDTH, FAMILY_WIDTH_PARAM, FAMILY_HEIGHT_PARAM,
        LINEAR_DIM_TYPE,
    }
}

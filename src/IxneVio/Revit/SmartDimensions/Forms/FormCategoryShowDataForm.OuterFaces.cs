/*
 * Hands one wall, its joined walls and a measuring line to a helper that collects outer faces at
 * wall ends or connecting walls into the dimension list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Form = System.Windows.Forms.Form;

namespace IxneVio.Revit.SmartDimensions.Forms;

public partial class FormCategoryShowDataForm : Form
{
    private void AddWallEndsOrConnectingWallsOuterFaces(Wall theOneWall, List<Wall> joinedWalls, DimensionedElement dimTheOneWall, XYZ oneStart, List<DimensionedElement> dimensionElements, Line myLine, XYZ oneEnd, List<Wall> masterWalls)
	{
		// The list goes in by ref, so a reassignment inside the helper changes only this method's
		// parameter; the caller still holds its original list object.
		GetWallEndsOrConnectingWallsOuterFaces(theOneWall, joinedWalls, dimTheOneWall, ref dimensionElements, myLine, oneStart, oneEnd, masterWalls);
	}
}

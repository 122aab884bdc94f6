/*
 * Keeps a framing object and a Revit document, and builds from them the list of beam family
 * instances for a fixed set of stud types.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses;
using IxneVio.Revit.FramingExtensions4D.Classes.Mark;
using IxneVio.Revit.FramingExtensions4D.Classes.Services.GetFrameElement;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Parameters
{
	public class NulifyBuildInPlaceParameters
	{
		private readonly TotalFrame _frame;
		private readonly Document _doc;

		/// <summary>
		/// Stores both references as given, with no null check.
		/// </summary>
		public NulifyBuildInPlaceParameters(TotalFrame frame, Document doc)
		{
			_frame = frame;
			_doc = doc;
		}

		public void SetBuildInPlaceToFalse()
		{
		}

		private List<FamilyInstance> GetBeamsToNulify()
		{
			// Asks the frame for beams in this document whose type is one of the nine stud types
			// listed, and passes null as the third argument.
			return _frame.GetBeams(_doc,
								   new List<StudType>()
								   {
									   StudType.VerticalStud,
									   StudType.RidgeStud,
									   StudType.TopCover,
									   StudType.BottomPad,
									   StudType.TopCrippleStud,
									   StudType.TopCrippleRidgeStud,
									   StudType.BottomCripleStud,
									   StudType.BottomTrimmerStud,
									   StudType.TopTrimmerStud
								   },
								   null);
		}
	}
}

/*
 * Finds which compound-structure layer of a framing host's parent contains a part, by pairing the
 * parent's layers with that one part in the host's bottom-to-top order; failures give null.
 */
using System.Collections.Generic;
using System.Linq;
using IxneVio.CompoundStructureExtensions.Classes;
using IxneVio.CompoundStructureExtensions.Utilities;
using IxneVio.DataAnalytics.Classes.DrawingPuruoseClasses;
using IxneVio.Revit.FramingDimensioning.Classes.Framing.FramingModel;
using IxneVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Host
{
	public static class FramingPartUtils
	{
		/// <summary>
		/// Gets the <see cref="CompoundStructureLayerInfo"/> from a <see cref="Part"/>.
		/// </summary>
		public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost)
		{
			// The cast runs before the try in the other overload, so a direct host that is not a
			// Part throws here.
			return GetPartLayer(frameHost, (Part)frameHost.DirectFrameHost);
		}

		/// <summary>
		/// Gets the <see cref="CompoundStructureLayerInfo"/> from a <see cref="Part"/>.
		/// </summary>
		public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost, Part part)
		{
			try
			{
				var bindLayers = HostObjectProfileUtilities.BindLayersWithParts(
					HostObjectProfileUtilities.GetAllLayers(frameHost.ParentHost), new List<Part> { part },
					frameHost.Fv.BottomToTop);

				if (bindLayers != null && bindLayers.Any())
				{
					// Takes the first layer paired with any part; only one part is passed, so this
					// is that part's layer.
					return bindLayers.Find(x => x.Item2.Any()).Item1;
				}
			}

			catch
			{
			}
			
			// Reached when binding throws or returns nothing.
			return null;
		}
	}
}

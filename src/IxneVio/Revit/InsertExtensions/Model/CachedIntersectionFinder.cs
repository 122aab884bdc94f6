/*
 * Wraps the base intersection search so each of its two queries is computed only once per
 * instance: the first call stores the base result in a list and later calls return that same list.
 * Nothing resets the caches, so new search inputs need a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using IxneVio.Revit.InsertExtensions.Model.Base;
using IxneVio.Revit.InsertExtensions.Searching.ElementSearchers;
using IxneVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;

namespace IxneVio.Revit.InsertExtensions.Model
{
    public class CachedIntersectionFinder : IntersectionsFinder
    {
        /// <summary>
        /// Null until the first search; an empty result still counts as cached, since ToList never
        /// returns null.
        /// </summary>
        List<Tuple<Element, Transform, Line, XYZ, Line>> _cachedAroundElements;
        List<Tuple<Element, Transform>> _cachedAroundElementsLight;

        public CachedIntersectionFinder(ElementHost elementHost, SDRule rule, IElementSearcher elementSearcher) : base(elementHost, rule, elementSearcher)
        {
            
        }

        protected override IEnumerable<Tuple<Element, Transform, Line, XYZ, Line>> GetIntesectingElements(Line intersectionLine, List<Plane> elementPlanes, List<XYZ> intersectionSearchDirections)
        {
            if (_cachedAroundElements == null)
            {
                // Later calls skip this and ignore their arguments, returning the list built from
                // the first call's line, planes and directions.
                _cachedAroundElements = base.GetIntesectingElements(intersectionLine, elementPlanes, intersectionSearchDirections).ToList();
            }
            return _cachedAroundElements;
        }

        protected override IEnumerable<Tuple<Element, Transform>> GetIntersectingElementsLight()
        {
            if(_cachedAroundElementsLight == null)
            {
                _cachedAroundElementsLight = base.GetIntersectingElementsLight().ToList();
            }
            return _cachedAroundElementsLight;
        }
    }
}

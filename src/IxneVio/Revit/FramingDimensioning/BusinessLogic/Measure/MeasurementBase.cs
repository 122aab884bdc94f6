/*
 * Holds the state of one framing dimension measurement: the line to measure along, the references
 * it measures, a direction, a category, a flip flag and a tag. The constructor creates empty
 * reference collections and a zero direction but leaves MeasureLine unset.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using IxneVio.Geometry.Extensions;
using IxneVio.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;

namespace IxneVio.Revit.FramingDimensioning.BusinessLogic.Measure
{
    public class MeasurementBase
    {
        public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }

        public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }

        public bool FlipDimension { get; set; }

        public virtual Line MeasureLine { get; set; }

        public virtual ReferenceArray References { get; set; }

        public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }

        public virtual XYZ Direction { get; set; }

        public MeasurementCategory MeasurementCategoryType { get; set; }

        public string Tag { get; set; }

        public MeasurementBase()
        {
            Initialize();
        }

        /// <summary>
        /// Called from the constructor, so References and DuplicateReferences start empty, not
        /// null, and Direction starts as the zero vector.
        /// </summary>
        private void Initialize()
        {
            References = new ReferenceArray();
            DuplicateReferences = new Dictionary<string, Reference>();
            Direction = XYZ.Zero;
        }

        public virtual void MoveTo(XYZ point)
        {
            // Replaces MeasureLine with the line the extension returns, so MeasureLine must be
            // assigned before calling this.
            MeasureLine = MeasureLine.MoveTo(point);
        }

        public bool IsSlopedStrFraming()
        {
            // True only for the Sloped category.
            return MeasurementCategoryType == MeasurementCategory.Sloped;
        }
    }
}

/*
 * Plain settable data holder for two integers, W and H.
 */
namespace IxneVio.Revit.SortMark.Dto
{
    public class ImageDimensions
    {
        #region Public Properties

        /// <summary>
        /// No validation, so zero or negative values are accepted.
        /// </summary>
        public int W { get; set; }

        public int H { get; set; }

        #endregion Public Properties
    }
}

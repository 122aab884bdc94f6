/*
 * Renders a text message as a Code 128 barcode bitmap through ZXing, sized by the width and height
 * given to the constructor.
 */
#region

using System;
using System.Drawing;
using ZXing;
using ZXing.OneD;
using ZXing.QrCode;
#endregion

namespace IxneVio.Revit.SortMark.BuisnessLogic.QrBarcode
{
    public class BarcodeImageGenerator
    {
        #region Private Fields

        private int _w = 600;
        private int _h = 200;

        #endregion

        #region Public Constructors

        public BarcodeImageGenerator(int w, int h)
        {
            _w = w;
            _h = h;
        }

        #endregion

        #region Public Methods

        public Bitmap GenerateBarcode(string codedMessage)
        {
            try
            {
                // Margin 0 and PureBarcode draw only the bars, with no quiet zone and no
                // human-readable text beneath them.
                var writer = new BarcodeWriter()
                {
                    Format = BarcodeFormat.CODE_128,
                    Options = new Code128EncodingOptions()
                    {
                        Height = _h,
                        Width = _w,
                        Margin = 0,
                        PureBarcode = true
                    }
                };

                return writer.Write(codedMessage);
            }
            catch (Exception)
            {
            }

            // Any exception thrown while encoding is swallowed and null is returned, so callers
            // must check for null.
            return null;
        }

        #endregion
    }
}

/*
 * Renders a text message as a QR code bitmap with ZXing, sized to the width and height given to
 * the constructor, with no margin and the highest error-correction level.
 */
using System;
using System.Drawing;


using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace IxneVio.Revit.SortMark.BuisnessLogic.QrBarcode
{
    public class QrImageGenerator
    {
        private int _w = 200;
        private int _h = 200;

        public QrImageGenerator(int w, int h) {
            _w = w;
            _h = h;
        }

        public Bitmap GenerateQrCode(string codedMessage) {
            Bitmap img = null;

            try
            {
                BarcodeWriter barcodeWriter = new BarcodeWriter();

                barcodeWriter.Format = BarcodeFormat.QR_CODE;

                // Level H lets about 30% of the symbol be damaged and still decode, and Margin 0
                // leaves no blank border.
                barcodeWriter.Options =  new QrCodeEncodingOptions()
                {
                    Margin = 0,

                    Height = _h,
                    Width = _w,

                    ErrorCorrection = ErrorCorrectionLevel.H
                };

                img = barcodeWriter.Write(codedMessage);
            }

            catch (Exception) {}

            // Stays null when Write threw, so callers must handle a null bitmap.
            return img;
        }


    }
}

// Stand-in for BarcodeLib: the members the client calls. Encode draws the bars with ZXing.Net, the
// text under them when IncludeLabel is set.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE { CODE128 }

    public enum LabelPositions { BOTTOMCENTER }

    public enum AlignmentPositions { CENTER }

    public class Barcode
    {
        public LabelPositions LabelPosition { get; set; }
        public AlignmentPositions Alignment { get; set; }
        public bool IncludeLabel { get; set; }

        public Image Encode(TYPE type, string data, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = !IncludeLabel }
            };
            return writer.Write(data);
        }
    }
}

// Stand-in for QrCode.Net (Gma.QrCodeNet.Encoding): the members the client calls. The QR matrix comes
// from ZXing.Net's encoder (error correction M); GraphicsRenderer draws it with a fixed module size and
// quiet zone.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing.QrCode.Internal;

namespace Gma.QrCodeNet.Encoding
{
    public class BitMatrix
    {
        private readonly ByteMatrix _matrix;
        internal BitMatrix(ByteMatrix matrix) => _matrix = matrix;
        public int Width => _matrix.Width;
        public bool this[int x, int y] => _matrix[x, y] == 1;
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        public bool TryEncode(string content, out QrCode qrCode)
        {
            try
            {
                qrCode = new QrCode { Matrix = new BitMatrix(ZXing.QrCode.Internal.Encoder.encode(content, ErrorCorrectionLevel.M).Matrix) };
                return true;
            }
            catch (Exception)
            {
                qrCode = null;
                return false;
            }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    /// <summary>
    /// Only a two-module quiet zone exists in this stub, while QrCode.Net's QuietZoneModules also
    /// offers other widths, such as zero and four modules.
    /// </summary>
    public enum QuietZoneModules { Two = 2 }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZone)
        {
            ModuleSize = moduleSize;
            QuietZone = (int)quietZone;
        }

        internal int ModuleSize { get; }
        internal int QuietZone { get; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize _size;
        public GraphicsRenderer(FixedModuleSize size) => _size = size;

        public void WriteToStream(BitMatrix matrix, ImageFormat format, Stream stream)
        {
            int module = _size.ModuleSize, offset = _size.QuietZone * module;
            int side = (matrix.Width + 2 * _size.QuietZone) * module;
            using (var bitmap = new Bitmap(side, side))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                for (int y = 0; y < matrix.Width; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y])
                            graphics.FillRectangle(Brushes.Black, offset + x * module, offset + y * module, module, module);
                bitmap.Save(stream, format);
            }
        }
    }
}

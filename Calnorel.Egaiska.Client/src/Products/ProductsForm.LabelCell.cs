using System;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Office.Interop.Word;

namespace Calnorel.Egaiska.Client.Products
{
    public partial class ProductsForm
    {
        /// <summary>
        /// Fills cell (row, column) of the label table: the product name over its barcode, 2 inches
        /// wide, centred.
        /// </summary>
        private static void SetValue(Table table, Application application, Document document, LabelBarcode label, int row, int column)
        {
            var range = table.Cell(row, column).Range;
            range.Paragraphs.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            range.Text = label.Nomination;
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            label.Barcode.Save(file, ImageFormat.Png);
            try
            {
                var picture = range.InlineShapes.AddPicture(file);
                picture.Width = application.InchesToPoints(2f);
                picture.Height = picture.Width * label.Barcode.Height / label.Barcode.Width;
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

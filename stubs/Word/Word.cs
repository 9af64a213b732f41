// Stand-in for Word (Microsoft.Office.Interop.Word): a plain host with the automation members the client
// calls. A document keeps its page margins and tables; SaveAs writes it as a .docx with the Open XML SDK:
// each table cell holds its text and, under it, its pictures.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel { wdAlertsNone = 0 }

    public enum WdRowAlignment { wdAlignRowLeft = 0, wdAlignRowCenter = 1 }

    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1 }

    /// <summary>Named by the client's embedded Word interfaces.</summary>
    public enum WdLineStyle { }

    /// <summary>Named by the client's embedded Word interfaces.</summary>
    public enum WdBorderType { }

    /// <summary>Word's own base of Application, whose Application member is the host itself.</summary>
    public abstract class _Application
    {
        public Application Application => (Application)this;
    }

    public class Application : _Application
    {
        /// <summary>
        /// This stub only stores the value and it changes nothing, whereas in Word it controls
        /// which alerts appear.
        /// </summary>
        public WdAlertLevel DisplayAlerts { get; set; }
        public Documents Documents { get; } = new Documents();
        public Selection Selection { get; } = new Selection();
        /// <summary>
        /// This stub always returns "16.0", whereas Word returns the version of the installed
        /// application.
        /// </summary>
        public string Version => "16.0";

        public float InchesToPoints(float inches) => inches * 72;

        /// <summary>
        /// This stub only forgets its documents, whereas Word's Quit ends the Word application
        /// itself.
        /// </summary>
        public void Quit() => Documents.Items.Clear();
    }

    public class Documents
    {
        internal List<Document> Items { get; } = new List<Document>();

        public Document Add()
        {
            var document = new Document();
            Items.Add(document);
            return document;
        }
    }

    public class Selection
    {
        public Range Range { get; } = new Range();
    }

    public class PageSetup
    {
        public float TopMargin { get; set; } = 72;
        public float BottomMargin { get; set; } = 72;
        public float LeftMargin { get; set; } = 90;
        public float RightMargin { get; set; } = 90;
    }

    public class Tables
    {
        internal List<Table> Items { get; } = new List<Table>();

        /// <summary>
        /// The Range argument is ignored here, and tables are written in the order they were added,
        /// whereas Word inserts the table at the given range.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns)
        {
            var table = new Table(NumRows, NumColumns);
            Items.Add(table);
            return table;
        }
    }

    public class Table
    {
        private readonly Cell[,] _cells;

        internal Table(int rows, int columns)
        {
            _cells = new Cell[rows, columns];
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                    _cells[i, j] = new Cell();
        }

        public Rows Rows { get; } = new Rows();

        public Cell Cell(int Row, int Column) => _cells[Row - 1, Column - 1];

        internal W.Table ToOpenXml(MainDocumentPart part)
        {
            var table = new W.Table(new W.TableProperties(
                new W.TableJustification { Val = Rows.Alignment == WdRowAlignment.wdAlignRowCenter ? W.TableRowAlignmentValues.Center : W.TableRowAlignmentValues.Left },
                new W.TableBorders(new W.InsideHorizontalBorder { Val = W.BorderValues.Single }, new W.InsideVerticalBorder { Val = W.BorderValues.Single })),
                new W.TableGrid(Enumerable.Range(0, _cells.GetLength(1)).Select(j => new W.GridColumn())));
            for (int i = 0; i < _cells.GetLength(0); i++)
                table.Append(new W.TableRow(Enumerable.Range(0, _cells.GetLength(1)).Select(j => _cells[i, j].ToOpenXml(part))));
            return table;
        }
    }

    public class Rows
    {
        public WdRowAlignment Alignment { get; set; }
    }

    public class Cell
    {
        public Range Range { get; } = new Range();

        internal W.TableCell ToOpenXml(MainDocumentPart part)
        {
            var justification = Range.Paragraphs.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? W.JustificationValues.Center : W.JustificationValues.Left;
            var cell = new W.TableCell();
            cell.Append(new W.Paragraph(new W.ParagraphProperties(new W.Justification { Val = justification }), new W.Run(new W.Text(Range.Text ?? ""))));
            foreach (var shape in Range.InlineShapes.Items)
                cell.Append(new W.Paragraph(new W.ParagraphProperties(new W.Justification { Val = justification }), new W.Run(shape.ToOpenXml(part))));
            return cell;
        }
    }

    public class Range
    {
        public string Text { get; set; }
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
    }

    public class Paragraphs
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class InlineShapes
    {
        internal List<InlineShape> Items { get; } = new List<InlineShape>();

        /// <summary>
        /// LinkToFile, SaveWithDocument and Range are ignored here, and the picture is always read
        /// into memory and embedded, whereas Word honours these arguments.
        /// </summary>
        public InlineShape AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            var shape = new InlineShape(File.ReadAllBytes(FileName));
            Items.Add(shape);
            return shape;
        }
    }

    public class InlineShape
    {
        private readonly byte[] _picture;

        internal InlineShape(byte[] picture)
        {
            _picture = picture;
            using (var image = Image.FromStream(new MemoryStream(picture)))
            {
                Width = image.Width * 72f / image.HorizontalResolution;
                Height = image.Height * 72f / image.VerticalResolution;
            }
        }

        public float Height { get; set; }
        public float Width { get; set; }

        internal W.Drawing ToOpenXml(MainDocumentPart part)
        {
            var image = part.AddImagePart(ImagePartType.Png);
            using (var png = new MemoryStream())
            {
                using (var picture = Image.FromStream(new MemoryStream(_picture)))
                    picture.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;
                image.FeedData(png);
            }
            long cx = (long)(Width * 12700), cy = (long)(Height * 12700);
            uint id = (uint)part.ImageParts.Count();
            return new W.Drawing(new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.DocProperties { Id = id, Name = "Picture " + id },
                new A.Graphic(new A.GraphicData(new PIC.Picture(
                    new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = id, Name = "Picture " + id }, new PIC.NonVisualPictureDrawingProperties()),
                    new PIC.BlipFill(new A.Blip { Embed = part.GetIdOfPart(image) }, new A.Stretch(new A.FillRectangle())),
                    new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })));
        }
    }

    public class Document
    {
        public PageSetup PageSetup { get; } = new PageSetup();
        public Tables Tables { get; } = new Tables();

        public void SaveAs(object FileName)
        {
            using (var file = WordprocessingDocument.Create((string)FileName, WordprocessingDocumentType.Document))
            {
                var part = file.AddMainDocumentPart();
                var body = new W.Body();
                foreach (var table in Tables.Items)
                    body.Append(table.ToOpenXml(part), new W.Paragraph());
                body.Append(new W.SectionProperties(new W.PageMargin
                {
                    Top = (int)(PageSetup.TopMargin * 20), Bottom = (int)(PageSetup.BottomMargin * 20),
                    Left = (uint)(PageSetup.LeftMargin * 20), Right = (uint)(PageSetup.RightMargin * 20)
                }));
                part.Document = new W.Document(body);
            }
        }
    }
}

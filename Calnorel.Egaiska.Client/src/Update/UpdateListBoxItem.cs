/*
 * Holds one backed-up installer together with its write time, product version and database
 * version, and paints it as one list row. The row has a label column on the left and a value
 * column next to it, drawn over a background that shows selection and closed by a separator at the
 * bottom.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Update
{
    /// <summary>
    /// Класс элемента типа UpdateListBoxItem
    /// </summary>
    public class UpdateListBoxItem
    {
        /// <summary>
        /// Date, Version and DataBaseVersion are fixed once built; only File can be reassigned
        /// later.
        /// </summary>
        public UpdateListBoxItem(FileInfo file, DateTime date, string version, string dbVersion)
        {
            File = file;
            Date = date;
            Version = version;
            DataBaseVersion = dbVersion;
        }

        public FileInfo File { get; set; }
        public DateTime Date { get; }
        public string Version { get; }
        public string DataBaseVersion { get; }

        public void DrawItem(DrawItemEventArgs e, Padding margin, Font titleFont, Font detailsFont)
        {
            // The Selected flag is tested as a bit because State can combine several flags, such
            // as Selected with Focus.
            e.Graphics.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Brushes.CornflowerBlue : Brushes.White, e.Bounds);
            // margin.Horizontal is Left plus Right, so with a Margin of 3 on each side the labels
            // start 6 pixels in. The first row uses margin.Top, while the other two rows sit at
            // fixed offsets 17 and 32.
            var dateRectangle = new Rectangle(e.Bounds.X + margin.Horizontal, e.Bounds.Y + margin.Top, 90, 14);
            var versionRectangle = new Rectangle(e.Bounds.X + margin.Horizontal, e.Bounds.Y + 17, 90, 14);
            var dbVersionRectangle = new Rectangle(e.Bounds.X + margin.Horizontal, e.Bounds.Y + 32, 90, 14);
            var format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near };
            e.Graphics.DrawString("Дата выпуска:", titleFont, Brushes.Black, dateRectangle, format);
            e.Graphics.DrawString("Версия:", detailsFont, Brushes.Black, versionRectangle, format);
            e.Graphics.DrawString("Версия БД:", detailsFont, Brushes.Black, dbVersionRectangle, format);

            // The value column starts 90 pixels to the right of the labels, which is the label
            // width. With a margin of 3 on each side, values therefore begin at X + 96.
            var dateValueRectangle = new Rectangle(e.Bounds.X + margin.Horizontal + 90, e.Bounds.Y + margin.Top, 100, 14);
            var versionValueRectangle = new Rectangle(e.Bounds.X + margin.Horizontal + 90, e.Bounds.Y + 17, 80, 14);
            var dbVersionValueRectangle = new Rectangle(e.Bounds.X + margin.Horizontal + 90, e.Bounds.Y + 32, 80, 14);
            // The date renders as day.month.year followed by 24-hour time, and it uses the title
            // font like its label.
            e.Graphics.DrawString(Date.ToString("dd.MM.yyyy HH:mm"), titleFont, Brushes.Black, dateValueRectangle, format);
            e.Graphics.DrawString(Version, detailsFont, Brushes.Black, versionValueRectangle, format);
            e.Graphics.DrawString(DataBaseVersion, detailsFont, Brushes.Black, dbVersionValueRectangle, format);

            // The row is 50 pixels high, so offset 49 is its last pixel line, which separates it
            // from the next row.
            e.Graphics.DrawLine(Pens.DarkGray, e.Bounds.X, e.Bounds.Y + 49, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 49);
            e.DrawFocusRectangle();
        }
    }
}

using System;
using System.Text;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

namespace Calnorel.Egaiska.Client.Archive
{
    /// <summary>
    /// One archived receipt as a list row; it draws itself in a fixed 60-pixel-high layout.
    /// </summary>
    public class ReceiptListBoxItem
    {
        public ReceiptListBoxItem(int idDataBase, int idReceipt, DateTime date, decimal amount, TypeReceipt type, int positionCount, int kkmNumber, int shiftNumber, bool isSendEgais, bool isPrintedQrCode, bool isBreachedOnKkm)
        {
            IdDataBase = idDataBase;
            IdReceipt = idReceipt;
            Date = date;
            Amount = amount;
            Type = type;
            PositionCount = positionCount;
            KkmNumber = kkmNumber;
            ShiftNumber = shiftNumber;
            IsSendEgais = isSendEgais;
            IsPrintedQrCode = isPrintedQrCode;
            IsBreachedOnKkm = isBreachedOnKkm;
        }

        public int IdDataBase { get; set; }
        public int IdReceipt { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public TypeReceipt Type { get; set; }
        public int PositionCount { get; set; }
        public int KkmNumber { get; set; }
        public int ShiftNumber { get; set; }
        public bool IsSendEgais { get; set; }
        public bool IsPrintedQrCode { get; set; }
        public bool IsBreachedOnKkm { get; set; }

        // отрисовка одной строки
        public void DrawItem(DrawItemEventArgs e, Padding margin, Font titleFont, Font detailsFont, StringFormat aligment)
        {
            // заливка
            e.Graphics.FillRectangle((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Brushes.CornflowerBlue : Brushes.White, e.Bounds);
            
            // область для номера чека
            Rectangle rcDocNumber = new Rectangle(e.Bounds.X, e.Bounds.Y, 30, 60);
            // область для даты
            Rectangle rcDate = new Rectangle(e.Bounds.X + rcDocNumber.Width, e.Bounds.Y, 80, 60);
            // область для суммы
            Rectangle rcAmount = new Rectangle(e.Bounds.X + rcDocNumber.Width + rcDate.Width, e.Bounds.Y, 315, 30);
            // область для состояния чека
            Rectangle rcProviders = new Rectangle(e.Bounds.X + rcDocNumber.Width + rcDate.Width, e.Bounds.Y + rcAmount.Height, 315, 30);

            // Receipt number and date are centred both ways; amount and status text are centred
            // only vertically.
            StringFormat fmtCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            StringFormat leftCenter = new StringFormat { LineAlignment = StringAlignment.Center };

            StringBuilder bilder = new StringBuilder();

            // Status reads in a fixed order: type, EGAIS, QR code, fiscal drive. Any type other
            // than Sale shows as a return.
            bilder.Append(Type == TypeReceipt.Sale ? "Продажа; " : "Возврат; ").Append(IsSendEgais ? "Отправлен в ЕГАИС; " : "Не отправлен в ЕГАИС; ").Append(IsPrintedQrCode ? "QR-код был распечатан; " : "QR-код не был распечатан; ").Append(IsBreachedOnKkm ? "Был пробит на фискальном накопителе;" : "Не был пробит на фискальном накопителе;");

            e.Graphics.DrawString(IdReceipt.ToString(), titleFont, Brushes.Black, rcDocNumber, fmtCenter);
            // Uses a 24-hour clock, e.g. 05.03.2021 14:07.
            e.Graphics.DrawString(Date.ToString("dd.MM.yyyy HH:mm"), detailsFont, Brushes.Black, rcDate, fmtCenter);
            e.Graphics.DrawString($"Стоимость позиций по чеку {Amount} (руб.)", detailsFont, Brushes.Black, rcAmount, leftCenter);
            e.Graphics.DrawString(bilder.ToString(), detailsFont, Brushes.Black, rcProviders, leftCenter);

            // The separator sits at Y + 59, the last pixel row of a 60-pixel item, and spans 30 +
            // 80 + 315 = 425 pixels.
            e.Graphics.DrawLine(Pens.DarkGray, e.Bounds.X, e.Bounds.Y + rcDocNumber.Height - 1, e.Bounds.X + rcDocNumber.Width + rcDate.Width + rcAmount.Width, e.Bounds.Y + rcDocNumber.Height - 1);
            e.DrawFocusRectangle();
        }
    }

    public class ReceiptListBox : ListBox
    {
        private StringFormat _fmt;
        private Font _titleFont;
        private Font _detailsFont;
        private IContainer components;

        public ReceiptListBox(Font titleFont, Font detailsFont, Size imageSize, StringAlignment aligment,
            StringAlignment lineAligment)
        {
            _titleFont = titleFont;
            _detailsFont = detailsFont;
            // Must stay 60 to match the row layout in DrawItem. The fonts passed in are kept as
            // given and not disposed by this control.
            ItemHeight = 60;
            _fmt = new StringFormat
            {
                Alignment = aligment,
                LineAlignment = lineAligment
            };
            _titleFont = titleFont;
            _detailsFont = detailsFont;
        }

        public ReceiptListBox()
        {
            InitializeComponent();
            // Same 60-pixel height as the other constructor.
            ItemHeight = 60;
            _fmt = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Near
            };
            // Both fonts start as regular copies of the control's own Font.
            _titleFont = new Font(Font, FontStyle.Regular);
            _detailsFont = new Font(Font, FontStyle.Regular);
        }

        /// <summary>
        /// Runs only when DrawMode is an owner-draw mode.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Items may hold only ReceiptListBoxItem; any other object makes the cast null.
            if (Items.Count > 0)
            {
                (Items[e.Index] as ReceiptListBoxItem).DrawItem(e, Margin, _titleFont, _detailsFont, _fmt);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

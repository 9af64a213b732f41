/*
 * Runs a till shift across one required and one optional cash register. The constructor loads both
 * registers and reads their session state. Open tries to open a shift on each register and records
 * per-register success in one shared CorrectOpenShift. Close closes only the registers that object
 * marks as opened. TryOpenShift responds to the register's reported states and may ask the cashier
 * to close an overlong shift or cancel an open check. A QR drawing helper sizes its square from
 * the printable width, capped by the configured receipt width.
 */
namespace Calnorel.Egaiska.Client.Cashier
{
    using System.IO;
    using System.Windows.Forms;
    using Equipment;
    using Gma.QrCodeNet.Encoding;
    using Gma.QrCodeNet.Encoding.Windows.Render;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using Calnorel.Egaiska.Client.Properties;
    using Logger;
    using RetailEquipment;
    using Utils;

    public class Shift
    {
        private iRegister _cRegister1;
        private iRegister _cRegister2;
        public iRegister Register1 => _cRegister1;
        public iRegister Register2 => _cRegister2;

        private Receipt _receipt;

        /// <summary>
        /// Created on first access and kept for the life of the shift, so every caller gets the
        /// same Receipt bound to this shift.
        /// </summary>
        public Receipt Receipt => _receipt ?? (_receipt = new Receipt(this));

        private bool _isOpen = false;
        public bool IsOpen => _isOpen;
        /// <summary>
        /// Shared by Open, Close and TryOpenShift. Both flags start true, so before Open runs,
        /// Close treats both registers as opened. Open returns this same instance, so later Close
        /// calls change what the caller holds.
        /// </summary>
        readonly CorrectOpenShift _correctOpenShift = new CorrectOpenShift();

        public Shift()
        {
            try
            {
                _cRegister1 = RegisterManager.GetFirstRegister(); 
                _cRegister2 = RegisterManager.GetSecondRegister();
            }
            catch (Exception e)
            {
                throw e;
            }

            // Register1 is mandatory. A missing Register2 is allowed, and later calls check it for
            // null.
            if (Register1 == null)
            {
                throw new Exception("Нет настроек ККМ для работы");
            }

            Register1.GetCurrentSessionParams();
            Register2?.GetCurrentSessionParams();
        }

        /// <summary>
        /// Returns 0 when the shift ends up open. Returns 1 when the register is not ready or its
        /// shift is still not open, and 2 when closing an overlong shift failed. Otherwise it
        /// passes through the code of the repeated OpenShift or of CancelCheck.
        /// </summary>
        private int TryOpenShift(iRegister reg)
        {
            var checkConnection = reg.CheckConnection();
            // A failed connection check is only reported; the open attempt still runs.
            if (checkConnection != 0)
            {
                Notification.Error($"Код {checkConnection} Проверка связи с ккм {reg.RegVM.CompanyName} не пройдена {reg.Mode}. {reg.SubMode}");
            }

            var result = reg.OpenShift();
            if (result == 0)
            {
                return 0;
            }

            if (reg.IsBrokeOrBisy)
            {
                Notification.Error($"ККМ {reg.RegVM.CompanyName} не готова к работе {reg.Mode}. {reg.SubMode}");
                return 1;
            }

            if (reg.IsShiftNeedClose)
            {
                if (MessageBox.Show(
                        @"Смена превысила 24 часа. Для проболжения работы необходимо закрыть текущую смену. Закрыть смену?",
                        @"Закрытие смены",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Close acts on every register whose flag in _correctOpenShift is set, not
                    // only on reg, so on the first Open it tries to close both registers.
                    if (Close() != 0)
                    {
                        return 2;
                    }

                    return reg.OpenShift();
                }
            }

            if (reg.IsOpenReceipt)
            {
                if (MessageBox.Show(
                        @"Найден открытый чек. Аннулировать чек?",
                        "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The cancel result is returned as is; the shift state is not checked again
                    // afterwards.
                    return reg.CancelCheck();
                }
            }

            // Reached when the cashier declined the prompts or neither state applied.
            if (reg.IsOk && reg.IsShiftOpen)
            {
                return 0;
            }

            return 1;
        }

        public CorrectOpenShift Open()
        {
            var cadInfo = TryOpenShift(Register1);
            _correctOpenShift.FirstCorrectOpen = (cadInfo == 0);
            if (Register2 != null)
            {
                var now = TryOpenShift(Register2);
                // When Register2 is null this flag keeps its default of true.
                _correctOpenShift.SecondCorrectOpen = (now == 0);
            }

            // With no second register, only FirstCorrectOpen decides this condition.
            if (_correctOpenShift.FirstCorrectOpen ||
                _correctOpenShift.SecondCorrectOpen && Register2 != null)
            {
                _isOpen = true;
            }

            return _correctOpenShift;
        }

        public void CancelCheck()
        {
            Register1.CancelCheck();
            if (Register2 != null)
            {
                Register2.CancelCheck();
            }
        }

        /// <summary>
        /// Closes each register marked as opened and clears its flag on success. Returns 0 when
        /// every attempted close succeeds, 1 when Register1 failed, and 2 when Register2 failed; 2
        /// overrides 1 if both fail.
        /// </summary>
        public int Close()
        {
            var res = 0;
            if (_correctOpenShift.FirstCorrectOpen)
            {
                if (Register1.CloseShift() != 0)
                {
                    res = 1;
                }
                else
                {
                    _correctOpenShift.FirstCorrectOpen = false;
                }
            }

            if (Register2 != null)
            {
                if (_correctOpenShift.SecondCorrectOpen)
                {
                    if (Register2.CloseShift() != 0)
                    {
                        res = 2;
                    }
                    else
                    {
                        _correctOpenShift.SecondCorrectOpen = false;
                    }
                }
            }
            // IsOpen ends true only when some close returned nonzero, and false when all attempted
            // closes succeeded.
            _isOpen = res != 0;
            return res;
        }

        /// <summary>
        /// Draws a square QR image whose side is 80% of the available width, centred horizontally
        /// at the given vertical offset. It returns the side length so the caller can move past the
        /// image.
        /// </summary>
        private float DrawQrCode(PrintPageEventArgs e, float offset)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                QrEncoder qrEncoder = new QrEncoder();
                QrCode qrCode;
                qrEncoder.TryEncode("", out qrCode);
                GraphicsRenderer renderer =
                    new GraphicsRenderer(new FixedModuleSize(2, QuietZoneModules.Two));
                renderer.WriteToStream(qrCode.Matrix, ImageFormat.Bmp, ms);
                System.Drawing.Image image = new Bitmap(ms);
                int availableWidth = GetAvailableWidth(e.Graphics.VisibleClipBounds.Width);
                float qrRectDeviser = availableWidth * 0.8f;
                
                // The cast comes before the division, so x is an integer. With availableWidth 300,
                // the side is 240 and x is (300 - 240) / 2 = 30.
                e.Graphics.DrawImage(image, new Rectangle(
                    (int)(availableWidth - qrRectDeviser) / 2,
                    (int)offset,
                    (int)qrRectDeviser,
                    (int)qrRectDeviser));

                return qrRectDeviser;
            }
        }

        /// <summary>
        /// Returns the smaller of the clip width and the configured receipt maximum width after
        /// conversion. A clip of 400 against a limit of 300 gives 300, and a clip of 250 gives 250.
        /// </summary>
        private static int GetAvailableWidth(float graphicsWidth)
        {
            int receiptWidthInUnit = (int)Misc.MillimetersToHundredsOfInch(Settings.Default.ReceiptMaxWidth);
            int graphicsWidthInt = (int)graphicsWidth;
            if (graphicsWidthInt <= receiptWidthInUnit)
            {
                return graphicsWidthInt;
            }

            return receiptWidthInUnit;
        }
    }

    /// <summary>
    /// Per-register outcome of the last open. Both flags start true, and Close clears a flag after
    /// that register closes successfully.
    /// </summary>
    public class CorrectOpenShift
    {
        public bool FirstCorrectOpen { get; set; } = true;
        public bool SecondCorrectOpen { get; set; } = true;
    }
}

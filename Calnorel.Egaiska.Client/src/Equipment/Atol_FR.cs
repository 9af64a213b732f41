/*
 * Wraps a fiscal-register COM driver, created late-bound by ProgID, and exposes its state through
 * properties. Most status properties call the driver's GetStatus before reading a field, so each
 * read reflects the device at that moment and costs a driver call. Passwords come from the
 * cash-register view model. Constructor failures go to Notification.Error rather than being
 * thrown, so the driver field may be left unset.
 */
using System;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Equipment
{
    public partial class Atol_FR : iRegister, IDisposable
    {
        public Atol_FR(CashRegisterVm Register)
        {
            RegVM = Register;

            try
            {
                // If the ProgID is not registered, the type is null and no driver instance is
                // created.
                var driverType = Type.GetTypeFromProgID("AddIn.FPrnM45");
                if (driverType != null)
                {
                    ECR = Activator.CreateInstance(driverType);
                }

                Enabled();
            }
            catch (Exception e)
            {
                // Any exception, including one from Enabled, ends up here instead of leaving the
                // constructor.
                Notification.Error("Не удалось создать объект общего драйвера ККМ!\r\n\r\n" + e.Message);
            }
        }

        public CashRegisterVm RegVM { get; set; }

        public string OperatorPassword => RegVM.KashierPassword.ToString();

        public string AdminPassword => RegVM.AdminPassword.ToString();


        //Основной режим ККМ
        public int Mode => ECR.Mode;

        //Дополнительный режим ККМ
        public int SubMode => ECR.AdvancedMode;

        public string SerialNumber
        {
            get
            {
                GetStatus();
                return ECR.SerialNumber;
            }
        }

        public int ResultCode => ECR.ResultCode;

        public string ResultCodeDescription => ECR.ResultDescription;

        public string SubDescription { get; set; }

        /// <summary>
        /// Late-bound driver object, so member names are resolved only at runtime.
        /// </summary>
        private dynamic ECR;

        private int _LastCode;

        public int LastCode => _LastCode;

        private string _LastMessage = string.Empty;

        public string LastMessage
        {
            get
            {
                // Caches the first non-blank driver description, so later reads return it even
                // after the driver's result changes.
                if (string.IsNullOrWhiteSpace(_LastMessage))
                    _LastMessage = ECR.ResultDescription;
                return _LastMessage;
            }
        }

        public bool IsOk => LastCode == 0;

        public bool IsShiftOpen
        {
            get
            {
                ECR.GetStatus();
                return ECR.SessionOpened;
            }
        }

        public bool IsShiftClose
        {
            get
            {
                ECR.GetStatus();
                return !ECR.SessionOpened;
            }
        }


        public bool IsShiftNeedClose
        {
            get
            {
                // Code -3822 is treated as the device requiring the shift to be closed.
                if (LastCode == -3822) return true;

                return false;
            }
        }

        public bool IsOpenReceipt
        {
            get
            {
                ECR.GetStatus();
                return ECR.CheckState != 0;
            }
        }

        public bool IsBrokeOrBisy
        {
            get
            {
                // A nonzero code counts as broken or busy only when it is not the shift-close code
                // and no receipt is open. IsOpenReceipt queries the device here.
                if (IsOk || IsShiftNeedClose || IsOpenReceipt)
                    return false;
                if (_LastCode != 0)
                    return true;
                return false;
            }
        }

        public int CheckConnection()
        {
            try
            {
                return Enabled();
            }
            finally
            {
                // Runs even if Enabled throws, so the device is left disabled after every check.
                ECR.DeviceEnabled = false;
            }
        }


        public void Dispose()
        {
            // Only drops the reference; nothing is called on the driver.
            ECR = null;
        }
    }
}

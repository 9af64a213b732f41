/*
 * Drives the fiscal register object ECR to close a shift and to register items. CloseShift enables
 * the device and returns 0 at once when no session is open; otherwise it sets the admin password
 * and a mode, then runs a report. The item properties are set before Sale is called, which applies
 * the operator password and sends the call to one of four routines by CheckType. Registartion
 * copies those properties onto ECR and returns its result code.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Utils;

namespace Equipment
{
    public partial class Atol_FR : iRegister, IDisposable
    {
        /// <summary>
        /// Returns 0 when no session is open, when the report succeeds, or when SetMode gives -11
        /// (after a message box). It returns 1 for any other SetMode failure and 3 when Report
        /// fails.
        /// </summary>
        public int CloseShift()
        {
            ECR.DeviceEnabled = true;

            if (!ECR.SessionOpened)
            {
                return 0;
            }

            // Password and Mode are assigned before SetMode is called.
            ECR.Password = AdminPassword;
            ECR.Mode = 3;
            var result = ECR.SetMode();

            if (result != 0)
            {
                if (result == -11)
                {
                    MessageBox.Show("устройство не включено, смена на нем не может быть закрыта");
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                ECR.ReportType = 1;
                if (ECR.Report() != 0)
                {
                    return 3;
                }
                else
                {
                    return 0;
                }
            }
        }

        #region IRegister

        public string Title { get; set; }

        public double Quantity { get; set; }

        public decimal Price { get; set; }

        public int Department { get; set; }

        public int TaxDestination { get; set; }

        public int Tax { get; set; }

        public double TaxSumm { get; set; }
        public int Tax1 { get; set; }
        public int Tax2 { get; set; }
        public int Tax3 { get; set; }
        public int Tax4 { get; set; }

        public decimal CheckSum1 { get; set; }
        public int PaymentType { get; set; }

        /// <summary>
        /// The operator password is set before the dispatch, so every branch runs with it. Any
        /// CheckType outside the four checked kinds returns 1.
        /// </summary>
        public int Sale(bool withTax)
        {
            ECR.Password = OperatorPassword;
            if (CheckType == Register.CheckTypes.sale)
            {
                return Registartion(withTax);
            }
            else if (CheckType == Register.CheckTypes.buy)
            {
                return Buy();
            }
            else if (CheckType == Register.CheckTypes.returnsale)
            {
                return Return();
            }
            else if (CheckType == Register.CheckTypes.returnbuy)
            {
                return BuyReturn();
            }

            return 1;
        }

        private int Registartion(bool withTax)
        {
            // SummTax stores its code in _LastCode, and the Registration result then replaces it.
            if (withTax) _LastCode = SummTax();
            ECR.Name = Title; //Название товара
            // Price is held as decimal here but is passed to ECR as a double.
            ECR.Price = Convert.ToDouble(Price); //Цена товара
            ECR.Quantity = Quantity; // количество
            ECR.Department = Department; // Отдел

            // A nonzero code is logged with the item fields and shown through Notification with
            // ECR.Mode appended. That code is then returned to the caller.
            _LastCode = (int) ECR.Registration();
            if (_LastCode != 0)
            {
                var message = "LastCode " + LastCode + "\r\n" +
                              "Name " + Title + "\r\n" +
                              "Price " + Convert.ToDouble(Price) + "\r\n" +
                              "Quantity " + Quantity + "\r\n" +
                              "Department " + Department;
                LoggerService.WriteLog(message, LevelOfLogging.Error);
                Notification.Error(message + "ECR.Mode " + ECR.Mode);

                return _LastCode;
            }

            return 0;
        }

        #endregion
    }
}

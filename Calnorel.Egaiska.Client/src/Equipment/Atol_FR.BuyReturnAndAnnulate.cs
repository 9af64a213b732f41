/*
 * Registers a return line or an annulment line on the ECR register object. Each method copies the
 * item's Title, Price, Quantity and Department onto ECR, runs the operation and stores its result
 * code in _LastCode. A nonzero code is logged, shown to the user and returned; zero means success.
 */
using System;
using Calnorel.Egaiska.Client.Utils;
using Logger = Calnorel.Egaiska.Client.Logger;

namespace Equipment
{
    public partial class Atol_FR : iRegister, IDisposable
    {
        #region PublicMethods
        //Чек возврата
        private int BuyReturn()
        {
            // The operation calls below take no arguments, so the item fields are set on ECR
            // first.
            ECR.Name = this.Title;
            ECR.Price = Convert.ToDouble(this.Price);
            ECR.Quantity = this.Quantity;
            ECR.Department = this.Department;
            _LastCode = ECR.BuyReturn();

            if (_LastCode != 0)
            {
                // The error text lists the item values that were sent, so the log shows which line
                // failed.
                string error = $"LastCode {LastCode.ToString()}\r\n" +
                               $"Name {Title}\r\n" +
                               $"Price {Convert.ToDouble(Price).ToString()}\r\n" +
                               $"Quantity {Quantity.ToString()}\r\n" +
                               $"Department {Department.ToString()}";
                Logger.LoggerService.WriteLog(error);
                // The notification adds ECR.Mode, which the log entry does not include.
                Notification.Error(error + "ECR.Mode " + ECR.Mode);
                return _LastCode;
            }

            return 0;
        }
        #endregion

        //Internal methods
        #region Some methods
        /// <summary>
        /// Annulation
        /// </summary>
        private int Annulate()
        {
            ECR.Name = this.Title;
            ECR.Price = Convert.ToDouble(this.Price);
            ECR.Quantity = this.Quantity;
            ECR.Department = this.Department;
            _LastCode = ECR.Annulate();

            
            if (_LastCode != 0)
            {


                string error = $"LastCode {LastCode.ToString()}\r\n" +
                               $"Name {Title}\r\n" +
                               $"Price {Convert.ToDouble(Price).ToString()}\r\n" +
                               $"Quantity {Quantity.ToString()}\r\n" +
                               $"Department {Department.ToString()}";
                Logger.LoggerService.WriteLog(error);
                // Code -3932 shows a fixed message instead of the item details, which the log
                // above still records.
                if(_LastCode== -3932)
                    Notification.Error(
                        "3932 Ошибка операции на ккм. Вероятно операция не поддерживается");
                else
                    Notification.Error(error + "ECR.Mode " + ECR.Mode);
                return _LastCode;
            }

            return 0;
        }
        #endregion
    }
}

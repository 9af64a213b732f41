/*
 * Runs one receipt on the register object ECR. OpenCheck opens the shift, starts a new document
 * and, for some check types, opens the check. CloseCheck then pays or closes that same document.
 * BuyAnnulate sends one item line to ECR. Each method stores the register's result in _LastCode,
 * which callers read back through LastCode. On some failures a readable text is also stored in
 * _LastMessage.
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
        /// Copies the current item fields into ECR before calling its BuyAnnulate. A nonzero result
        /// is logged, shown to the user with the register mode, and returned. Zero is returned on
        /// success.
        /// </summary>
        private int BuyAnnulate()
        {

            ECR.Name = Title;
            ECR.Price = Convert.ToDouble(Price);
            ECR.Quantity = Quantity;
            ECR.Department = Department;
            _LastCode = ECR.BuyAnnulate();
            if (LastCode != 0)
            {

                var log = "LastCode " + LastCode + "\r\nName " + Title + "\r\nPrice " + Convert.ToDouble(Price) + "\r\nQuantity " + Quantity + "\r\nDepartment " + Department;
                LoggerService.WriteLog(log, 1);
                Notification.Error(log + "ECR.Mode " + ECR.Mode);
                return LastCode;
            }

            return 0;
        }

        public Register.CheckTypes CheckType { get; set; }

        /// <summary>
        /// Maps CheckType to the register's numeric check type: sale gives 1, returnsale 2, buy 4
        /// and returnbuy 5. Any other value is logged and gives 11.
        /// </summary>
        private int GetCheckTypeCode()
        {
            int res = 0;
            switch (CheckType)
            {
                case Register.CheckTypes.sale:
                    res = 1;
                    break;
                case Register.CheckTypes.returnsale:
                    res = 2;
                    break;
                case Register.CheckTypes.buy:
                    res = 4;
                    break;
                case Register.CheckTypes.returnbuy:
                    res = 5;
                    break;
                default:
                    LoggerService.WriteLog("некорректный тип чека " + CheckType, 1);
                    return 11;
            }

            return res;

        }

        public int OpenCheck()
        {
            OpenShift();
            ECR.Mode = 1;
            _LastCode = ECR.NewDocument();

            if (LastCode != 0)
            {
                _LastMessage = "Ошибка открытия нового документа на ККМ";
                return LastCode;
            }

            // ECR.OpenCheck runs only when CheckType is none of returnsale, buy or returnbuy. For
            // returnsale, buy and returnbuy, only NewDocument has run. For sale, GetCheckTypeCode
            // sets the check type to 1 before the check is opened.
            if (CheckType != Register.CheckTypes.returnsale && CheckType != Register.CheckTypes.buy && CheckType != Register.CheckTypes.returnbuy)
            {
                ECR.CheckType = GetCheckTypeCode();
                _LastCode = ECR.OpenCheck();

                if (LastCode != 0)
                {
                    _LastMessage = "Ошибка открытия чека";
                    return LastCode;
                }
            }

            return 0;
        }

        public int CloseCheck()
        {
            ECR.Summ = Convert.ToDouble(CheckSum1);
            ECR.TypeClose = PaymentType;
            // A sale is completed by Delivery, not CloseCheck. In that case the raw register code
            // is returned. Only -3835 and -3905 get a message.
            if (CheckType == Register.CheckTypes.sale)
            {
                _LastCode = ECR.Delivery();

                if (LastCode != 0)
                {
                    if (_LastCode == -3835)
                    {
                        _LastMessage = "Сумма, указанная в свойстве Summ меньше суммы чека";
                        LoggerService.WriteLog(_LastMessage, 1);
                    }

                    if (_LastCode == -3905)
                    {
                        _LastMessage = "чек уже оплачен полностью";
                        LoggerService.WriteLog(_LastMessage, 1);
                    }
                    return LastCode;
                }

                return 0;
            }

            // Other check types close through ECR.CloseCheck. Any failure returns 1, not the
            // register code. A code other than -3818, -3872 or -3800 leaves _LastMessage as it
            // was.
            _LastCode = ECR.CloseCheck();

            if (LastCode != 0)
            {
                if (_LastCode == -3818)
                {
                    _LastMessage = "Использование любых типов оплаты, кроме «НАЛИЧНЫМИ» запрещено в настройках ККМ";
                    LoggerService.WriteLog(_LastMessage, 1);
                }

                if (_LastCode == -3872)
                {
                    _LastMessage = "отказ ККМ";
                    LoggerService.WriteLog(_LastMessage, 1);
                }

                if (_LastCode == -3800)
                {
                    _LastMessage = "В ККМ нет денег для выплаты";
                    LoggerService.WriteLog(_LastMessage, 1);
                }

                LoggerService.WriteLog("CloseCheck " + _LastCode, 1);
                return 1;
            }

            // CloseCheck itself succeeded, but a nonzero ResultCode is still reported to the
            // caller as 2.
            if (ECR.ResultCode != 0)
            {
                return 2;
            }

            return 0;
        }
    }
}

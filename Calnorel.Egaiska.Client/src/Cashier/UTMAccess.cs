/*
 * Sends a cashier's receipt positions to the UTM service and retries at the cashier's request.
 * SendReceiptRetry calls SendReceipt in a loop, where a null reply means failure. SendReceipt maps
 * the grid items into a ReceiptVm and calls Program.Utm. On any exception it logs the receipt with
 * its positions, shows an error and returns null. The loop ends on the first non-null reply, or
 * returns null when the cashier answers No.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using UtmReply = Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm.UtmReply;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Cashier
{
    public class UTMAccess
    {
        /// <summary>
        /// Returns null without contacting UTM when positions is empty. Otherwise it blocks on a
        /// Yes/No dialog after each failed attempt until a reply arrives or the cashier gives up.
        /// </summary>
        public static UtmReply SendReceiptRetry(ICollection<CashierGridItem> positions, int receiptNumber, bool isRefund, int ShiftNumber, int CashRegisterId)
        {
            if (!positions.Any())
            {
                return null;
            }

            UtmReply reply = null;
            while (reply == null)
            {
                reply = SendReceipt(positions, receiptNumber, isRefund, ShiftNumber, CashRegisterId);
                if (reply == null)
                {
                    if (MessageBox.Show(
                            @"Не удалось отправить чек в УТМ. Повторить отправку?", @"Ошибка",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error) == DialogResult.No)
                    {
                        break;
                    }
                }
            }

            return reply;
        }

        /// <summary>
        /// Each attempt builds a new ReceiptVm, so a retry carries the time of that retry in
        /// CreatedOn.
        /// </summary>
        private static UtmReply SendReceipt(ICollection<CashierGridItem> positions, int receiptNumber, bool isRefund, int shiftNumber, int cashRegisterId)
        {
            try
            {
                var receipt = new ReceiptVm
                {
                    Number = receiptNumber,
                    Shift = shiftNumber,
                    CreatedOn = DateTime.Now,
                    CashRegisterId = cashRegisterId,
                    Positions = Map(positions)
                };

                return Program.Utm.SendReceipt(receipt, isRefund);
            }
            catch (Exception e)
            {
                // Concatenates each position's name, quantity and price, each followed by a
                // semicolon, so the log holds the whole receipt.
                var result = positions.Aggregate("", (current, item) => current + $"{item.ProductName} в количестве {item.Quantity} по цене {item.Price}; ");
                LoggerService.WriteLog($"Произошла ошибка отправки чека в УТМ. {e.Message}.\n"
                                       + $"Номер кассы: {cashRegisterId}\n"
                                       + $"Номер смены {shiftNumber}\n"
                                       + $"Номер чека: {receiptNumber}\n"
                                       + $"Позиции чека:  {result}"
                    , LevelOfLogging.Fatal, 1);
                Notification.Error(e);
                // Null tells SendReceiptRetry that the attempt failed and brings up the retry
                // prompt.
                return null;
            }
        }

        /// <summary>
        /// Copies the product id, price, quantity and PDF417 mark of each item, keeping the
        /// collection's enumeration order.
        /// </summary>
        private static ReceiptPositionVm[] Map(ICollection<CashierGridItem> positions)
        {
            return positions.Select(x => new ReceiptPositionVm
            {
                ProductId = x.ProductId,
                Price = x.Price,
                Quantity = x.Quantity,
                PDF417Mark = x.PDF417Mark
            }).ToArray();
        }
    }
}

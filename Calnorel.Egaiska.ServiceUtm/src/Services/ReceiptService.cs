/*
 * Turns a receipt view model into a UTM cheque, sends it, and returns the URL and signature the
 * UTM replies with. SendReceipt rejects repeated marks, then loads the cash register with its
 * company. It builds a Receipt entity whose position products come from the same repository and
 * maps it into a Utm.Cheque, where each position becomes a Bottle or a nopdf item. The send is
 * awaited synchronously. A failed send is logged and returns a reply with null fields instead of
 * throwing.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.Misc;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Misc;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    static class ReceiptService
    {
        /// <summary>
        /// When isRefund is set, every position's price is negated before mapping, so 150.00 is
        /// sent as -150.00.
        /// </summary>
        internal static ReceiptVm.UtmReply SendReceipt(ReceiptVm receiptVm, bool isRefund)
        {
            ReceiptVm.UtmReply utmReply;

            // Repeated marks are rejected before any database work.
            if (!ValidateReceipt(receiptVm))
                throw new InvalidOperationException("Чек не может содержать несколько одинаковых марок ФСРАР");

            using (var repo = new Repository())
            {
                var cr = repo.CashRegisters
                    .Include(x => x.Company)
                    .FirstOrDefault(x => x.Id == receiptVm.CashRegisterId);

                if (cr == null)
                    throw new Exception($"ККМ с идентификатором {receiptVm.CashRegisterId} не найдена");

                var receipt = new Receipt
                {
                    Number = receiptVm.Number,
                    Shift = receiptVm.Shift,
                    CreatedOn = DateTime.Now,
                    CashRegister = cr,
                    Positions = Map(receiptVm.Positions, isRefund, repo)
                };
                var cheque = Map(receipt);

                Utm.UtmReplyTicket utmReplyTicket = null;
                // Exceptions from the UTM call are logged and swallowed, which leaves the ticket
                // null, so the caller gets a reply with both fields null. GetAwaiter().GetResult()
                // surfaces the original exception rather than an AggregateException.
                try
                {
                    utmReplyTicket = App.UtmClient.SendChequeAsync(cheque).GetAwaiter().GetResult();
                }
                catch (Exception error)
                {
                    Logger.LogError(error);
                }

                if (utmReplyTicket != null)
                {
                    // Unlike a failed call, a ticket with a blank Url is raised as an error, and
                    // its Signature goes into the message.
                    if (string.IsNullOrWhiteSpace(utmReplyTicket.Url))
                        throw new Exception("Получен пустой ответ от УТМ " + utmReplyTicket.Signature);
                    receipt.ChequeUrl = utmReplyTicket.Url;
                    receipt.ChequeSign = utmReplyTicket.Signature;

                    utmReply = new ReceiptVm.UtmReply
                    {
                        ChequeUrl = utmReplyTicket.Url,
                        ChequeSign = utmReplyTicket.Signature
                    };
                }
                else
                {
                    utmReply = new ReceiptVm.UtmReply
                    {
                        ChequeUrl = null,
                        ChequeSign = null
                    };
                }
            }

            return utmReply;
        }

        /// <summary>
        /// Empty-string marks are left out, so positions without a mark never clash. Marks A, B, A
        /// give 3 entries but 2 distinct, so the receipt fails.
        /// </summary>
        private static bool ValidateReceipt(ReceiptVm receiptVm)
        {
            var fsrarIds = receiptVm.Positions.Where(x=>x.PDF417Mark != "").Select(x => x.PDF417Mark).ToList();
            return fsrarIds.Distinct().Count() == fsrarIds.Count();
        }

        /// <summary>
        /// Each product is fetched with Find on ProductId, and Find returns null when no product
        /// matches. Marks are upper-cased, and refund prices are negated here.
        /// </summary>
        private static ICollection<ReceiptPosition> Map(ICollection<ReceiptPositionVm> positions, bool isRefund, Repository repo)
        {
            return positions
                .Select(x => new ReceiptPosition
                {
                    Id = x.Id,
                    Price = isRefund ? -x.Price : x.Price,
                    Quantity = x.Quantity,
                    PDF417Mark = x.PDF417Mark.ToUpper(),
                    Product = repo.Products.Find(x.ProductId)
                })
                .ToList();
        }

        /// <summary>
        /// datetime is day, month, two-digit year, hour and minute with no separators, ten digits
        /// in all. The cash register's Company must be loaded, which SendReceipt's Include ensures.
        /// </summary>
        private static Utm.Cheque Map(Receipt receipt)
        {
            var obj = new Utm.Cheque
            {
                inn = receipt.CashRegister.Company.Inn,
                kpp = receipt.CashRegister.Company.Kpp,
                address = receipt.CashRegister.Company.AddressPlaceBusiness,
                name = receipt.CashRegister.Company.CompanyName,
                kassa = receipt.CashRegister.Number,
                shift = receipt.Shift.ToString(),
                number = receipt.Number.ToString(),
                datetime = receipt.CreatedOn.ToString("ddMMyyHHmm"),
                Items = Map(receipt.Positions)
            };
            return obj;
        }

        /// <summary>
        /// Items is a list of object because each position becomes either a Bottle or a nopdf.
        /// </summary>
        private static List<object> Map(ICollection<ReceiptPosition> positions)
        {
            return positions.Select(MapReceiptPosition).ToList();
        }

        private static object MapReceiptPosition(ReceiptPosition x)
        {
            // Strong alcohol, judged by the product's ProductVCode, is sent per bottle with its
            // mark as Barcode. Everything else goes as nopdf text fields. There, price and alc get
            // two decimals with any comma replaced by a dot, so 99.5 becomes "99.50" even under a
            // comma-decimal culture, and alc stays null when AlcVolume is null. alccode is filled
            // only for a production UTM newer than 2.0.2 or a test UTM newer than 1.0.11, and is
            // null otherwise.
            return Misc.Alcohol.IsStrongAlcohol(x.Product.ProductVCode)
                ? (object)new Utm.Bottle
                {
                    // Bottle keeps Price as a number, so a refund's negated price passes through
                    // unchanged.
                    Price = x.Price,
                    Barcode = x.PDF417Mark,
                    EAN = x.Product.Barcode
                }
                : new Utm.nopdf
                {
                    code = x.Product.ProductVCode,
                    price = x.Price.ToString("0.00").Replace(',', '.'),
                    bname = x.Product.FullName,
                    alc = x.Product.AlcVolume?.ToString("0.00").Replace(',', '.'),
                    volume = x.Product.Capacity,
                    ean = x.Product.Barcode,
                    count = x.Quantity.ToString(),
                    alccode = 
                        (App.UtmRegInfo.UtmType == Utm.UtmType.Production && App.UtmRegInfo.UtmVer.IsNewerThan("2.0.2"))
                        ||
                        (App.UtmRegInfo.UtmType == Utm.UtmType.Test && App.UtmRegInfo.UtmVer.IsNewerThan("1.0.11"))
                        ? x.Product.AlcCode
                        : null
                };
        }
    }
}

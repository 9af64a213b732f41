/*
 * A receipt, identified by shift, number and cash register, with its positions and the reply from
 * UTM.
 */
using System;
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class ReceiptVm
    {
        public int Shift { get; set; }
        public int Number { get; set; }
        public DateTime CreatedOn { get; set; }
        public int CashRegisterId { get; set; }

        public ICollection<ReceiptPositionVm> Positions { get; set; }

        public UtmReply Reply { get; set; }

        #region reply

        /// <summary>
        /// Holds the cheque URL and signature that UTM returns for the receipt.
        /// </summary>
        public class UtmReply
        {
            public string ChequeUrl { get; set; }

            public string ChequeSign { get; set; }
        }

        #endregion
    }
}

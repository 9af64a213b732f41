using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Information about inventory of positions
    /// for inventory process with transition documents
    /// </summary>
    public class InventoryInfoVm
    {
        /// <summary>
        /// Ignore alcohol positions
        /// </summary>
        public bool IgnoreAlco { get; set; }

        /// <summary>
        /// Ignore beer positions
        /// </summary>
        public bool IgnoreBeer { get; set; }

        /// <summary>
        /// Exclude positions from liquidation
        /// </summary>
        public bool ExcludeChargeOns { get; set; }

        /// <summary>
        /// Confirm generated documents automatically (not supported)
        /// </summary>
        public bool ConfirmDocs { get; set; }

        /// <summary>
        /// Reason for charge on
        /// by FSRAR: "1" = "Выявление при инвентаризации"
        /// </summary>
        public int ChargeOnReason { get; set; }

        /// <summary>
        /// Reason for write-off (self-undermining)
        /// 1 - Саморастворение алкогольной продукции
        /// </summary>
        public int WriteOffReason { get; set; }

        /// <summary>
        /// Note for charge on
        /// If note is empty automatic note will be setted
        /// </summary>
        public string ChargeOnNote { get; set; }

        /// <summary>
        /// Note for write-off
        /// If note is empty automatic note will be setted
        /// </summary>
        public string WriteOffNote { get; set; }

        /// <summary>
        /// Определяет идентификатор точки
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Items for transition documents
        /// </summary>
        public IEnumerable<InventoryItemVm> Items { get; set; }

        /// <summary>
        /// Признак необходимости запроса остатков из ЕГАИС
        /// </summary>
        public bool NeedRestRequest { get; set; }
    }
}

using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.FilesWorkLog;
using Calnorel.Egaiska.ServiceUtm.Services.HistoryLog;
using Calnorel.Egaiska.ServiceUtm.Services.HistoryLog.QueueItems;
using Calnorel.Egaiska.ServiceUtm.Services.Nomenclature;
using Calnorel.Egaiska.ServiceUtm.Services.Org;
using Calnorel.Egaiska.ServiceUtm.Services.Rsa;
using Calnorel.Egaiska.ServiceUtm.Services.Stock;
using Calnorel.Egaiska.ServiceUtm.Services.Utm;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Misc;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.ServiceProcess;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Rsa;

namespace Calnorel.Egaiska.ServiceUtm.Services.Monitoring
{
    /// <summary>
    /// Data carried for a stock rests report: the company, the kind of rests, when they were
    /// requested, version text and the stock positions.
    /// </summary>
    public class RestsDto
    {
        public CompanyInfoVm CompanyInfo { get; set; }
        public int RestType { get; set; }
        /// <summary>
        /// Nullable, so a report that has not been requested yet can be represented without a date.
        /// </summary>
        public DateTime? RequestDate { get; set; }
        public string EgaisVersionInfo { get; set; }
        public System.Collections.Generic.IEnumerable<StockItemVm> Positions { get; set; }
    }
}

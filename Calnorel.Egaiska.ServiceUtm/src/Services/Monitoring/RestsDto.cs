/*
 * Carries one set of stock rests for a company: the company view model, a rest type, when the
 * rests were requested, EGAIS version text and the stock positions, as properties with no
 * behaviour.
 */
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Misc;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.ServiceProcess;
using Calnorel.Egaiska.ServiceUtm.Misc;

namespace Calnorel.Egaiska.ServiceUtm.Services.Monitoring
{
    public class RestsDto
    {
        public CompanyInfoVm CompanyInfo { get; set; }
        public int RestType { get; set; }
        public DateTime? RequestDate { get; set; }
        public string EgaisVersionInfo { get; set; }
        public System.Collections.Generic.IEnumerable<StockItemVm> Positions { get; set; }
    }
}

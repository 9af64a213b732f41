/*
 * View model for one waybill line. Map builds one PositionVm per WayBillPosition, copying the
 * descriptive fields and computing the amounts with a single shared Vat calculator. It also adds a
 * second set of Diff amounts based on the real quantity from the matching act position. The unit
 * of measure and the unit code keep their defaults unless they are set later.
 */
using Calnorel.Egaiska.ServiceUtm.Misc;
using DataService.Model;
using System.Collections.Generic;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class PositionVm
    {
        public int Id { get; set; }
        public string PackId { get; set; }
        public decimal Quantity { get; set; }
        public decimal DiffQuantity { get; set; }
        public decimal OriginalQuantity { get; set; }
        public decimal Price { get; set; }
        public decimal Summ { get; set; }
        public decimal DiffSumm { get; set; }
        public decimal PriceNetto { get; set; }
        public decimal SummNetto { get; set; }
        public decimal DiffSummNetto { get; set; }
        public decimal SummVat { get; set; }
        public decimal DiffSummVat { get; set; }
        public string Party { get; set; }
        public string Identity { get; set; }
        public string InformARegId { get; set; }
        public string InformBRegId { get; set; }
        public string InformBClOutRegId { get; set; }
        public string Name { get; set; }
        public string AlcCode { get; set; }
        public string Capacity { get; set; }
        public string ProducerName { get; set; }
        public string ProducerInn { get; set; }
        public string ProducerKpp { get; set; }
        public string ProducerAddress { get; set; }
        public IList<string> Marks { get; set; }
        public string MarksCount { get; set; }
        public decimal AlcVolume { get; set; }
        public string BottlingDate { get; set; }
        public string UnitOfMeasure { 
            get => _unitOfMeasure; 
            set => _unitOfMeasure = value; 
        }
        public string CodeUnits
        {
            get => _codeUnits;
            set => _codeUnits = value;
        }
        /// <summary>
        /// These defaults apply to every new instance, and Map never assigns them, so each mapped
        /// position keeps them.
        /// </summary>
        private string _unitOfMeasure = "шт";
        private string _codeUnits = "796";

        public static ICollection<PositionVm> Map(
            ICollection<WayBillPosition> positions, ICollection<WayBillActPosition> actPositions
        ) {
            // One Vat instance is shared by all positions, and object initializers run in textual
            // order. PriceNetto, Summ, SummNetto and SummVat are read while the quantity is
            // pos.Quantity. After SetQuantity(diffQuantity), DiffSumm, DiffSummNetto and
            // DiffSummVat are read at the same price. Moving the assignments around would mix the
            // two sets. Example: quantity 10 with an act real quantity of 8 gives amounts for 10
            // units and Diff amounts for 8.
            var vat = new Vat();
            return positions.Select(
                pos =>
                {
                    vat.SetQuantity(pos.Quantity).SetPrice(pos.Price);
                    // Despite its name, this is the act's RealQuantity for the same Identity, or 0
                    // when no act position matches.
                    decimal diffQuantity = GetRealQuantity(actPositions, pos.Identity);
                    // MarksCount is an empty string when Marks is null or empty, and otherwise the
                    // count as text, for example "3" for three marks.
                    return new PositionVm
                    {
                        Identity = pos.Identity, InformARegId = pos.InformARegId, InformBRegId = pos.InformBRegId,
                        InformBClOutRegId = pos.InformBClOutRegId, Name = pos.Name, AlcCode = pos.AlcCode, Party = pos.Party,
                        PackId = pos.PackId, Capacity = pos.Capacity, ProducerName = pos.ProducerName,
                        ProducerInn = pos.InnProducer, ProducerKpp = pos.KppProducer, ProducerAddress = pos.ProducerAddress,
                        Quantity = pos.Quantity, OriginalQuantity = pos.Quantity, Price = pos.Price, PriceNetto = vat.PriceNetto,
                        Summ = vat.Summ, SummNetto = vat.SummNetto, SummVat = vat.SummVat, DiffQuantity = diffQuantity,
                        DiffSumm = vat.SetQuantity(diffQuantity).Summ, DiffSummNetto = vat.SummNetto,
                        DiffSummVat = vat.SummVat, Marks = pos.Marks, MarksCount = pos.Marks == null ? "" : 
                        pos.Marks.Count == 0 ? "" : $"{pos.Marks.Count}", AlcVolume = pos.AlcVolume, 
                        BottlingDate = pos.BottlingDate
                    };
                }
            ).ToList();
        }

        /// <summary>
        /// Only the first act position with a matching Identity is used, so any duplicates after it
        /// are ignored.
        /// </summary>
        private static decimal GetRealQuantity(IEnumerable<WayBillActPosition> actPositions, string identity)
        {
            return actPositions.FirstOrDefault(x => x.Identity == identity)?.RealQuantity ?? decimal.Zero;
        }
    }
}

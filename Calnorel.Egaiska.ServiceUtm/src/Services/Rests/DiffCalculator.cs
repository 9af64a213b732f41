/*
 * Works out, per requested item, how much to write off from shop rests and from stock rests and
 * how much is short, then splits each item's marks by those amounts. IdentifyNecessaryOperations
 * reads rests through the injected IRests and yields one WriteOffDiff per item.
 * DistributeItemsByOperations pairs each such diff with its item by code and F2RegId.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
	public class DiffCalculator : IDiffCalculator
	{
		private IRests _rests;
		
		public DiffCalculator(IRests rests)
		{
			_rests = rests;
		}

		public IEnumerable<WriteOffDistributionItem> DistributeItemsByOperations(IEnumerable<AlcCodeItem> items, IEnumerable<WriteOffDiff> diffs)
		{
			return diffs
				.Select(x => {
					// First throws if no item matches the diff's code and F2RegId. Marks are split
					// in order: the first WriteOff go to the stock write-off, the next
					// WriteOffShop go to the shop, and the decimal amounts are truncated to int.
					var matchedItem = items.First(i => i.AlcCode == x.AlcCode && i.F2RegId == x.F2RegId);
					return new WriteOffDistributionItem(){
						AlcCode = x.AlcCode,
						WriteOffMarks = matchedItem.Marks.Take((int)x.WriteOff).ToList(),
						WriteOffShopMarks = matchedItem.Marks.Skip((int)x.WriteOff).Take((int)x.WriteOffShop).ToList(),
						Price = x.Price ,
						F2RegId = x.F2RegId
					};
				});
		}

		public IEnumerable<WriteOffDiff> IdentifyNecessaryOperations(IEnumerable<AlcCodeItem> items)
		{
			var shopRests = _rests.GetShopRests();
			var stockRests = _rests.GetStockRests()?.GroupBy(g => g.AlcCode).ToList();
			// Stock rows are grouped by code and F2RegId; the quantities of all rows in a group
			// are summed below.
			var stockRestsByF2Reg = _rests.GetStockRests()?.GroupBy(g => new {g.AlcCode, g.InformF2RegId}).ToList();

			return items.Select(x =>{
				decimal shopQuantity = x.IsNewMark
					? 0
					: shopRests?.FirstOrDefault(r => r.AlcCode == x.AlcCode)?.Quantity ?? 0;
				
				decimal stockQuantity = stockRests?.FirstOrDefault(r => r.Key == x.AlcCode)?.Sum(i => i.Quantity) ?? 0;
				decimal stockQuantityByF2 = stockRestsByF2Reg?.Where(r => r.Key.AlcCode == x.AlcCode && r.Key.InformF2RegId == x.F2RegId).Sum(i => i.Sum(q => q.Quantity)) ?? 0;

				decimal writeOffShop = 0;  
				decimal writeOff = 0;  
				decimal shortage = 0;
				
				// Example: shop 3 and requested 5 give diff -2, so 3 come from the shop and 2 from
				// stock; with stock 1, the shortage is 5-3-1=1.
				var diff = shopQuantity - x.Quantity;
				if (diff >= 0)
				{
					writeOffShop = !x.IsNewMark ? x.Quantity : 0;
				}
				else
				{
					writeOffShop = shopQuantity;
					writeOff = -diff;
					if (stockQuantity < -diff)
					{
						shortage = x.Quantity - shopQuantity - stockQuantity;
					}
				}
				
				// New marks take nothing from the shop. Their shortage is measured against stock
				// of the same F2RegId and replaces the one set above.
				if (x.IsNewMark && (x.Quantity - stockQuantityByF2) > 0)
				{
					shortage = x.Quantity - stockQuantityByF2;
				}

				return new WriteOffDiff
				{
					AlcCode = x.AlcCode,
					Price = x.Price,
					F2RegId = x.F2RegId,
					WriteOffShop = writeOffShop,
					WriteOff = writeOff,
					Shortage = shortage,
				};
			});
		}
	}

	public class InformF2Item
	{
		public string AlcCode {get;set;}
		public decimal Quantity {get;set;}
		public string InformF2RegId {get;set;}
	}
}

/*
 * Contract with two steps: turn AlcCodeItem items into WriteOffDiff operations, then spread items
 * across given diffs as WriteOffDistributionItem results.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
	public interface IDiffCalculator
	{
		IEnumerable<WriteOffDistributionItem> DistributeItemsByOperations(IEnumerable<AlcCodeItem> items, IEnumerable<WriteOffDiff> diffs);

		IEnumerable<WriteOffDiff> IdentifyNecessaryOperations(IEnumerable<AlcCodeItem> items);
	}
}

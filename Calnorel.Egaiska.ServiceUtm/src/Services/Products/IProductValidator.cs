/*
 * A contract that takes a set of alcohol codes and returns inventory item view models for them.
 */
using System.Collections.Generic;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services.Products
{
    public interface IProductValidator
    {
        IEnumerable<InventoryItemVm> Validate(IEnumerable<string> alcCodes);
    }
}

/*
 * Implements `IProductValidator` by passing the codes straight to
 * `InventoryService.ValidateProducts` and returning its inventory items, adding no logic of its
 * own.
 */
using System.Collections.Generic;
using Calnorel.Egaiska.ServiceUtm.Services.Rests;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services.Products
{
    public class ProductValidator : IProductValidator
    {
        public IEnumerable<InventoryItemVm> Validate(IEnumerable<string> alcCodes)
        {
            return InventoryService.ValidateProducts(alcCodes);
        }
    }
}

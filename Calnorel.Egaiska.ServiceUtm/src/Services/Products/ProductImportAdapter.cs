/*
 * Pairs a delegate returning a string (exposed as `AlcCode`) with a `Product`-to-`Product` mapping
 * delegate, both set once in the constructor and read-only afterwards.
 */
using System;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Products
{
    public class ProductImportAdapter
    {
        public Func<string> AlcCode { get; private set; }
        public Func<Product, Product> Map { get; private set; }

        public ProductImportAdapter(Func<string> alcCodeGetter, Func<Product, Product> mapper)
        {
            this.AlcCode = alcCodeGetter;
            this.Map = mapper;
        }
    }
}

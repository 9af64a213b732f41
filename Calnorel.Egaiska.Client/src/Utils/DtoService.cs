/*
 * Turns the service's view models for invoices, products and stock rests into DTOs. MapInvoice and
 * MapProduct return the passed DTO untouched when it is not null, and ignore the view model in
 * that case. They build a new DTO only when null is passed. MapInvoice converts the confirm status
 * through ConvertInvoiceConfirmStatus and maps each position one to one into an array. MapRests
 * turns a null view model into null.
 */
using System.Linq;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Dto;

namespace Calnorel.Egaiska.Client.Utils
{
    internal static class DtoService
    {
        internal static InvoiceDto MapInvoice(InvoiceVm invoiceVm, InvoiceDto invoiceDto)
        {
            var invoice = invoiceDto;
            // The view model is read only on this branch. Callers wanting a fresh copy must pass
            // null.
            if (invoice == null)
            {
                invoice = new InvoiceDto();
                invoice.ActCreatedOn = invoiceVm.ActCreatedOn;
                invoice.ActNote = invoiceVm.ActNote;
                invoice.ActNumber = invoiceVm.ActNumber;
                invoice.ConfirmStatus = DtoService.ConvertInvoiceConfirmStatus(invoiceVm.ConfirmStatus);
                invoice.Contractor = invoiceVm.Contractor;
                invoice.ContractorAddress = invoiceVm.ContractorAddress;
                invoice.CreatedOn = invoiceVm.CreatedOn;
                invoice.Error = invoiceVm.Error;
                invoice.Id = invoiceVm.Id;
                invoice.IsDiffAct = invoiceVm.IsDiffAct;
                invoice.Number = invoiceVm.Number;
                invoice.ShippedOn = invoiceVm.ShippedOn;
                invoice.UnloadingPoint = invoiceVm.UnloadingPoint;
                // Positions are copied field by field into a new array, built now rather than
                // lazily. The order and count match the view model.
                invoice.Positions = invoiceVm.Positions.Select(x => new PositionDto()
                {
                    Capacity = x.Capacity,
                    DiffQuantity = x.DiffQuantity,
                    DiffSumm = x.DiffSumm,
                    DiffSummNetto = x.DiffSummNetto,
                    DiffSummVat = x.DiffSummVat,
                    Id = x.Id,
                    Identity = x.Identity,
                    InformARegId = x.InformARegId,
                    InformBRegId = x.InformBRegId,
                    Name = x.Name,
                    PackId = x.PackId,
                    Party = x.Party,
                    Price = x.Price,
                    PriceNetto = x.PriceNetto,
                    Quantity = x.Quantity,
                    Summ = x.Summ,
                    SummNetto = x.SummNetto,
                    SummVat = x.SummVat
                }).ToArray();
            }
            return invoice;
        }

        /// <summary>
        /// The three named statuses map by name. Any other value, including ones added to the
        /// source enum later, becomes Unknown.
        /// </summary>
        internal static InvoiceConfirmStatusDto ConvertInvoiceConfirmStatus(InvoiceConfirmStatus statusVm)
        {
            switch (statusVm)
            {
                case InvoiceConfirmStatus.Cancelled:
                    return InvoiceConfirmStatusDto.Cancelled;
                case InvoiceConfirmStatus.Confirmed:
                    return InvoiceConfirmStatusDto.Confirmed;
                case InvoiceConfirmStatus.NotConfirmed:
                    return InvoiceConfirmStatusDto.NotConfirmed;
                default:
                    return InvoiceConfirmStatusDto.Unknown;
            }
        }

        internal static ProductAlcDto MapProduct(ProductVm product, ProductAlcDto productAlcDto)
        {
            var product1 = productAlcDto;
            if (productAlcDto == null)
            {
                product1 = new ProductAlcDto();
                product1.AlcCode = product.AlcCode;
                // A missing alcohol volume becomes the type's default value.
                product1.AlcVolume = product.AlcVolume.GetValueOrDefault();
                product1.Barcode = product.Barcode;
                product1.Capacity = product.Capacity;
                product1.FullName = product.FullName;
                product1.Id = product.Id;
                product1.ImporterName = product.ImporterName;
                product1.Inn = product.Inn;
                product1.InnImporter = product.InnImporter;
                product1.IsNew = product.IsNew;
                product1.Kpp = product.Kpp;
                product1.KppImporter = product.KppImporter;
                product1.Price = product.Price;
                product1.ProducerName = product.ProducerName;
                product1.ProductVCode = product.ProductVCode;
                product1.ShortName = product.ShortName;
            }
            return product1;
        }

        internal static RestsDto MapRests(RestsExportVm rests)
        {
            // Stock items become a list built during mapping, one StockItemDto per item in the
            // same order.
            if (rests != null)
                return new RestsDto()
                {
                    CreatedOn = rests.CreatedOn,
                    Items = rests.Items.Select(x => new StockItemDto
                        {
                            AlcCode = x.AlcCode,
                            Capacity = x.Capacity,
                            FullName = x.FullName,
                            InformBRegId = x.InformBRegId,
                            Inn = x.Inn,
                            Kpp = x.Kpp,
                            ProducerName = x.ProducerName,
                            ProductVCode = x.ProductVCode,
                            Quantity = x.Quantity,
                            QuantityDal = x.QuantityDal
                        })
                        .ToList()
                };
            return null;
        }
    }
}

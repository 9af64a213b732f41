/*
 * Wraps the product calls of the Program.Utm service for the product handbook. An
 * EndpointNotFoundException, raised when the service cannot be reached, mostly becomes an empty
 * result: 0, null or nothing done. Other errors are handled per method: some appear in a warning
 * box, one goes to Notification.Error, and several reach the caller. A barcode with several
 * matches opens ProductSelectForm so the user picks one. If the product list is empty and invoices
 * exist, the user is offered an import of products from invoices, which runs in batches of 70
 * invoices on a separate task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct
{
    public static class ProductService
    {
        /// <summary>
        /// Returns 0 both when Program.Utm is null and when the endpoint cannot be reached, so a
        /// caller cannot tell an empty list from a lost connection.
        /// </summary>
        public static int GetCount(string filter)
        {
            try
            {
                return Program.Utm?.GetProductListCount(filter) ?? 0;
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Fetches one page of rowsPerPage products starting at lowerPageBoundary, filtered and
        /// sorted by the service. It yields null when Program.Utm is null or the endpoint is
        /// unreachable, so callers must check for null.
        /// </summary>
        public static ProductVm[] GetProductList(int lowerPageBoundary, int rowsPerPage, string filterValue, string sortProperty)
        {
            try
            {
                return Program.Utm?.GetProductList(lowerPageBoundary, rowsPerPage, filterValue, sortProperty);
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns every product that shares the barcode, without asking the user to choose, unlike
        /// GetProductByBarcode.
        /// </summary>
        public static ProductVm[] GetProductsByBarcode(string barcode)
        {
            try
            {
                return Program.Utm.GetProductsByBarcode(barcode);
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves a barcode to a single product: no match gives null, one match is returned
        /// directly, and several open a selection dialog, where cancelling gives null. Any
        /// exception is reported through Notification.Error and null is returned.
        /// </summary>
        public static ProductVm GetProductByBarcode(string barcode)
        {

            try
            {

                var products = Program.Utm.GetProductsByBarcode(barcode);
                if(products.Length == 0)
                {
                    return null;
                }
                else if(products.Length > 1)
                {
                    // SelectedValue is read inside the using block, before the form is disposed.
                    using (ProductSelectForm form = new ProductSelectForm(barcode))
                    {
                        return form.ShowDialog() == DialogResult.OK? form.SelectedValue : null;
                    }
                }

                // Exactly one match is left at this point, so FirstOrDefault returns it.
                return products.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }

            return null;
        }

        public static ProductVm GetProductByAlcCode(string alcCode)
        {
            try
            {
                return Program.Utm?.GetProductByAlcCode(alcCode);
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return null;
            }
        }
        /// <summary>
        /// Gives the position of productVm in the list as the service filters and sorts it. No
        /// exception is caught here.
        /// </summary>
        public static int GetIndexFromProductList(ProductVm productVm, string filter, string sortProperty)
        {
            return Program.Utm.GetIndexFromProductList(productVm, filter, sortProperty);
        }

        #region Добавить, изменить, удалить
        /// <summary>
        /// Returns the product as the service created it. It returns null when the endpoint is
        /// unreachable, and any other failure also gives null after its message is shown in a
        /// warning box.
        /// </summary>
        public static ProductVm Create(ProductVm product)
        {
            try
            {
                return Program.Utm.CreateProduct(product);
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return null;
            }
        }

        public static void Update(ProductVm product)
        {
            // A failure reaches the caller, which reports it and keeps the edit open.
            Program.Utm.UpdateProduct(product);
        }

        /// <summary>
        /// Deletes by product.Id only. An unreachable endpoint is ignored silently and other errors
        /// only show a warning, so the caller never learns whether the delete happened.
        /// </summary>
        public static void Delete(ProductVm product)
        {
            try
            {
                Program.Utm.DeleteProduct(product.Id);
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            { }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// Offers the import only when the product list, counted with an empty filter, has no
        /// entries and at least one invoice exists. Answering Yes runs the import and reports how
        /// many products were added. An unreachable endpoint ends the check quietly.
        /// </summary>
        public static async Task CheckFillProductOfDatabaseInvoiceAsync()
        {
            try
            {
                if ((await Program.Utm.GetProductListCountAsync(string.Empty)) == 0)
                {
                    if ((await Program.Utm.GetInvoiceListCountAsync()) > 0)
                    {
                        if (MessageBox.Show("Справочник номенклатур пуст. Импортировать номенклатуру из накладных сейчас?\nВы можете сделать это позже в самом справочнике", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            var countProducts = await ImportProductOfDatabaseInvoiceAsync();

                            MessageBox.Show("Выполнено успешно. Импортировано номенклатур: " + countProducts.ToString(), "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return;
            }
        }

        /// <summary>
        /// Has the service fill products from stored invoices, 70 invoices per call, inside an
        /// awaited Task.Factory.StartNew so the synchronous calls run as a separate task. For 150
        /// invoices the calls use offsets 0, 70 and 140 with sizes 70, 70 and 10. The result is the
        /// sum of the counts the service returns.
        /// </summary>
        public static async Task<int> ImportProductOfDatabaseInvoiceAsync()
        {
            try
            {
                var countDoc = await Program.Utm.GetInvoiceListCountAsync();

                int countProcessedDoc = 0;
                int residue = countDoc;
                int countProducts = 0;
                await Task.Factory.StartNew(() =>
                {
                    while (residue > 0)
                    {
                        countProducts += Program.Utm.FillProductOfDatabaseInvoice(countProcessedDoc, residue > 70 ? 70 : residue);
                        // The offset advances by the size just requested and residue is recomputed
                        // from the total, so the loop stops once countProcessedDoc reaches
                        // countDoc. A countDoc of 0 or less means no call is made.
                        countProcessedDoc += residue > 70 ? 70 : residue;
                        residue = countDoc - countProcessedDoc;
                    }
                });

                return countProducts;
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                return 0;
            }
        }
    }
}

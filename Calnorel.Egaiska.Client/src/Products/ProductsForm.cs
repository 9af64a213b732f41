using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct;
using Calnorel.Egaiska.Client.Products.UC;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Dto;
using Calnorel.Egaiska.Report;
using BarcodeLib;
using Barcode = BarcodeLib.Barcode;
using Exception = System.Exception;

namespace Calnorel.Egaiska.Client.Products
{
    public partial class ProductsForm : Form
    {
        private Microsoft.Office.Interop.Word.Application _wordApplication;
        private Microsoft.Office.Interop.Word.Document _document;
        private string _barcodesPath;

        public ProductsForm()
        {
            InitializeComponent();
            // The product list is the view shown at start, so its button starts checked.
            alcProductRibbonButton.Checked = true;
        }
        /// <summary>
        /// Переключаем на главный лист Алк продукция
        /// </summary>
        private void alcProductRibbonButton_Click(object sender, EventArgs e)
        {
            AlcProductList.Visible = true;
            alcProductRibbonButton.Checked = true;
        }

        /// <summary>
        /// Сохранить продукцию в excel 
        /// </summary>
        private void saveRibbonButton_Click(object sender, EventArgs e)
        {
            SaveToExcelProducts();
        }

        /// <summary>
        /// Сохранить продукцию в excel
        /// </summary>
        private void SaveToExcelProducts()
        {
            // The total count is read first so that one page covering every product is requested,
            // and the whole catalogue is exported in one call.
            int count = ProductService.GetCount(null);
            ProductVm[] productVms = ProductService.GetProductList(0, count, null, null).ToArray();

            List<IProductDto> mappedProducts = new List<IProductDto>();
            mappedProducts.AddRange(productVms.Select(x => Utils.DtoService.MapProduct(x, null)).ToList());

            SaveToExcel("продукции", mappedProducts);
        }
        /// <summary>
        /// Сохранить продукцию в excel
        /// </summary>
        private void SaveToExcel(string productType, List<IProductDto> mappedProducts)
        {
            SaveFileDialog saveDlg = new SaveFileDialog
            {
                FileName = @"Номенклатура_" + productType + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"),
                Filter = @"(*.xlsx)|*.xlsx"
            };
            if (saveDlg.ShowDialog() != DialogResult.OK)
                return;
            Cursor = Cursors.WaitCursor;
            new Calnorel.Egaiska.Report.Product(mappedProducts, saveDlg.FileName).ExportToExcel();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Переключаем данные на лист продукция
        /// </summary>
        private void productsRibbonTab_ActiveChanged(object sender, EventArgs e)
        {
            // All the views sit stacked in the same panel, so each one is shown only while its own
            // tab is active.
            AlcProductList.Visible = productsRibbonTab.Active;
        }

        /// <summary>
        /// Переключаем данные на лист подразделения 
        /// </summary>
        private void departmentRibbonTab_ActiveChanged(object sender, EventArgs e)
        {
            departmentView.Visible = departmentRibbonTab.Active;
        }

        /// <summary>
        /// Переключаем данные на лист товарные группы
        /// </summary>
        private void productGroupRibbonTab_ActiveChanged(object sender, EventArgs e)
        {
            productGroupView.Visible = productGroupRibbonTab.Active;
        }
        /// <summary>
        /// Переключаем данные на лист Штрихкоды
        /// </summary>
        private void barcodeRibbonTab_ActiveChanged(object sender, EventArgs e)
        {
            docBrowser.Visible = barcodeRibbonTab.Active; ;
            // _barcodesPath is only set once barcodes have been saved in this form's
            // session. Until then, switching to this tab shows the browser without loading a
            // document.
            if (_barcodesPath != null)
            {
                docBrowser.LoadDocument(_barcodesPath);
            }
        }
        /// <summary>
        /// Отображение формы добавление для отделений 
        /// </summary>
        private void AddRibbonButtonOnClick(object sender, EventArgs eventArgs)
        {
            // The same dialog instance is reused each time. Calling the load method with no
            // argument prepares it for a new entry before it is shown again.
            _addDepartment.AddDepartment_Load();
            _addDepartment.ShowDialog();
            // The list is reloaded after the dialog closes, whatever the dialog result.
            departmentView.UpdateDepartmentsList();
        }

        /// <summary>
        /// Кнопка редактирования для отделов
        /// </summary>
        private void EditRibbonButtonOnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                DepartmentVm department = departmentView.GetSelectedRow();
                _addDepartment.AddDepartment_Load(department);
                _addDepartment.ShowDialog();
                departmentView.UpdateDepartmentsList();
            }
            catch (ArgumentOutOfRangeException)
            {
                Notification.Error("Не выбран ни один пункт из списка");
            }
        }

        /// <summary>
        /// Кнопка удаления для отделов
        /// </summary>
        private void DeleteRibbonButtonOnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                Program.Utm.DeleteDepartment(departmentView.GetSelectedRow().Id);
                MessageBox.Show(@"Отдел успешно удален", @"Успешно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                departmentView.UpdateDepartmentsList();
            }
            catch (ArgumentOutOfRangeException)
            {
                Notification.Error("Не выбран ни один пункт из списка");
            }
            catch (Exception)
            {
                Notification.Error("Удаление не возможно за данным отделом закреплен товар");
            }
        }

        /// <summary>
        /// Открытие формы добавление для товарных групп
        /// </summary>
        private void AddGroupRibbonButtonOnClick(object sender, EventArgs eventArgs)
        {
            _addProductGroup.AddProductGroup_Load();
            _addProductGroup.ShowDialog();
            productGroupView.UpdateProductGroupsList();
        }

        /// <summary>
        ///  открытие формы редактирования для товарных групп
        /// </summary>
        private void EditGroupRibbonButtonOnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                ProductGroupVm productGroup = productGroupView.GetSelectedRow();
                _addProductGroup.AddProductGroup_Load(productGroup);
                _addProductGroup.ShowDialog();
                productGroupView.UpdateProductGroupsList();
            }
            catch (ArgumentOutOfRangeException)
            {
                Notification.Error("Не выбран ни один пункт из списка");
            }
        }
        /// <summary>
        /// Удаление для товарных групп
        /// </summary>
        private void DeleteGroupRibbonButtonOnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                Program.Utm.DeleteProductGroup(productGroupView.GetSelectedRow().Id);
                MessageBox.Show(@"Продуктовая группа успешно удалена", @"Успешно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                productGroupView.UpdateProductGroupsList();
            }
            catch (ArgumentOutOfRangeException)
            {
                Notification.Error("Не выбран ни один пункт из списка");
            }
            catch (Exception)
            {
                Notification.Error("Удаление не возможно за данной товарной группой закреплен товар");
            }
        }

        private void printfRibbonButton_Click(object sender, EventArgs e)
        {
            string[] files = System.IO.Directory.GetFiles(Settings.Default.PathToBarcode, "barcodes.do*");
            // Only the first match is used when both a .doc and a .docx file exist.
            if (files.Length >= 1)
            {
                DialogResult result = MessageBox.Show(
                "Файл был сгенерирован автоматически. Во избежании некорректного отображения на конечном носителе убедительная просьба, просмотреть документ перед печатью. Открыть документ для просмотра?"
                , @"Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // "No" sends the file straight to the printer, and "Yes" opens it in its
                // associated application for checking first. The dialog offers no other choice.
                if (result == DialogResult.No)
                {
                    Process.Start(new ProcessStartInfo(files[0]) { Verb = "print" });
                }
                else if (result == DialogResult.Yes)
                {
                    Browser.Open(files[0]);
                }
            }
            else
            {
                MessageBox.Show(@"Перед печатью документа, необходимо сгененрировать штрих коды", @"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void editRibbonButton_Click(object sender, EventArgs e)
        {
            try
            {
                string[] files = System.IO.Directory.GetFiles(Settings.Default.PathToBarcode, "barcodes.do*");
                if (files.Length >= 1)
                {
                    Browser.Open(files[0]);
                }
                else
                {
                    MessageBox.Show(@"Перед редактированием документа, необходимо сгененрировать штрих коды", @"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Win32Exception)
            {
                MessageBox.Show(@"Файла с штрих кодами не существует, необходимо сгенерировать его, при помощи кнопки 'Сгенерировать'", @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private async void generateRibbonButton_Click(object sender, EventArgs e)
        {
            await GenerateBarcodes();
        }

        private async Task GenerateBarcodes()
        {
            PleaseWaitForm loadingOverlay = new PleaseWaitForm(Program.ProductsForm);
            loadingOverlay.ShowNonblockingDialog();
            try
            {
                // The Word automation runs on a worker task so that the wait overlay is not
                // blocked. Any exception from it comes back through the await and is shown in the
                // message box below.
                await Task.Run(() =>
                {
                    // One encoder is reused for every product. Each barcode becomes a CODE128
                    // image of 350×150 with its text centred below the bars.
                    var barcode = new Barcode
                    {
                        LabelPosition = LabelPositions.BOTTOMCENTER,
                        IncludeLabel = true,
                        Alignment = AlignmentPositions.CENTER
                    };
                    // The label list is fully built before Word is started, so a product whose
                    // barcode cannot be encoded stops the run before any document is created.
                    var products = Program.Utm.GetProductsWithGeneratedBarcode().ToList().Select(product => new LabelBarcode
                    {
                        Nomination = product.FullName,
                        Barcode = barcode.Encode(TYPE.CODE128, product.Barcode, 350, 150)
                    }).ToList();
                    this._wordApplication = new Microsoft.Office.Interop.Word.Application();
                    // Alerts are switched off so that Word does not stop the automated create and
                    // save steps with prompts.
                    _wordApplication.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;
                    this._document = _wordApplication.Documents.Add();
                    // 0.4 inch is 28.8 points at 72 points per inch. All four margins are kept
                    // equal.
                    this._document.PageSetup.LeftMargin = _wordApplication.InchesToPoints((float)0.4);
                    this._document.PageSetup.RightMargin = _wordApplication.InchesToPoints((float)0.4);
                    this._document.PageSetup.TopMargin = _wordApplication.InchesToPoints((float)0.4);
                    this._document.PageSetup.BottomMargin = _wordApplication.InchesToPoints((float)0.4);

                    var table = _document.Tables.Add(_wordApplication.Selection.Range,
                        (int)Math.Ceiling(products.Count / 3m), 3);
                    table.Rows.Alignment = Microsoft.Office.Interop.Word.WdRowAlignment.wdAlignRowCenter;

                    // i is the 1-based row and j the 1-based column. After column 3 the next label
                    // wraps to column 1 of the next row, so labels 1–3 fill row 1 and label 4
                    // starts row 2.
                    int i = 1, j = 1;
                    foreach (LabelBarcode label in products)
                    {
                        SetValue(table, _wordApplication, _document, label, i, j);
                        if (j % 3 == 0)
                        {
                            j = 1; i++;
                        }
                        else
                        {
                            j++;
                        }
                    }

                    // The name is "barcodes" plus a version-dependent extension. The print and
                    // edit buttons find the file with the pattern "barcodes.do*", so the prefix
                    // must stay the same for them to match both .doc and .docx.
                    var name = Settings.Default.PathToBarcode + "barcodes" + GetDefaultExtension(_wordApplication);
                    _document.SaveAs(name);
                    _barcodesPath = name;
                    _wordApplication.Application.Quit();

                    docBrowser.LoadDocument(name);
                });
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }finally 
            {
                // The overlay is closed and disposed on both success and failure.
                loadingOverlay.Close();
                loadingOverlay.Dispose();
            }
        }

        private static string GetDefaultExtension(Microsoft.Office.Interop.Word.Application application)
        {
            try
            {
                // The version string is parsed with the invariant culture so that "12.0" reads the
                // same under locales that use a comma as the decimal separator.
                double version = Convert.ToDouble(application.Version, CultureInfo.InvariantCulture);
                // Version 12.0 and above gives ".docx". Any lower version, or a version string
                // that cannot be parsed, falls back to ".doc".
                if (version >= 12.0)
                {
                    return ".docx";
                }

                return ".doc";
            }
            catch (Exception)
            {
            }

            return ".doc";
        }

        private async void invoiceImportDataribbonButton_Click(object sender, EventArgs e)
        {
            ProductListView productListView = new ProductListView();
            productListView.ImportData();
        }

        private void marksCheckribbonButton_Click(object sender, EventArgs e)
        {
            new CheckMarksForm().Show();
        }

        private void requestribbonButton_Click(object sender, EventArgs e)
        {
            using (QueryApForm queryApForm = new QueryApForm())
            {
                if (queryApForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The user is notified before the request is made. A query type that is neither
                // AlcCode nor Inn sends nothing.
                Notification.QueryApSent();

                try
                {
                    switch (queryApForm.QueryType)
                    {
                        case ApQueryType.AlcCode:
                            // A single alcohol code is wrapped in a one-element array for the
                            // call.
                            Program.Utm.QueryProductsByAlcCode(new[] { queryApForm.QueryData });
                            break;
                        case ApQueryType.Inn:
                            Program.Utm.QueryProductsByInn(queryApForm.QueryData);
                            break;
                    }
                }
                catch (Exception exception)
                {
                    Notification.Error(exception);
                }
            }
        }

        /// <summary>
        /// These dialogs are created once with the form and reused for every add and edit.
        /// </summary>
        private readonly AddDepartment _addDepartment = new AddDepartment();
        private readonly AddProductGroup _addProductGroup = new AddProductGroup();

        /// <summary>
        /// Holds the product name and the encoded barcode image for one table cell.
        /// </summary>
        private class LabelBarcode
        {
            public string Nomination { get; set; }
            public Image Barcode { get; set; }
        }
    }
}

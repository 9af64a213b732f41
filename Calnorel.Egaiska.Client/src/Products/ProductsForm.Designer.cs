namespace Calnorel.Egaiska.Client.Products
{
    partial class ProductsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsForm));
            this.ribbon = new System.Windows.Forms.Ribbon();
            this.productsRibbonTab = new System.Windows.Forms.RibbonTab();
            this.operationsRibbonPanel = new System.Windows.Forms.RibbonPanel();
            this.saveRibbonButton = new System.Windows.Forms.RibbonButton();
            this.additionalRibbonPanel = new System.Windows.Forms.RibbonPanel();
            this.invoiceImportDataribbonButton = new System.Windows.Forms.RibbonButton();
            this.marksCheckribbonButton = new System.Windows.Forms.RibbonButton();
            this.requestribbonButton = new System.Windows.Forms.RibbonButton();
            this.departmentRibbonTab = new System.Windows.Forms.RibbonTab();
            this.optionDepRibbonPanel = new System.Windows.Forms.RibbonPanel();
            this.addDepRibbonButton = new System.Windows.Forms.RibbonButton();
            this.editDepRibbonButton = new System.Windows.Forms.RibbonButton();
            this.deleteDepRibbonButton = new System.Windows.Forms.RibbonButton();
            this.productGroupRibbonTab = new System.Windows.Forms.RibbonTab();
            this.optionGroupsRibbonPanel = new System.Windows.Forms.RibbonPanel();
            this.addGroupRibbonButton = new System.Windows.Forms.RibbonButton();
            this.editGrpupRibbonButton = new System.Windows.Forms.RibbonButton();
            this.deleteGroupRibbonButton = new System.Windows.Forms.RibbonButton();
            this.barcodeRibbonTab = new System.Windows.Forms.RibbonTab();
            this.ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
            this.generateRibbonButton = new System.Windows.Forms.RibbonButton();
            this.editRibbonButton = new System.Windows.Forms.RibbonButton();
            this.printfRibbonButton = new System.Windows.Forms.RibbonButton();
            this.alcProductRibbonButton = new System.Windows.Forms.RibbonButton();
            this.productPanel = new System.Windows.Forms.Panel();
            this.docBrowser = new Calnorel.Egaiska.Client.Products.UC.DocBrowser();
            this.productGroupView = new Calnorel.Egaiska.Client.Products.UC.ProductGroupView();
            this.departmentView = new Calnorel.Egaiska.Client.Products.UC.DepartmentView();
            this.AlcProductList = new Calnorel.Egaiska.Client.Handbooks.HandbookProduct.ProductListView();
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.productPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.CaptionBarVisible = false;
            this.ribbon.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(4);
            this.ribbon.Minimized = false;
            this.ribbon.Name = "ribbon";
            // 
            // 
            // 
            this.ribbon.OrbDropDown.BorderRoundness = 8;
            this.ribbon.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon.OrbDropDown.Name = "";
            this.ribbon.OrbDropDown.Size = new System.Drawing.Size(527, 116);
            this.ribbon.OrbDropDown.TabIndex = 0;
            this.ribbon.OrbImage = null;
            this.ribbon.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2010;
            this.ribbon.OrbText = "";
            this.ribbon.OrbVisible = false;
            // 
            // 
            // 
            this.ribbon.QuickAcessToolbar.Text = "";
            this.ribbon.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this.ribbon.Size = new System.Drawing.Size(1233, 170);
            this.ribbon.TabIndex = 0;
            this.ribbon.Tabs.Add(this.productsRibbonTab);
            this.ribbon.Tabs.Add(this.departmentRibbonTab);
            this.ribbon.Tabs.Add(this.productGroupRibbonTab);
            this.ribbon.Tabs.Add(this.barcodeRibbonTab);
            this.ribbon.TabsMargin = new System.Windows.Forms.Padding(12, 2, 20, 0);
            this.ribbon.Text = "ribbon1";
            this.ribbon.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
            // 
            // productsRibbonTab
            // 
            this.productsRibbonTab.Panels.Add(this.operationsRibbonPanel);
            this.productsRibbonTab.Panels.Add(this.additionalRibbonPanel);
            this.productsRibbonTab.Text = "Продукты";
            this.productsRibbonTab.ActiveChanged += new System.EventHandler(this.productsRibbonTab_ActiveChanged);
            // 
            // operationsRibbonPanel
            // 
            this.operationsRibbonPanel.ButtonMoreVisible = false;
            this.operationsRibbonPanel.Items.Add(this.saveRibbonButton);
            this.operationsRibbonPanel.Text = "Экспорт";
            // 
            // saveRibbonButton
            // 
            this.saveRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.saveRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel1;
            this.saveRibbonButton.Text = "Сохранить как";
            this.saveRibbonButton.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Center;
            this.saveRibbonButton.Click += new System.EventHandler(this.saveRibbonButton_Click);
            // 
            // additionalRibbonPanel
            // 
            this.additionalRibbonPanel.Items.Add(this.invoiceImportDataribbonButton);
            this.additionalRibbonPanel.Items.Add(this.marksCheckribbonButton);
            this.additionalRibbonPanel.Items.Add(this.requestribbonButton);
            this.additionalRibbonPanel.Text = "Дополнительно";
            // 
            // invoiceImportDataribbonButton
            // 
            this.invoiceImportDataribbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.document_prepare;
            this.invoiceImportDataribbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("invoiceImportDataribbonButton.SmallImage")));
            this.invoiceImportDataribbonButton.Text = "Импорт номенклатуры из накладных";
            this.invoiceImportDataribbonButton.Click += new System.EventHandler(this.invoiceImportDataribbonButton_Click);
            // 
            // marksCheckribbonButton
            // 
            this.marksCheckribbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.marksCheckribbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("marksCheckribbonButton.SmallImage")));
            this.marksCheckribbonButton.Text = "Проверка Марок";
            this.marksCheckribbonButton.Click += new System.EventHandler(this.marksCheckribbonButton_Click);
            // 
            // requestribbonButton
            // 
            this.requestribbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.requestribbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("requestribbonButton.SmallImage")));
            this.requestribbonButton.Text = "Запрос по ИНН или alcocode ";
            this.requestribbonButton.Click += new System.EventHandler(this.requestribbonButton_Click);
            // 
            // departmentRibbonTab
            // 
            this.departmentRibbonTab.Panels.Add(this.optionDepRibbonPanel);
            this.departmentRibbonTab.Text = "Отделы";
            this.departmentRibbonTab.ActiveChanged += new System.EventHandler(this.departmentRibbonTab_ActiveChanged);
            // 
            // optionDepRibbonPanel
            // 
            this.optionDepRibbonPanel.Items.Add(this.addDepRibbonButton);
            this.optionDepRibbonPanel.Items.Add(this.editDepRibbonButton);
            this.optionDepRibbonPanel.Items.Add(this.deleteDepRibbonButton);
            this.optionDepRibbonPanel.Text = "Действия";
            // 
            // addDepRibbonButton
            // 
            this.addDepRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.add32х32;
            this.addDepRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.add16;
            this.addDepRibbonButton.Text = "Добавить";
            this.addDepRibbonButton.Click += new System.EventHandler(this.AddRibbonButtonOnClick);
            // 
            // editDepRibbonButton
            // 
            this.editDepRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.edit32x32;
            this.editDepRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.edit;
            this.editDepRibbonButton.Text = "Изменить";
            this.editDepRibbonButton.Click += new System.EventHandler(this.EditRibbonButtonOnClick);
            // 
            // deleteDepRibbonButton
            // 
            this.deleteDepRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cancel32х32;
            this.deleteDepRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.cross2;
            this.deleteDepRibbonButton.Text = "Удалить";
            this.deleteDepRibbonButton.Click += new System.EventHandler(this.DeleteRibbonButtonOnClick);
            // 
            // productGroupRibbonTab
            // 
            this.productGroupRibbonTab.Panels.Add(this.optionGroupsRibbonPanel);
            this.productGroupRibbonTab.Text = "Товарные группы";
            this.productGroupRibbonTab.ActiveChanged += new System.EventHandler(this.productGroupRibbonTab_ActiveChanged);
            // 
            // optionGroupsRibbonPanel
            // 
            this.optionGroupsRibbonPanel.Items.Add(this.addGroupRibbonButton);
            this.optionGroupsRibbonPanel.Items.Add(this.editGrpupRibbonButton);
            this.optionGroupsRibbonPanel.Items.Add(this.deleteGroupRibbonButton);
            this.optionGroupsRibbonPanel.Text = "Действия";
            // 
            // addGroupRibbonButton
            // 
            this.addGroupRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.add32х32;
            this.addGroupRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.add16;
            this.addGroupRibbonButton.Text = "Добавить";
            this.addGroupRibbonButton.Click += new System.EventHandler(this.AddGroupRibbonButtonOnClick);
            // 
            // editGrpupRibbonButton
            // 
            this.editGrpupRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.edit32x32;
            this.editGrpupRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.edit;
            this.editGrpupRibbonButton.Text = "Изменить";
            this.editGrpupRibbonButton.Click += new System.EventHandler(this.EditGroupRibbonButtonOnClick);
            // 
            // deleteGroupRibbonButton
            // 
            this.deleteGroupRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cancel32х32;
            this.deleteGroupRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.cross2;
            this.deleteGroupRibbonButton.Text = "Удалить";
            this.deleteGroupRibbonButton.Click += new System.EventHandler(this.DeleteGroupRibbonButtonOnClick);
            // 
            // barcodeRibbonTab
            // 
            this.barcodeRibbonTab.Panels.Add(this.ribbonPanel1);
            this.barcodeRibbonTab.Text = "Штрихкоды";
            this.barcodeRibbonTab.ActiveChanged += new System.EventHandler(this.barcodeRibbonTab_ActiveChanged);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Items.Add(this.generateRibbonButton);
            this.ribbonPanel1.Items.Add(this.editRibbonButton);
            this.ribbonPanel1.Items.Add(this.printfRibbonButton);
            this.ribbonPanel1.Text = "Действия";
            // 
            // generateRibbonButton
            // 
            this.generateRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.generate;
            this.generateRibbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("generateRibbonButton.SmallImage")));
            this.generateRibbonButton.Text = "Сгененировать";
            this.generateRibbonButton.Click += new System.EventHandler(this.generateRibbonButton_Click);
            // 
            // editRibbonButton
            // 
            this.editRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.edit32x32;
            this.editRibbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("editRibbonButton.SmallImage")));
            this.editRibbonButton.Text = "Редактировать";
            this.editRibbonButton.Click += new System.EventHandler(this.editRibbonButton_Click);
            // 
            // printfRibbonButton
            // 
            this.printfRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.printer;
            this.printfRibbonButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("printfRibbonButton.SmallImage")));
            this.printfRibbonButton.Text = "Печать";
            this.printfRibbonButton.Click += new System.EventHandler(this.printfRibbonButton_Click);
            // 
            // alcProductRibbonButton
            // 
            this.alcProductRibbonButton.CheckOnClick = true;
            this.alcProductRibbonButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.aclProduct;
            this.alcProductRibbonButton.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.aclProduct1;
            this.alcProductRibbonButton.Text = "Продукция";
            this.alcProductRibbonButton.Click += new System.EventHandler(this.alcProductRibbonButton_Click);
            // 
            // productPanel
            // 
            this.productPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productPanel.Controls.Add(this.docBrowser);
            this.productPanel.Controls.Add(this.productGroupView);
            this.productPanel.Controls.Add(this.departmentView);
            this.productPanel.Controls.Add(this.AlcProductList);
            this.productPanel.Location = new System.Drawing.Point(0, 174);
            this.productPanel.Margin = new System.Windows.Forms.Padding(0);
            this.productPanel.Name = "productPanel";
            this.productPanel.Size = new System.Drawing.Size(1233, 418);
            this.productPanel.TabIndex = 1;
            // 
            // docBrowser
            // 
            this.docBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.docBrowser.Location = new System.Drawing.Point(207, 0);
            this.docBrowser.Margin = new System.Windows.Forms.Padding(5);
            this.docBrowser.Name = "docBrowser";
            this.docBrowser.Size = new System.Drawing.Size(797, 415);
            this.docBrowser.TabIndex = 3;
            this.docBrowser.Visible = false;
            // 
            // productGroupView
            // 
            this.productGroupView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productGroupView.Location = new System.Drawing.Point(8, 7);
            this.productGroupView.Margin = new System.Windows.Forms.Padding(5);
            this.productGroupView.Name = "productGroupView";
            this.productGroupView.Size = new System.Drawing.Size(1225, 411);
            this.productGroupView.TabIndex = 2;
            this.productGroupView.Visible = false;
            // 
            // departmentView
            // 
            this.departmentView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.departmentView.Location = new System.Drawing.Point(7, 4);
            this.departmentView.Margin = new System.Windows.Forms.Padding(5);
            this.departmentView.Name = "departmentView";
            this.departmentView.Size = new System.Drawing.Size(1220, 415);
            this.departmentView.TabIndex = 1;
            this.departmentView.Visible = false;
            // 
            // AlcProductList
            // 
            this.AlcProductList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AlcProductList.IsModeSelect = false;
            this.AlcProductList.Location = new System.Drawing.Point(7, 0);
            this.AlcProductList.Margin = new System.Windows.Forms.Padding(5);
            this.AlcProductList.Name = "AlcProductList";
            this.AlcProductList.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.AlcProductList.Size = new System.Drawing.Size(1220, 418);
            this.AlcProductList.TabIndex = 0;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Text = null;
            // 
            // ProductsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1233, 593);
            this.Controls.Add(this.productPanel);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ProductsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Товары";
            this.productPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Ribbon ribbon;
        private System.Windows.Forms.RibbonTab productsRibbonTab;
        private System.Windows.Forms.RibbonButton alcProductRibbonButton;
        private System.Windows.Forms.RibbonPanel operationsRibbonPanel;
        private System.Windows.Forms.RibbonButton saveRibbonButton;
        private System.Windows.Forms.Panel productPanel;
        private Calnorel.Egaiska.Client.Handbooks.HandbookProduct.ProductListView AlcProductList;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonTab departmentRibbonTab;
        private System.Windows.Forms.RibbonPanel optionDepRibbonPanel;
        private System.Windows.Forms.RibbonButton addDepRibbonButton;
        private System.Windows.Forms.RibbonButton deleteDepRibbonButton;
        private System.Windows.Forms.RibbonButton editDepRibbonButton;
        private Calnorel.Egaiska.Client.Products.UC.DepartmentView departmentView;
        private System.Windows.Forms.RibbonTab productGroupRibbonTab;
        private System.Windows.Forms.RibbonPanel optionGroupsRibbonPanel;
        private System.Windows.Forms.RibbonButton addGroupRibbonButton;
        private System.Windows.Forms.RibbonButton deleteGroupRibbonButton;
        private System.Windows.Forms.RibbonButton editGrpupRibbonButton;
        private Calnorel.Egaiska.Client.Products.UC.ProductGroupView productGroupView;
        private System.Windows.Forms.RibbonTab barcodeRibbonTab;
        private Calnorel.Egaiska.Client.Products.UC.DocBrowser docBrowser;
        private System.Windows.Forms.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.RibbonButton generateRibbonButton;
        private System.Windows.Forms.RibbonButton printfRibbonButton;
        private System.Windows.Forms.RibbonButton editRibbonButton;
        private System.Windows.Forms.RibbonPanel importInvoiceDataRibbonPanel;
        private System.Windows.Forms.RibbonPanel marksCheckRibbonPanel;
        private System.Windows.Forms.RibbonPanel innRequestRibbonPanel;
        private System.Windows.Forms.RibbonPanel additionalRibbonPanel;
        private System.Windows.Forms.RibbonButton invoiceImportDataribbonButton;
        private System.Windows.Forms.RibbonButton marksCheckribbonButton;
        private System.Windows.Forms.RibbonButton requestribbonButton;
    }
}

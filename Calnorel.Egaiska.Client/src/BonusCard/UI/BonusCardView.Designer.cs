namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    partial class BonusCardView
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.deleteButton = new System.Windows.Forms.Button();
            this.cardsGridView = new System.Windows.Forms.DataGridView();
            this.LastNameOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cardsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Location = new System.Drawing.Point(447, 341);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "Удалить";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // cardsGridView
            // 
            this.cardsGridView.AllowUserToAddRows = false;
            this.cardsGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cardsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cardsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LastNameOwner,
            this.EmailOwner,
            this.Barcode,
            this.Discount,
            this.Amount,
            this.CreatedOn});
            this.cardsGridView.Location = new System.Drawing.Point(3, 3);
            this.cardsGridView.MultiSelect = false;
            this.cardsGridView.Name = "cardsGridView";
            this.cardsGridView.RowHeadersVisible = false;
            this.cardsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cardsGridView.Size = new System.Drawing.Size(519, 332);
            this.cardsGridView.TabIndex = 2;
            this.cardsGridView.VirtualMode = true;
            this.cardsGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.cardsGridView_CellValueNeeded);
            // 
            // LastNameOwner
            // 
            this.LastNameOwner.HeaderText = "Владелец";
            this.LastNameOwner.Name = "LastNameOwner";
            this.LastNameOwner.ReadOnly = true;
            // 
            // EmailOwner
            // 
            this.EmailOwner.HeaderText = "Email";
            this.EmailOwner.Name = "EmailOwner";
            this.EmailOwner.ReadOnly = true;
            // 
            // Barcode
            // 
            this.Barcode.HeaderText = "Штрихкод";
            this.Barcode.Name = "Barcode";
            this.Barcode.ReadOnly = true;
            // 
            // Discount
            // 
            this.Discount.HeaderText = "Скидка";
            this.Discount.Name = "Discount";
            this.Discount.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Сумма покупок";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // CreatedOn
            // 
            this.CreatedOn.HeaderText = "Дата создания";
            this.CreatedOn.Name = "CreatedOn";
            this.CreatedOn.ReadOnly = true;
            // 
            // BonusCardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.cardsGridView);
            this.Name = "BonusCardView";
            this.Size = new System.Drawing.Size(526, 367);
            ((System.ComponentModel.ISupportInitialize)(this.cardsGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.DataGridView cardsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastNameOwner;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailOwner;
        private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedOn;
    }
}

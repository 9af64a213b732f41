namespace Calnorel.Egaiska.Client.Forms.KKMSettingsUC
{
    partial class KKMSettings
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
        /// содержимое этого метода с помощью кода редактора.
        /// </summary>
        private void InitializeComponent()
        {
            this.companyComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.kkmComboBox = new System.Windows.Forms.ComboBox();
            this.alcWithMarkCheckBox = new System.Windows.Forms.CheckBox();
            this.prodCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.alcWithoutMarkCheckBox = new System.Windows.Forms.CheckBox();
            this.departmentComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bAdd = new System.Windows.Forms.Button();
            this.bDelete = new System.Windows.Forms.Button();
            this.kkmsets = new Calnorel.Egaiska.Client.Forms.KKMSettingsUC.KKMGeneralSettings();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // companyComboBox
            // 
            this.companyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.companyComboBox.FormattingEnabled = true;
            this.companyComboBox.Location = new System.Drawing.Point(6, 19);
            this.companyComboBox.Name = "companyComboBox";
            this.companyComboBox.Size = new System.Drawing.Size(214, 21);
            this.companyComboBox.TabIndex = 0;
            this.companyComboBox.SelectedValueChanged += new System.EventHandler(this.companyComboBox_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Организация";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "ККМ";
            // 
            // kkmComboBox
            // 
            this.kkmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kkmComboBox.FormattingEnabled = true;
            this.kkmComboBox.Location = new System.Drawing.Point(6, 59);
            this.kkmComboBox.Name = "kkmComboBox";
            this.kkmComboBox.Size = new System.Drawing.Size(214, 21);
            this.kkmComboBox.TabIndex = 2;
            this.kkmComboBox.SelectedIndexChanged += new System.EventHandler(this.kkmComboBox_SelectedIndexChanged);
            // 
            // alcWithMarkCheckBox
            // 
            this.alcWithMarkCheckBox.AutoSize = true;
            this.alcWithMarkCheckBox.Location = new System.Drawing.Point(6, 19);
            this.alcWithMarkCheckBox.Name = "alcWithMarkCheckBox";
            this.alcWithMarkCheckBox.Size = new System.Drawing.Size(198, 17);
            this.alcWithMarkCheckBox.TabIndex = 5;
            this.alcWithMarkCheckBox.Text = "Алкогольная продукция с маркой";
            this.alcWithMarkCheckBox.UseVisualStyleBackColor = true;
            // 
            // prodCheckBox
            // 
            this.prodCheckBox.AutoSize = true;
            this.prodCheckBox.Location = new System.Drawing.Point(6, 65);
            this.prodCheckBox.Name = "prodCheckBox";
            this.prodCheckBox.Size = new System.Drawing.Size(185, 17);
            this.prodCheckBox.TabIndex = 6;
            this.prodCheckBox.Text = "Продовольственная продукция";
            this.prodCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.alcWithoutMarkCheckBox);
            this.groupBox1.Controls.Add(this.prodCheckBox);
            this.groupBox1.Controls.Add(this.alcWithMarkCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 89);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Типы товаров";
            this.groupBox1.Visible = false;
            // 
            // alcWithoutMarkCheckBox
            // 
            this.alcWithoutMarkCheckBox.AutoSize = true;
            this.alcWithoutMarkCheckBox.Location = new System.Drawing.Point(6, 42);
            this.alcWithoutMarkCheckBox.Name = "alcWithoutMarkCheckBox";
            this.alcWithoutMarkCheckBox.Size = new System.Drawing.Size(204, 17);
            this.alcWithoutMarkCheckBox.TabIndex = 8;
            this.alcWithoutMarkCheckBox.Text = "Алкогольная продукция без марки";
            this.alcWithoutMarkCheckBox.UseVisualStyleBackColor = true;
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.departmentComboBox.FormattingEnabled = true;
            this.departmentComboBox.Location = new System.Drawing.Point(6, 129);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(214, 21);
            this.departmentComboBox.TabIndex = 9;
            this.departmentComboBox.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(165, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Номер отдела для данной ККM";
            this.label3.Visible = false;
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(38, 86);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(92, 23);
            this.bAdd.TabIndex = 11;
            this.bAdd.Text = "Добавить ККМ";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(136, 86);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(84, 23);
            this.bDelete.TabIndex = 12;
            this.bDelete.Text = "Удалить ККМ";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // kkmsets
            // 
            this.kkmsets.Location = new System.Drawing.Point(226, -2);
            this.kkmsets.Name = "kkmsets";
            this.kkmsets.Size = new System.Drawing.Size(392, 207);
            this.kkmsets.TabIndex = 10;
            // 
            // KKMSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.kkmComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.companyComboBox);
            this.Controls.Add(this.departmentComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kkmsets);
            this.Name = "KKMSettings";
            this.Size = new System.Drawing.Size(621, 208);
            this.Load += new System.EventHandler(this.KKMSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox companyComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox kkmComboBox;
        private System.Windows.Forms.CheckBox alcWithMarkCheckBox;
        private System.Windows.Forms.CheckBox prodCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox departmentComboBox;
        private System.Windows.Forms.CheckBox alcWithoutMarkCheckBox;
        private System.Windows.Forms.Label label3;
        private KKMGeneralSettings kkmsets;
        private System.Windows.Forms.Button bAdd;
        private System.Windows.Forms.Button bDelete;
    }
}

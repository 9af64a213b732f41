namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    partial class BonusCardsSettings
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
            this.saveSettingsButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nopeRadioButton = new System.Windows.Forms.RadioButton();
            this.ownBonusRadioButton = new System.Windows.Forms.RadioButton();
            this.shortProgramRadioButton = new System.Windows.Forms.RadioButton();
            this.discountRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sendNotificationsCheckBox = new System.Windows.Forms.CheckBox();
            this.settingsNoticeButton = new System.Windows.Forms.Button();
            this.discountProgramSettings = new Calnorel.Egaiska.Client.BonusCard.UI.DiscountProgramSettings();
            this.shortProgramSettings = new Calnorel.Egaiska.Client.BonusCard.UI.ShortProgramSettings();
            this.ownBonusProgramSettings = new Calnorel.Egaiska.Client.BonusCard.UI.OwnBonusProgramSettings();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveSettingsButton
            // 
            this.saveSettingsButton.Location = new System.Drawing.Point(382, 133);
            this.saveSettingsButton.Name = "saveSettingsButton";
            this.saveSettingsButton.Size = new System.Drawing.Size(134, 23);
            this.saveSettingsButton.TabIndex = 13;
            this.saveSettingsButton.Text = "Сохранить настройки";
            this.saveSettingsButton.UseVisualStyleBackColor = true;
            this.saveSettingsButton.Click += new System.EventHandler(this.saveSettingsButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nopeRadioButton);
            this.groupBox1.Controls.Add(this.ownBonusRadioButton);
            this.groupBox1.Controls.Add(this.shortProgramRadioButton);
            this.groupBox1.Controls.Add(this.discountRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 124);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Тип бонусной карты";
            // 
            // nopeRadioButton
            // 
            this.nopeRadioButton.AutoSize = true;
            this.nopeRadioButton.Checked = true;
            this.nopeRadioButton.Location = new System.Drawing.Point(6, 20);
            this.nopeRadioButton.Name = "nopeRadioButton";
            this.nopeRadioButton.Size = new System.Drawing.Size(196, 17);
            this.nopeRadioButton.TabIndex = 3;
            this.nopeRadioButton.TabStop = true;
            this.nopeRadioButton.Text = "Бонусная программа отсутствует";
            this.nopeRadioButton.UseVisualStyleBackColor = true;
            this.nopeRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // ownBonusRadioButton
            // 
            this.ownBonusRadioButton.AutoSize = true;
            this.ownBonusRadioButton.Location = new System.Drawing.Point(6, 91);
            this.ownBonusRadioButton.Name = "ownBonusRadioButton";
            this.ownBonusRadioButton.Size = new System.Drawing.Size(201, 17);
            this.ownBonusRadioButton.TabIndex = 2;
            this.ownBonusRadioButton.Text = "Cобственная бонусная программа";
            this.ownBonusRadioButton.UseVisualStyleBackColor = true;
            this.ownBonusRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // shortProgramRadioButton
            // 
            this.shortProgramRadioButton.AutoSize = true;
            this.shortProgramRadioButton.Location = new System.Drawing.Point(6, 67);
            this.shortProgramRadioButton.Name = "shortProgramRadioButton";
            this.shortProgramRadioButton.Size = new System.Drawing.Size(162, 17);
            this.shortProgramRadioButton.TabIndex = 1;
            this.shortProgramRadioButton.Text = "Краткосрочная программа";
            this.shortProgramRadioButton.UseVisualStyleBackColor = true;
            this.shortProgramRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // discountRadioButton
            // 
            this.discountRadioButton.AutoSize = true;
            this.discountRadioButton.Location = new System.Drawing.Point(6, 43);
            this.discountRadioButton.Name = "discountRadioButton";
            this.discountRadioButton.Size = new System.Drawing.Size(147, 17);
            this.discountRadioButton.TabIndex = 0;
            this.discountRadioButton.Text = "Дисконтная программа";
            this.discountRadioButton.UseVisualStyleBackColor = true;
            this.discountRadioButton.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.settingsNoticeButton);
            this.groupBox2.Controls.Add(this.sendNotificationsCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(264, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(257, 123);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Прочее";
            // 
            // sendNotificationsCheckBox
            // 
            this.sendNotificationsCheckBox.Location = new System.Drawing.Point(6, 13);
            this.sendNotificationsCheckBox.Name = "sendNotificationsCheckBox";
            this.sendNotificationsCheckBox.Size = new System.Drawing.Size(244, 35);
            this.sendNotificationsCheckBox.TabIndex = 0;
            this.sendNotificationsCheckBox.Text = "Отправлять уведомления о смене типа бонусной карты";
            this.sendNotificationsCheckBox.UseVisualStyleBackColor = true;
            this.sendNotificationsCheckBox.CheckedChanged += new System.EventHandler(this.sendNotificationsCheckBox_CheckedChanged);
            // 
            // settingsNoticeButton
            // 
            this.settingsNoticeButton.Location = new System.Drawing.Point(31, 54);
            this.settingsNoticeButton.Name = "settingsNoticeButton";
            this.settingsNoticeButton.Size = new System.Drawing.Size(187, 23);
            this.settingsNoticeButton.TabIndex = 1;
            this.settingsNoticeButton.Text = "Настроить систему уведомлений";
            this.settingsNoticeButton.UseVisualStyleBackColor = true;
            this.settingsNoticeButton.Click += new System.EventHandler(this.settingsNoticeButton_Click);
            // 
            // discountProgramSettings
            // 
            this.discountProgramSettings.Location = new System.Drawing.Point(0, 133);
            this.discountProgramSettings.Name = "discountProgramSettings";
            this.discountProgramSettings.Size = new System.Drawing.Size(527, 232);
            this.discountProgramSettings.TabIndex = 10;
            this.discountProgramSettings.Visible = false;
            // 
            // shortProgramSettings
            // 
            this.shortProgramSettings.Location = new System.Drawing.Point(0, 133);
            this.shortProgramSettings.Name = "shortProgramSettings";
            this.shortProgramSettings.Size = new System.Drawing.Size(527, 232);
            this.shortProgramSettings.TabIndex = 11;
            this.shortProgramSettings.Visible = false;
            // 
            // ownBonusProgramSettings
            // 
            this.ownBonusProgramSettings.Location = new System.Drawing.Point(0, 133);
            this.ownBonusProgramSettings.Name = "ownBonusProgramSettings";
            this.ownBonusProgramSettings.Size = new System.Drawing.Size(527, 232);
            this.ownBonusProgramSettings.TabIndex = 12;
            this.ownBonusProgramSettings.Visible = false;
            // 
            // BonusCardsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.saveSettingsButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.discountProgramSettings);
            this.Controls.Add(this.shortProgramSettings);
            this.Controls.Add(this.ownBonusProgramSettings);
            this.Name = "BonusCardsSettings";
            this.Size = new System.Drawing.Size(526, 367);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button saveSettingsButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton nopeRadioButton;
        private System.Windows.Forms.RadioButton ownBonusRadioButton;
        private System.Windows.Forms.RadioButton shortProgramRadioButton;
        private System.Windows.Forms.RadioButton discountRadioButton;
        private DiscountProgramSettings discountProgramSettings;
        private ShortProgramSettings shortProgramSettings;
        private OwnBonusProgramSettings ownBonusProgramSettings;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox sendNotificationsCheckBox;
        private System.Windows.Forms.Button settingsNoticeButton;
    }
}

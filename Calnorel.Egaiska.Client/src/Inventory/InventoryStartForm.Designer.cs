namespace Calnorel.Egaiska.Client.Inventory
{
	partial class InventoryStartForm
	{
		#region create components

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.CheckBox checkBoxIgnoreBeer;
		private System.Windows.Forms.CheckBox checkBoxIgnoreAlco;
		private System.Windows.Forms.Label labelBeerMissing;
		private System.Windows.Forms.Label labelAlcoMissing;
		private System.Windows.Forms.Label labelBeerResult;
		private System.Windows.Forms.Label labelAlcoResult;
		private System.Windows.Forms.Label labelBeerResultVal;
		private System.Windows.Forms.Label labelAlcoResultVal;
		private System.Windows.Forms.CheckBox checkBoxConfirmDocs;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.GroupBox groupBoxResult;
		private System.Windows.Forms.GroupBox groupBoxRestsSettings;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageMain;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInv;
		private System.Windows.Forms.TabPage tabPageDocs;
		private System.Windows.Forms.Button buttonCaution;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDocs;
		private System.Windows.Forms.GroupBox groupBoxChargeOn;
		private System.Windows.Forms.GroupBox groupBoxWriteOff;
		private System.Windows.Forms.Label labelChargeOnReason;
		private Controls.DropDownList dropDownListChargeOnReason;
		private System.Windows.Forms.TextBox textBoxChargeOnComment;
		private System.Windows.Forms.Label labelChargeOnComment;
		private System.Windows.Forms.TextBox textBoxWriteOffComment;
		private System.Windows.Forms.Label labelWriteOffComment;
		private System.Windows.Forms.Label labelWriteOffReason;
		private Controls.DropDownList dropDownListWriteOffReason;
		private System.Windows.Forms.CheckBox checkBoxExcludeChargeOns;
		private System.Windows.Forms.CheckBox checkBoxNeedRestRequest;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region initialize components

		private void InitializeComponent()
		{
			tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
			buttonCancel = new System.Windows.Forms.Button();
			buttonOk = new System.Windows.Forms.Button();
			buttonCaution = new System.Windows.Forms.Button();
			tabControl = new System.Windows.Forms.TabControl();
			tabPageMain = new System.Windows.Forms.TabPage();
			tableLayoutPanelInv = new System.Windows.Forms.TableLayoutPanel();
			checkBoxExcludeChargeOns = new System.Windows.Forms.CheckBox();
			checkBoxConfirmDocs = new System.Windows.Forms.CheckBox();
			groupBoxResult = new System.Windows.Forms.GroupBox();
			labelBeerResultVal = new System.Windows.Forms.Label();
			labelAlcoResult = new System.Windows.Forms.Label();
			labelAlcoResultVal = new System.Windows.Forms.Label();
			labelBeerResult = new System.Windows.Forms.Label();
			groupBoxRestsSettings = new System.Windows.Forms.GroupBox();
			checkBoxIgnoreBeer = new System.Windows.Forms.CheckBox();
			labelAlcoMissing = new System.Windows.Forms.Label();
			checkBoxIgnoreAlco = new System.Windows.Forms.CheckBox();
			labelBeerMissing = new System.Windows.Forms.Label();
			tabPageDocs = new System.Windows.Forms.TabPage();
			tableLayoutPanelDocs = new System.Windows.Forms.TableLayoutPanel();
			groupBoxChargeOn = new System.Windows.Forms.GroupBox();
			textBoxChargeOnComment = new System.Windows.Forms.TextBox();
			labelChargeOnComment = new System.Windows.Forms.Label();
			labelChargeOnReason = new System.Windows.Forms.Label();
			dropDownListChargeOnReason = new Controls.DropDownList();
			groupBoxWriteOff = new System.Windows.Forms.GroupBox();
			textBoxWriteOffComment = new System.Windows.Forms.TextBox();
			labelWriteOffComment = new System.Windows.Forms.Label();
			labelWriteOffReason = new System.Windows.Forms.Label();
			dropDownListWriteOffReason = new Controls.DropDownList();
			checkBoxNeedRestRequest = new System.Windows.Forms.CheckBox();
			tableLayoutPanel.SuspendLayout();
			flowLayoutPanelButtons.SuspendLayout();
			tabControl.SuspendLayout();
			tabPageMain.SuspendLayout();
			tableLayoutPanelInv.SuspendLayout();
			groupBoxResult.SuspendLayout();
			groupBoxRestsSettings.SuspendLayout();
			tabPageDocs.SuspendLayout();
			tableLayoutPanelDocs.SuspendLayout();
			groupBoxChargeOn.SuspendLayout();
			groupBoxWriteOff.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			tableLayoutPanel.AutoSize = true;
			tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel.Controls.Add(flowLayoutPanelButtons, 0, 2);
			tableLayoutPanel.Controls.Add(buttonCaution, 0, 1);
			tableLayoutPanel.Controls.Add(tabControl, 0, 0);
			tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.Padding = new System.Windows.Forms.Padding(7);
			tableLayoutPanel.RowCount = 3;
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel.Size = new System.Drawing.Size(467, 477);
			tableLayoutPanel.TabIndex = 0;
			// 
			// flowLayoutPanelButtons
			// 
			flowLayoutPanelButtons.AutoSize = true;
			flowLayoutPanelButtons.Controls.Add(buttonCancel);
			flowLayoutPanelButtons.Controls.Add(buttonOk);
			flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			flowLayoutPanelButtons.Location = new System.Drawing.Point(10, 400);
			flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
			flowLayoutPanelButtons.Size = new System.Drawing.Size(447, 67);
			flowLayoutPanelButtons.TabIndex = 4;
			// 
			// buttonCancel
			// 
			buttonCancel.AutoSize = true;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(344, 3);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(100, 27);
			buttonCancel.TabIndex = 3;
			buttonCancel.Text = "Отменить";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			buttonOk.AutoSize = true;
			buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOk.Location = new System.Drawing.Point(238, 3);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new System.Drawing.Size(100, 27);
			buttonOk.TabIndex = 2;
			buttonOk.Text = "Начать";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += ButtonOk_Click;
			// 
			// buttonCaution
			// 
			buttonCaution.FlatAppearance.BorderSize = 0;
			buttonCaution.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			buttonCaution.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			buttonCaution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonCaution.Image = Properties.Resources.exclamation;
			buttonCaution.Location = new System.Drawing.Point(7, 341);
			buttonCaution.Margin = new System.Windows.Forms.Padding(0);
			buttonCaution.Name = "buttonCaution";
			buttonCaution.Size = new System.Drawing.Size(447, 56);
			buttonCaution.TabIndex = 8;
			buttonCaution.Text = "Внимание! Инвентаризация выполняется продолжительное время";
			buttonCaution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonCaution.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			buttonCaution.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			tabControl.Controls.Add(tabPageMain);
			tabControl.Controls.Add(tabPageDocs);
			tabControl.Location = new System.Drawing.Point(10, 10);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size(447, 328);
			tabControl.TabIndex = 9;
			// 
			// tabPageMain
			// 
			tabPageMain.Controls.Add(tableLayoutPanelInv);
			tabPageMain.Location = new System.Drawing.Point(4, 25);
			tabPageMain.Name = "tabPageMain";
			tabPageMain.Padding = new System.Windows.Forms.Padding(3);
			tabPageMain.Size = new System.Drawing.Size(439, 299);
			tabPageMain.TabIndex = 0;
			tabPageMain.Text = "Инвентаризация";
			tabPageMain.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelInv
			// 
			tableLayoutPanelInv.ColumnCount = 1;
			tableLayoutPanelInv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanelInv.Controls.Add(checkBoxExcludeChargeOns, 0, 3);
			tableLayoutPanelInv.Controls.Add(checkBoxConfirmDocs, 0, 2);
			tableLayoutPanelInv.Controls.Add(groupBoxResult, 0, 1);
			tableLayoutPanelInv.Controls.Add(groupBoxRestsSettings, 0, 0);
			tableLayoutPanelInv.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanelInv.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanelInv.Name = "tableLayoutPanelInv";
			tableLayoutPanelInv.RowCount = 4;
			tableLayoutPanelInv.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelInv.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelInv.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelInv.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelInv.Size = new System.Drawing.Size(433, 293);
			tableLayoutPanelInv.TabIndex = 0;
			// 
			// checkBoxExcludeChargeOns
			// 
			checkBoxExcludeChargeOns.Location = new System.Drawing.Point(3, 264);
			checkBoxExcludeChargeOns.Name = "checkBoxExcludeChargeOns";
			checkBoxExcludeChargeOns.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			checkBoxExcludeChargeOns.Size = new System.Drawing.Size(427, 29);
			checkBoxExcludeChargeOns.TabIndex = 7;
			checkBoxExcludeChargeOns.Text = "Исключить оприходования (постановку на баланс)";
			checkBoxExcludeChargeOns.UseVisualStyleBackColor = true;
			// 
			// checkBoxConfirmDocs
			// 
			checkBoxConfirmDocs.Enabled = false;
			checkBoxConfirmDocs.Location = new System.Drawing.Point(3, 217);
			checkBoxConfirmDocs.Name = "checkBoxConfirmDocs";
			checkBoxConfirmDocs.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			checkBoxConfirmDocs.Size = new System.Drawing.Size(427, 41);
			checkBoxConfirmDocs.TabIndex = 2;
			checkBoxConfirmDocs.Text = "Запросить подтверждение после формирования документов списания/оприходования";
			checkBoxConfirmDocs.UseVisualStyleBackColor = true;
			// 
			// groupBoxResult
			// 
			groupBoxResult.Controls.Add(labelBeerResultVal);
			groupBoxResult.Controls.Add(labelAlcoResult);
			groupBoxResult.Controls.Add(labelAlcoResultVal);
			groupBoxResult.Controls.Add(labelBeerResult);
			groupBoxResult.Location = new System.Drawing.Point(3, 115);
			groupBoxResult.Name = "groupBoxResult";
			groupBoxResult.Size = new System.Drawing.Size(427, 96);
			groupBoxResult.TabIndex = 6;
			groupBoxResult.TabStop = false;
			groupBoxResult.Text = "В результате инвентаризации:";
			// 
			// labelBeerResultVal
			// 
			labelBeerResultVal.AutoSize = true;
			labelBeerResultVal.Location = new System.Drawing.Point(81, 51);
			labelBeerResultVal.Name = "labelBeerResultVal";
			labelBeerResultVal.Size = new System.Drawing.Size(46, 17);
			labelBeerResultVal.TabIndex = 6;
			labelBeerResultVal.Text = "label1";
			// 
			// labelAlcoResult
			// 
			labelAlcoResult.AutoSize = true;
			labelAlcoResult.Location = new System.Drawing.Point(9, 27);
			labelAlcoResult.Name = "labelAlcoResult";
			labelAlcoResult.Size = new System.Drawing.Size(68, 17);
			labelAlcoResult.TabIndex = 3;
			labelAlcoResult.Text = "Алкоголь";
			// 
			// labelAlcoResultVal
			// 
			labelAlcoResultVal.AutoSize = true;
			labelAlcoResultVal.Location = new System.Drawing.Point(81, 27);
			labelAlcoResultVal.Name = "labelAlcoResultVal";
			labelAlcoResultVal.Size = new System.Drawing.Size(46, 17);
			labelAlcoResultVal.TabIndex = 5;
			labelAlcoResultVal.Text = "label1";
			// 
			// labelBeerResult
			// 
			labelBeerResult.AutoSize = true;
			labelBeerResult.Location = new System.Drawing.Point(9, 51);
			labelBeerResult.Name = "labelBeerResult";
			labelBeerResult.Size = new System.Drawing.Size(41, 17);
			labelBeerResult.TabIndex = 4;
			labelBeerResult.Text = "Пиво";
			// 
			// groupBoxRestsSettings
			// 
			groupBoxRestsSettings.Controls.Add(checkBoxNeedRestRequest);
			groupBoxRestsSettings.Controls.Add(checkBoxIgnoreBeer);
			groupBoxRestsSettings.Controls.Add(labelAlcoMissing);
			groupBoxRestsSettings.Controls.Add(checkBoxIgnoreAlco);
			groupBoxRestsSettings.Controls.Add(labelBeerMissing);
			groupBoxRestsSettings.Location = new System.Drawing.Point(3, 3);
			groupBoxRestsSettings.Name = "groupBoxRestsSettings";
			groupBoxRestsSettings.Size = new System.Drawing.Size(427, 106);
			groupBoxRestsSettings.TabIndex = 5;
			groupBoxRestsSettings.TabStop = false;
			groupBoxRestsSettings.Text = "Отсутствуют данные по остаткам:";
			groupBoxRestsSettings.Visible = false;
			// 
			// checkBoxIgnoreBeer
			// 
			checkBoxIgnoreBeer.AutoSize = true;
			checkBoxIgnoreBeer.Enabled = false;
			checkBoxIgnoreBeer.Location = new System.Drawing.Point(84, 48);
			checkBoxIgnoreBeer.Name = "checkBoxIgnoreBeer";
			checkBoxIgnoreBeer.Size = new System.Drawing.Size(263, 21);
			checkBoxIgnoreBeer.TabIndex = 4;
			checkBoxIgnoreBeer.Text = "Игнорировать при инвентаризации";
			checkBoxIgnoreBeer.UseVisualStyleBackColor = true;
			checkBoxIgnoreBeer.CheckedChanged += CheckBoxIgnoreBeer_CheckedChanged;
			// 
			// labelAlcoMissing
			// 
			labelAlcoMissing.AutoSize = true;
			labelAlcoMissing.Location = new System.Drawing.Point(9, 21);
			labelAlcoMissing.Name = "labelAlcoMissing";
			labelAlcoMissing.Size = new System.Drawing.Size(68, 17);
			labelAlcoMissing.TabIndex = 1;
			labelAlcoMissing.Text = "Алкоголь";
			// 
			// checkBoxIgnoreAlco
			// 
			checkBoxIgnoreAlco.AutoSize = true;
			checkBoxIgnoreAlco.Enabled = false;
			checkBoxIgnoreAlco.Location = new System.Drawing.Point(84, 21);
			checkBoxIgnoreAlco.Name = "checkBoxIgnoreAlco";
			checkBoxIgnoreAlco.Size = new System.Drawing.Size(263, 21);
			checkBoxIgnoreAlco.TabIndex = 3;
			checkBoxIgnoreAlco.Text = "Игнорировать при инвентаризации";
			checkBoxIgnoreAlco.UseVisualStyleBackColor = true;
			checkBoxIgnoreAlco.CheckedChanged += CheckBoxIgnoreAlco_CheckedChanged;
			// 
			// labelBeerMissing
			// 
			labelBeerMissing.AutoSize = true;
			labelBeerMissing.Location = new System.Drawing.Point(9, 48);
			labelBeerMissing.Name = "labelBeerMissing";
			labelBeerMissing.Size = new System.Drawing.Size(41, 17);
			labelBeerMissing.TabIndex = 2;
			labelBeerMissing.Text = "Пиво";
			// 
			// tabPageDocs
			// 
			tabPageDocs.Controls.Add(tableLayoutPanelDocs);
			tabPageDocs.Location = new System.Drawing.Point(4, 25);
			tabPageDocs.Name = "tabPageDocs";
			tabPageDocs.Padding = new System.Windows.Forms.Padding(3);
			tabPageDocs.Size = new System.Drawing.Size(439, 299);
			tabPageDocs.TabIndex = 1;
			tabPageDocs.Text = "Документы";
			tabPageDocs.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanelDocs
			// 
			tableLayoutPanelDocs.ColumnCount = 1;
			tableLayoutPanelDocs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanelDocs.Controls.Add(groupBoxChargeOn, 0, 0);
			tableLayoutPanelDocs.Controls.Add(groupBoxWriteOff, 0, 1);
			tableLayoutPanelDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanelDocs.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanelDocs.Name = "tableLayoutPanelDocs";
			tableLayoutPanelDocs.RowCount = 2;
			tableLayoutPanelDocs.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelDocs.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanelDocs.Size = new System.Drawing.Size(433, 293);
			tableLayoutPanelDocs.TabIndex = 0;
			// 
			// groupBoxChargeOn
			// 
			groupBoxChargeOn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			groupBoxChargeOn.Controls.Add(textBoxChargeOnComment);
			groupBoxChargeOn.Controls.Add(labelChargeOnComment);
			groupBoxChargeOn.Controls.Add(labelChargeOnReason);
			groupBoxChargeOn.Controls.Add(dropDownListChargeOnReason);
			groupBoxChargeOn.Location = new System.Drawing.Point(3, 3);
			groupBoxChargeOn.Name = "groupBoxChargeOn";
			groupBoxChargeOn.Size = new System.Drawing.Size(427, 125);
			groupBoxChargeOn.TabIndex = 0;
			groupBoxChargeOn.TabStop = false;
			groupBoxChargeOn.Text = "В акте постановки на баланс использовать:";
			// 
			// textBoxChargeOnComment
			// 
			textBoxChargeOnComment.Location = new System.Drawing.Point(10, 66);
			textBoxChargeOnComment.Multiline = true;
			textBoxChargeOnComment.Name = "textBoxChargeOnComment";
			textBoxChargeOnComment.Size = new System.Drawing.Size(406, 53);
			textBoxChargeOnComment.TabIndex = 3;
			// 
			// labelChargeOnComment
			// 
			labelChargeOnComment.AutoSize = true;
			labelChargeOnComment.Location = new System.Drawing.Point(7, 45);
			labelChargeOnComment.Name = "labelChargeOnComment";
			labelChargeOnComment.Size = new System.Drawing.Size(98, 17);
			labelChargeOnComment.TabIndex = 2;
			labelChargeOnComment.Text = "Комментарий";
			// 
			// labelChargeOnReason
			// 
			labelChargeOnReason.AutoSize = true;
			labelChargeOnReason.Location = new System.Drawing.Point(7, 22);
			labelChargeOnReason.Name = "labelChargeOnReason";
			labelChargeOnReason.Size = new System.Drawing.Size(66, 17);
			labelChargeOnReason.TabIndex = 1;
			labelChargeOnReason.Text = "Причина";
			// 
			// dropDownListChargeOnReason
			// 
			dropDownListChargeOnReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			dropDownListChargeOnReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dropDownListChargeOnReason.FormattingEnabled = true;
			dropDownListChargeOnReason.Location = new System.Drawing.Point(79, 19);
			dropDownListChargeOnReason.Name = "dropDownListChargeOnReason";
			dropDownListChargeOnReason.Size = new System.Drawing.Size(337, 23);
			dropDownListChargeOnReason.TabIndex = 0;
			// 
			// groupBoxWriteOff
			// 
			groupBoxWriteOff.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			groupBoxWriteOff.Controls.Add(textBoxWriteOffComment);
			groupBoxWriteOff.Controls.Add(labelWriteOffComment);
			groupBoxWriteOff.Controls.Add(labelWriteOffReason);
			groupBoxWriteOff.Controls.Add(dropDownListWriteOffReason);
			groupBoxWriteOff.Location = new System.Drawing.Point(3, 134);
			groupBoxWriteOff.Name = "groupBoxWriteOff";
			groupBoxWriteOff.Size = new System.Drawing.Size(427, 156);
			groupBoxWriteOff.TabIndex = 1;
			groupBoxWriteOff.TabStop = false;
			groupBoxWriteOff.Text = "В акте списания использовать:";
			// 
			// textBoxWriteOffComment
			// 
			textBoxWriteOffComment.Location = new System.Drawing.Point(10, 68);
			textBoxWriteOffComment.Multiline = true;
			textBoxWriteOffComment.Name = "textBoxWriteOffComment";
			textBoxWriteOffComment.Size = new System.Drawing.Size(406, 52);
			textBoxWriteOffComment.TabIndex = 7;
			// 
			// labelWriteOffComment
			// 
			labelWriteOffComment.AutoSize = true;
			labelWriteOffComment.Location = new System.Drawing.Point(7, 47);
			labelWriteOffComment.Name = "labelWriteOffComment";
			labelWriteOffComment.Size = new System.Drawing.Size(98, 17);
			labelWriteOffComment.TabIndex = 6;
			labelWriteOffComment.Text = "Комментарий";
			// 
			// labelWriteOffReason
			// 
			labelWriteOffReason.AutoSize = true;
			labelWriteOffReason.Location = new System.Drawing.Point(7, 24);
			labelWriteOffReason.Name = "labelWriteOffReason";
			labelWriteOffReason.Size = new System.Drawing.Size(66, 17);
			labelWriteOffReason.TabIndex = 5;
			labelWriteOffReason.Text = "Причина";
			// 
			// dropDownListWriteOffReason
			// 
			dropDownListWriteOffReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			dropDownListWriteOffReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dropDownListWriteOffReason.FormattingEnabled = true;
			dropDownListWriteOffReason.Location = new System.Drawing.Point(79, 21);
			dropDownListWriteOffReason.Name = "dropDownListWriteOffReason";
			dropDownListWriteOffReason.Size = new System.Drawing.Size(337, 23);
			dropDownListWriteOffReason.TabIndex = 4;
			// 
			// checkBoxNeedRestRequest
			// 
			checkBoxNeedRestRequest.AutoSize = true;
			checkBoxNeedRestRequest.Checked = true;
			checkBoxNeedRestRequest.CheckState = System.Windows.Forms.CheckState.Checked;
			checkBoxNeedRestRequest.Location = new System.Drawing.Point(84, 75);
			checkBoxNeedRestRequest.Name = "checkBoxNeedRestRequest";
			checkBoxNeedRestRequest.Size = new System.Drawing.Size(216, 21);
			checkBoxNeedRestRequest.TabIndex = 5;
			checkBoxNeedRestRequest.Text = "Выполнить запрос остатков";
			checkBoxNeedRestRequest.UseVisualStyleBackColor = true;
			// 
			// InventoryStartForm
			// 
			AcceptButton = buttonOk;
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(467, 477);
			ControlBox = false;
			Controls.Add(tableLayoutPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "InventoryStartForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Запуск инвентаризации";
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			flowLayoutPanelButtons.ResumeLayout(false);
			flowLayoutPanelButtons.PerformLayout();
			tabControl.ResumeLayout(false);
			tabPageMain.ResumeLayout(false);
			tableLayoutPanelInv.ResumeLayout(false);
			groupBoxResult.ResumeLayout(false);
			groupBoxResult.PerformLayout();
			groupBoxRestsSettings.ResumeLayout(false);
			groupBoxRestsSettings.PerformLayout();
			tabPageDocs.ResumeLayout(false);
			tableLayoutPanelDocs.ResumeLayout(false);
			groupBoxChargeOn.ResumeLayout(false);
			groupBoxChargeOn.PerformLayout();
			groupBoxWriteOff.ResumeLayout(false);
			groupBoxWriteOff.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}

using System;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Licensing;

namespace Calnorel.Egaiska.Client.Licensing
{
  /// <summary>
  /// Shows the installed licence key or asks for one, and saves or deletes it through Program.Utm.
  /// </summary>
  public class LicenseForm : Form
  {
    private LicenseInfo _licenseInfo;
    private RSAKey _rsa;
    private LicenseManager _man;
    private readonly string _createdOnTemplate;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private Label labelMsgNoLicense;
    private Label labelInsertLicenseText;
    private TextBox textBoxLicense;
    private Label labelActiveCompanies;
    private DataGridView dataGridViewActiveCompanies;
    private GroupBox groupBoxRouter;
    private Label labelRouterUserValue;
    private Label labelRouterAllowedConnectionsValue;
    private Label labelRouterValidUntilValue;
    private Label labelRouterUser;
    private Label labelRouterAllowedConnections;
    private Label labelRouterValidUntil;
    private FlowLayoutPanel flowLayoutPanel;
    private Button buttonDelete;
    private Button buttonSave;
    private Button buttonUpdate;
    private Button buttonClose;
    private DataGridViewTextBoxColumn innDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn fsrarIdDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn expiresOnDataGridViewTextBoxColumn;
    private BindingSource companyLicenseInfoBindingSource;
    private Label labelCreatedOn;

    public LicenseForm()
    {
      InitializeComponent();
      _rsa = new RSAKey();
      _rsa.ImportPublicKey(Resources.egaisInfo);
      _man = new LicenseManager(_rsa);
      // Keep the designer text with its {0} placeholder, because ShowLicense overwrites
      // labelCreatedOn.Text and a second format would find no placeholder.
      _createdOnTemplate = labelCreatedOn.Text;
    }

    private void LicenseForm_Load(object sender, EventArgs e)
    {
      UpdateLicenseForm();
    }

    private void UpdateLicenseForm()
    {
      if (_licenseInfo != null)
      {
        ShowLicense();
      }
      else
      {
        ShowInsertLicense();
      }
    }

    private void LoadLicense(string licenseText)
    {
      _man.ImportLicense(licenseText);
    }

    private void SetLicenseInfo()
    {
      _licenseInfo = _man.GetLicenseInfo();
      // Companies whose licence ends soonest come first; with no licence the grid source becomes
      // null.
      companyLicenseInfoBindingSource.DataSource = _licenseInfo?.Companies.OrderBy(x => x.ExpiresOn);
    }

    private void ShowInsertLicense()
    {
      labelMsgNoLicense.Visible = true;
      labelActiveCompanies.Visible = false;
      labelCreatedOn.Visible = false;
      dataGridViewActiveCompanies.Visible = false;
      groupBoxRouter.Visible = false;
      labelInsertLicenseText.Visible = true;
      textBoxLicense.Visible = true;
      buttonUpdate.Visible = false;
      buttonSave.Visible = true;
      buttonDelete.Visible = false;
    }

    private void ShowLicense()
    {
      labelMsgNoLicense.Visible = false;
      labelActiveCompanies.Visible = true;
      labelCreatedOn.Visible = true;
      dataGridViewActiveCompanies.Visible = true;

      if (_licenseInfo.Router != null)
      {
        groupBoxRouter.Visible = true;
        labelRouterUserValue.Text = _licenseInfo.Router.Email;
        // The router expiry is converted to local time before display.
        labelRouterValidUntilValue.Text = _licenseInfo.Router.ExpiresOn.ToLocalTime().ToString();
        labelRouterAllowedConnectionsValue.Text = _licenseInfo.Router.AllowedConnections.ToString();
      }
      else
      {
        groupBoxRouter.Visible = false;
      }

      labelCreatedOn.Text = string.Format(_createdOnTemplate, _licenseInfo.CreatedOn);

      labelInsertLicenseText.Visible = false;
      textBoxLicense.Visible = false;
      buttonUpdate.Visible = true;
      buttonSave.Visible = false;
      buttonDelete.Visible = true;
    }

    /// <summary>
    /// The current licence stays on screen while the input box is shown empty below it.
    /// </summary>
    private void ShowUpdateLicense()
    {
      ShowLicense();

      labelInsertLicenseText.Visible = true;
      textBoxLicense.Visible = true;
      buttonUpdate.Visible = false;
      buttonSave.Visible = true;
      textBoxLicense.Text = string.Empty;
    }

    private void ButtonUpdate_Click(object sender, EventArgs e)
    {
      ShowUpdateLicense();
    }

    private void ButtonSave_Click(object sender, EventArgs e)
    {
      // The trimmed text is written back so the same string is both parsed and stored by
      // StoreLicense below.
      this.textBoxLicense.Text = this.textBoxLicense.Text.Trim();
      try
      {
        // Any exception from the import counts as input that is not a key.
        LoadLicense(this.textBoxLicense.Text);
      }
      catch
      {
        Notification.Error("Введённые данные не являются ключом");
        return;
      }
      if (!_man.VerifyLicense())
      {
        Notification.Error("Недействительный ключ");
        return;
      }
      
      // The key is stored only after it both imports and verifies, so an unreadable or invalid key
      // never reaches Program.Utm.
      SetLicenseInfo();
      UpdateLicenseForm();

      StoreLicense(this.textBoxLicense.Text);
    }

    private void ButtonDelete_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Действительно удалить текущий ключ?", "Удаление лицензионного ключа", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
      {
        return;
      }
      try
      {
        Program.Utm.DeleteLicenseKey();
        // Cleared only after DeleteLicenseKey returns; if it throws, the form keeps showing the
        // current key.
        _licenseInfo = null;
        UpdateLicenseForm();
      }
      catch (Exception ex)
      {
        Notification.Error(ex);
      }
    }

    private void StoreLicense(string key)
    {
      try
      {
        Program.Utm.StoreLicenseKey(key);
      }
      catch (Exception ex)
      {
        Notification.Error(ex);
      }
    }

    public void ImportLicense(string licenseText)
    {
      // Blank text skips the import and keeps any licence already loaded; import exceptions go to
      // the caller.
      if (!string.IsNullOrWhiteSpace(licenseText))
      {
        LoadLicense(licenseText);
        SetLicenseInfo();
      }

      UpdateLicenseForm();
    }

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
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle expiresOnCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.labelMsgNoLicense = new System.Windows.Forms.Label();
      this.labelActiveCompanies = new System.Windows.Forms.Label();
      this.dataGridViewActiveCompanies = new System.Windows.Forms.DataGridView();
      this.innDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fsrarIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.expiresOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.companyLicenseInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.groupBoxRouter = new System.Windows.Forms.GroupBox();
      this.labelRouterUserValue = new System.Windows.Forms.Label();
      this.labelRouterAllowedConnectionsValue = new System.Windows.Forms.Label();
      this.labelRouterValidUntilValue = new System.Windows.Forms.Label();
      this.labelRouterUser = new System.Windows.Forms.Label();
      this.labelRouterAllowedConnections = new System.Windows.Forms.Label();
      this.labelRouterValidUntil = new System.Windows.Forms.Label();
      this.labelInsertLicenseText = new System.Windows.Forms.Label();
      this.textBoxLicense = new System.Windows.Forms.TextBox();
      this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.buttonClose = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.buttonSave = new System.Windows.Forms.Button();
      this.buttonUpdate = new System.Windows.Forms.Button();
      this.labelCreatedOn = new System.Windows.Forms.Label();
      this.tableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewActiveCompanies)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.companyLicenseInfoBindingSource)).BeginInit();
      this.groupBoxRouter.SuspendLayout();
      this.flowLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.AutoSize = true;
      this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel.ColumnCount = 1;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.labelMsgNoLicense, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.labelActiveCompanies, 0, 2);
      this.tableLayoutPanel.Controls.Add(this.dataGridViewActiveCompanies, 0, 3);
      this.tableLayoutPanel.Controls.Add(this.groupBoxRouter, 0, 4);
      this.tableLayoutPanel.Controls.Add(this.labelInsertLicenseText, 0, 5);
      this.tableLayoutPanel.Controls.Add(this.textBoxLicense, 0, 6);
      this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 7);
      this.tableLayoutPanel.Controls.Add(this.labelCreatedOn, 0, 1);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
      this.tableLayoutPanel.RowCount = 8;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(537, 483);
      this.tableLayoutPanel.TabIndex = 0;
      // 
      // labelMsgNoLicense
      // 
      this.labelMsgNoLicense.AutoSize = true;
      this.labelMsgNoLicense.ForeColor = System.Drawing.Color.Red;
      this.labelMsgNoLicense.Location = new System.Drawing.Point(13, 7);
      this.labelMsgNoLicense.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.labelMsgNoLicense.Name = "labelMsgNoLicense";
      this.labelMsgNoLicense.Size = new System.Drawing.Size(244, 17);
      this.labelMsgNoLicense.TabIndex = 0;
      this.labelMsgNoLicense.Text = "Лицензионный ключ не установлен";
      // 
      // labelActiveCompanies
      // 
      this.labelActiveCompanies.AutoSize = true;
      this.labelActiveCompanies.Location = new System.Drawing.Point(13, 55);
      this.labelActiveCompanies.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.labelActiveCompanies.Name = "labelActiveCompanies";
      this.labelActiveCompanies.Size = new System.Drawing.Size(207, 17);
      this.labelActiveCompanies.TabIndex = 3;
      this.labelActiveCompanies.Text = "Активированные организации";
      // 
      // dataGridViewActiveCompanies
      // 
      this.dataGridViewActiveCompanies.AllowUserToAddRows = false;
      this.dataGridViewActiveCompanies.AllowUserToDeleteRows = false;
      this.dataGridViewActiveCompanies.AllowUserToResizeRows = false;
      this.dataGridViewActiveCompanies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridViewActiveCompanies.AutoGenerateColumns = false;
      this.dataGridViewActiveCompanies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewActiveCompanies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.innDataGridViewTextBoxColumn,
            this.fsrarIdDataGridViewTextBoxColumn,
            this.expiresOnDataGridViewTextBoxColumn});
      this.dataGridViewActiveCompanies.DataSource = this.companyLicenseInfoBindingSource;
      this.dataGridViewActiveCompanies.Location = new System.Drawing.Point(13, 75);
      this.dataGridViewActiveCompanies.Name = "dataGridViewActiveCompanies";
      this.dataGridViewActiveCompanies.ReadOnly = true;
      this.dataGridViewActiveCompanies.RowHeadersVisible = false;
      this.dataGridViewActiveCompanies.RowTemplate.Height = 24;
      this.dataGridViewActiveCompanies.Size = new System.Drawing.Size(511, 114);
      this.dataGridViewActiveCompanies.TabIndex = 4;
      // 
      // innDataGridViewTextBoxColumn
      // 
      this.innDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.innDataGridViewTextBoxColumn.DataPropertyName = "Inn";
      this.innDataGridViewTextBoxColumn.HeaderText = "ИНН";
      this.innDataGridViewTextBoxColumn.Name = "innDataGridViewTextBoxColumn";
      this.innDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // fsrarIdDataGridViewTextBoxColumn
      // 
      this.fsrarIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.fsrarIdDataGridViewTextBoxColumn.DataPropertyName = "FsrarId";
      this.fsrarIdDataGridViewTextBoxColumn.HeaderText = "ФСРАР ИД";
      this.fsrarIdDataGridViewTextBoxColumn.Name = "fsrarIdDataGridViewTextBoxColumn";
      this.fsrarIdDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // expiresOnDataGridViewTextBoxColumn
      // 
      this.expiresOnDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.expiresOnDataGridViewTextBoxColumn.DataPropertyName = "ExpiresOn";
      expiresOnCellStyle.Format = "G";
      expiresOnCellStyle.NullValue = null;
      this.expiresOnDataGridViewTextBoxColumn.DefaultCellStyle = expiresOnCellStyle;
      this.expiresOnDataGridViewTextBoxColumn.HeaderText = "Срок действия";
      this.expiresOnDataGridViewTextBoxColumn.Name = "expiresOnDataGridViewTextBoxColumn";
      this.expiresOnDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // companyLicenseInfoBindingSource
      // 
      this.companyLicenseInfoBindingSource.DataSource = typeof(Calnorel.Licensing.CompanyLicenseInfo);
      // 
      // groupBoxRouter
      // 
      this.groupBoxRouter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxRouter.Controls.Add(this.labelRouterUserValue);
      this.groupBoxRouter.Controls.Add(this.labelRouterAllowedConnectionsValue);
      this.groupBoxRouter.Controls.Add(this.labelRouterValidUntilValue);
      this.groupBoxRouter.Controls.Add(this.labelRouterUser);
      this.groupBoxRouter.Controls.Add(this.labelRouterAllowedConnections);
      this.groupBoxRouter.Controls.Add(this.labelRouterValidUntil);
      this.groupBoxRouter.Location = new System.Drawing.Point(13, 199);
      this.groupBoxRouter.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
      this.groupBoxRouter.Name = "groupBoxRouter";
      this.groupBoxRouter.Size = new System.Drawing.Size(511, 89);
      this.groupBoxRouter.TabIndex = 5;
      this.groupBoxRouter.TabStop = false;
      this.groupBoxRouter.Text = "ЕГАИС-роутер";
      // 
      // labelRouterUserValue
      // 
      this.labelRouterUserValue.AutoSize = true;
      this.labelRouterUserValue.Location = new System.Drawing.Point(117, 61);
      this.labelRouterUserValue.Name = "labelRouterUserValue";
      this.labelRouterUserValue.Size = new System.Drawing.Size(121, 17);
      this.labelRouterUserValue.TabIndex = 11;
      this.labelRouterUserValue.Text = "user@mail.example";
      // 
      // labelRouterAllowedConnectionsValue
      // 
      this.labelRouterAllowedConnectionsValue.AutoSize = true;
      this.labelRouterAllowedConnectionsValue.Location = new System.Drawing.Point(279, 41);
      this.labelRouterAllowedConnectionsValue.Name = "labelRouterAllowedConnectionsValue";
      this.labelRouterAllowedConnectionsValue.Size = new System.Drawing.Size(24, 17);
      this.labelRouterAllowedConnectionsValue.TabIndex = 10;
      this.labelRouterAllowedConnectionsValue.Text = "10";
      // 
      // labelRouterValidUntilValue
      // 
      this.labelRouterValidUntilValue.AutoSize = true;
      this.labelRouterValidUntilValue.Location = new System.Drawing.Point(114, 21);
      this.labelRouterValidUntilValue.Name = "labelRouterValidUntilValue";
      this.labelRouterValidUntilValue.Size = new System.Drawing.Size(80, 17);
      this.labelRouterValidUntilValue.TabIndex = 9;
      this.labelRouterValidUntilValue.Text = "12.12.2017";
      // 
      // labelRouterUser
      // 
      this.labelRouterUser.AutoSize = true;
      this.labelRouterUser.Location = new System.Drawing.Point(6, 61);
      this.labelRouterUser.Name = "labelRouterUser";
      this.labelRouterUser.Size = new System.Drawing.Size(105, 17);
      this.labelRouterUser.TabIndex = 8;
      this.labelRouterUser.Text = "Пользователь:";
      // 
      // labelRouterAllowedConnections
      // 
      this.labelRouterAllowedConnections.AutoSize = true;
      this.labelRouterAllowedConnections.Location = new System.Drawing.Point(6, 41);
      this.labelRouterAllowedConnections.Name = "labelRouterAllowedConnections";
      this.labelRouterAllowedConnections.Size = new System.Drawing.Size(267, 17);
      this.labelRouterAllowedConnections.TabIndex = 7;
      this.labelRouterAllowedConnections.Text = "Количество разрешённых соединений:";
      // 
      // labelRouterValidUntil
      // 
      this.labelRouterValidUntil.AutoSize = true;
      this.labelRouterValidUntil.Location = new System.Drawing.Point(6, 21);
      this.labelRouterValidUntil.Name = "labelRouterValidUntil";
      this.labelRouterValidUntil.Size = new System.Drawing.Size(102, 17);
      this.labelRouterValidUntil.TabIndex = 6;
      this.labelRouterValidUntil.Text = "Действует до:";
      // 
      // labelInsertLicenseText
      // 
      this.labelInsertLicenseText.AutoSize = true;
      this.labelInsertLicenseText.Location = new System.Drawing.Point(13, 298);
      this.labelInsertLicenseText.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.labelInsertLicenseText.Name = "labelInsertLicenseText";
      this.labelInsertLicenseText.Size = new System.Drawing.Size(264, 17);
      this.labelInsertLicenseText.TabIndex = 1;
      this.labelInsertLicenseText.Text = "Вставьте полученный текст лицензии:";
      // 
      // textBoxLicense
      // 
      this.textBoxLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxLicense.Location = new System.Drawing.Point(13, 318);
      this.textBoxLicense.Multiline = true;
      this.textBoxLicense.Name = "textBoxLicense";
      this.textBoxLicense.Size = new System.Drawing.Size(511, 114);
      this.textBoxLicense.TabIndex = 2;
      // 
      // flowLayoutPanel
      // 
      this.flowLayoutPanel.AutoSize = true;
      this.flowLayoutPanel.Controls.Add(this.buttonClose);
      this.flowLayoutPanel.Controls.Add(this.buttonDelete);
      this.flowLayoutPanel.Controls.Add(this.buttonSave);
      this.flowLayoutPanel.Controls.Add(this.buttonUpdate);
      this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.flowLayoutPanel.Location = new System.Drawing.Point(13, 445);
      this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
      this.flowLayoutPanel.Name = "flowLayoutPanel";
      this.flowLayoutPanel.Size = new System.Drawing.Size(511, 33);
      this.flowLayoutPanel.TabIndex = 6;
      // 
      // buttonClose
      // 
      this.buttonClose.AutoSize = true;
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.Location = new System.Drawing.Point(433, 3);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(75, 27);
      this.buttonClose.TabIndex = 3;
      this.buttonClose.Text = "Закрыть";
      this.buttonClose.UseVisualStyleBackColor = true;
      // 
      // buttonDelete
      // 
      this.buttonDelete.AutoSize = true;
      this.buttonDelete.Location = new System.Drawing.Point(352, 3);
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.Size = new System.Drawing.Size(75, 27);
      this.buttonDelete.TabIndex = 1;
      this.buttonDelete.Text = "Удалить";
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
      // 
      // buttonSave
      // 
      this.buttonSave.AutoSize = true;
      this.buttonSave.Location = new System.Drawing.Point(259, 3);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(87, 27);
      this.buttonSave.TabIndex = 2;
      this.buttonSave.Text = "Сохранить";
      this.buttonSave.UseVisualStyleBackColor = true;
      this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
      // 
      // buttonUpdate
      // 
      this.buttonUpdate.AutoSize = true;
      this.buttonUpdate.Location = new System.Drawing.Point(171, 3);
      this.buttonUpdate.Name = "buttonUpdate";
      this.buttonUpdate.Size = new System.Drawing.Size(82, 27);
      this.buttonUpdate.TabIndex = 0;
      this.buttonUpdate.Text = "Обновить";
      this.buttonUpdate.UseVisualStyleBackColor = true;
      this.buttonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
      // 
      // labelCreatedOn
      // 
      this.labelCreatedOn.AutoSize = true;
      this.labelCreatedOn.Location = new System.Drawing.Point(13, 31);
      this.labelCreatedOn.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.labelCreatedOn.Name = "labelCreatedOn";
      this.labelCreatedOn.Size = new System.Drawing.Size(194, 17);
      this.labelCreatedOn.TabIndex = 7;
      this.labelCreatedOn.Text = "Начало действия ключа: {0}";
      // 
      // LicenseForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(537, 483);
      this.ControlBox = false;
      this.Controls.Add(this.tableLayoutPanel);
      this.MaximizeBox = false;
      this.Name = "LicenseForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Лицензионный ключ";
      this.Load += new System.EventHandler(this.LicenseForm_Load);
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewActiveCompanies)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.companyLicenseInfoBindingSource)).EndInit();
      this.groupBoxRouter.ResumeLayout(false);
      this.groupBoxRouter.PerformLayout();
      this.flowLayoutPanel.ResumeLayout(false);
      this.flowLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

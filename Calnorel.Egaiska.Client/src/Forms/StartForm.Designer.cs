namespace Calnorel.Egaiska.Client.Forms
{
    partial class StartForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            this.bSettings = new System.Windows.Forms.Button();
            this.bTill = new System.Windows.Forms.Button();
            this.bAlko = new System.Windows.Forms.Button();
            this.bLog = new System.Windows.Forms.Button();
            this.bExit = new System.Windows.Forms.Button();
            this.bBonusCard = new System.Windows.Forms.Button();
            this.bUpdate = new System.Windows.Forms.Button();
            this.possibleUpdateLabel = new System.Windows.Forms.Label();
            this.bProducts = new System.Windows.Forms.Button();
            this.bArchive = new System.Windows.Forms.Button();
            this.bhInstructions = new System.Windows.Forms.Button();
            this.bhForum = new System.Windows.Forms.Button();
            this.bhForumEgais = new System.Windows.Forms.Button();
            this.bhFSRAR = new System.Windows.Forms.Button();
            this.bhSiteEgais = new System.Windows.Forms.Button();
            this.bhSiteFSRAR = new System.Windows.Forms.Button();
            this.bhLKEgais = new System.Windows.Forms.Button();
            this.bhAmmyy = new System.Windows.Forms.Button();
            this.bAbout = new System.Windows.Forms.Button();
            this.bService = new System.Windows.Forms.Button();
            this.serviceControllerEgais = new System.ServiceProcess.ServiceController();
            this.bServiceStop = new System.Windows.Forms.Button();
            this.bRouter = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.serviceStatusStrip = new System.Windows.Forms.StatusStrip();
            this.workStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.failStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bServiceLabel = new System.Windows.Forms.Label();
            this.bhgetKey = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.newsButton = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.bhSiteDownload = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.serviceStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // bSettings
            // 
            this.bSettings.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bSettings.FlatAppearance.BorderSize = 0;
            this.bSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSettings.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)), true);
            this.bSettings.ForeColor = System.Drawing.SystemColors.Window;
            this.bSettings.Image = global::Calnorel.Egaiska.Client.Properties.Resources.settings;
            this.bSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSettings.Location = new System.Drawing.Point(13, 320);
            this.bSettings.Margin = new System.Windows.Forms.Padding(4);
            this.bSettings.Name = "bSettings";
            this.bSettings.Size = new System.Drawing.Size(313, 92);
            this.bSettings.TabIndex = 7;
            this.bSettings.Text = "НАСТРОЙКИ";
            this.bSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSettings.UseVisualStyleBackColor = false;
            this.bSettings.Click += new System.EventHandler(this.bSettings_Click);
            this.bSettings.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bSettings.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bTill
            // 
            this.bTill.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bTill.FlatAppearance.BorderSize = 0;
            this.bTill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTill.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)), true);
            this.bTill.ForeColor = System.Drawing.SystemColors.Window;
            this.bTill.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cash_usd;
            this.bTill.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bTill.Location = new System.Drawing.Point(13, 6);
            this.bTill.Margin = new System.Windows.Forms.Padding(4);
            this.bTill.Name = "bTill";
            this.bTill.Size = new System.Drawing.Size(200, 92);
            this.bTill.TabIndex = 1;
            this.bTill.Text = "КАССА";
            this.bTill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bTill.UseVisualStyleBackColor = false;
            this.bTill.Click += new System.EventHandler(this.bTill_Click);
            this.bTill.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bTill.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bAlko
            // 
            this.bAlko.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bAlko.FlatAppearance.BorderSize = 0;
            this.bAlko.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAlko.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bAlko.ForeColor = System.Drawing.SystemColors.Window;
            this.bAlko.Image = global::Calnorel.Egaiska.Client.Properties.Resources.alert_circle_outline;
            this.bAlko.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bAlko.Location = new System.Drawing.Point(453, 111);
            this.bAlko.Margin = new System.Windows.Forms.Padding(4);
            this.bAlko.Name = "bAlko";
            this.bAlko.Size = new System.Drawing.Size(200, 92);
            this.bAlko.TabIndex = 4;
            this.bAlko.Text = "ЕГАИС";
            this.bAlko.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bAlko.UseVisualStyleBackColor = false;
            this.bAlko.Click += new System.EventHandler(this.bAlko_Click);
            this.bAlko.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bAlko.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bLog
            // 
            this.bLog.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bLog.FlatAppearance.BorderSize = 0;
            this.bLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLog.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bLog.ForeColor = System.Drawing.SystemColors.Window;
            this.bLog.Image = global::Calnorel.Egaiska.Client.Properties.Resources.book_open_page_variant;
            this.bLog.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bLog.Location = new System.Drawing.Point(227, 215);
            this.bLog.Margin = new System.Windows.Forms.Padding(4);
            this.bLog.Name = "bLog";
            this.bLog.Size = new System.Drawing.Size(427, 92);
            this.bLog.TabIndex = 6;
            this.bLog.Text = "ЖУРНАЛ ЛОГИРОВАНИЯ";
            this.bLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLog.UseVisualStyleBackColor = false;
            this.bLog.Click += new System.EventHandler(this.bLog_Click);
            this.bLog.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bLog.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bExit
            // 
            this.bExit.BackColor = System.Drawing.Color.Red;
            this.bExit.FlatAppearance.BorderSize = 0;
            this.bExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExit.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bExit.ForeColor = System.Drawing.SystemColors.Window;
            this.bExit.Image = global::Calnorel.Egaiska.Client.Properties.Resources.exit_to_app;
            this.bExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bExit.Location = new System.Drawing.Point(693, 519);
            this.bExit.Margin = new System.Windows.Forms.Padding(4);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(292, 62);
            this.bExit.TabIndex = 9;
            this.bExit.Text = "ВЫХОД";
            this.bExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bExit.UseVisualStyleBackColor = false;
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            this.bExit.MouseEnter += new System.EventHandler(this.ButtonExit_MouseEnter);
            this.bExit.MouseLeave += new System.EventHandler(this.ButtonExit_MouseLeave);
            // 
            // bBonusCard
            // 
            this.bBonusCard.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bBonusCard.FlatAppearance.BorderSize = 0;
            this.bBonusCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bBonusCard.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bBonusCard.ForeColor = System.Drawing.SystemColors.Window;
            this.bBonusCard.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cards_outline;
            this.bBonusCard.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bBonusCard.Location = new System.Drawing.Point(227, 6);
            this.bBonusCard.Margin = new System.Windows.Forms.Padding(4);
            this.bBonusCard.Name = "bBonusCard";
            this.bBonusCard.Size = new System.Drawing.Size(427, 92);
            this.bBonusCard.TabIndex = 2;
            this.bBonusCard.Text = "БОНУСНЫЕ КАРТЫ";
            this.bBonusCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bBonusCard.UseVisualStyleBackColor = false;
            this.bBonusCard.Click += new System.EventHandler(this.bBonusCard_Click);
            this.bBonusCard.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bBonusCard.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bUpdate
            // 
            this.bUpdate.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bUpdate.FlatAppearance.BorderSize = 0;
            this.bUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUpdate.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.bUpdate.ForeColor = System.Drawing.SystemColors.Window;
            this.bUpdate.Image = global::Calnorel.Egaiska.Client.Properties.Resources.autorenew;
            this.bUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bUpdate.Location = new System.Drawing.Point(340, 320);
            this.bUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(313, 92);
            this.bUpdate.TabIndex = 8;
            this.bUpdate.Text = "ОБНОВЛЕНИЯ";
            this.bUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bUpdate.UseVisualStyleBackColor = false;
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            this.bUpdate.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bUpdate.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // possibleUpdateLabel
            // 
            this.possibleUpdateLabel.BackColor = System.Drawing.Color.Red;
            this.possibleUpdateLabel.Image = global::Calnorel.Egaiska.Client.Properties.Resources.plus_one;
            this.possibleUpdateLabel.Location = new System.Drawing.Point(621, 320);
            this.possibleUpdateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.possibleUpdateLabel.Name = "possibleUpdateLabel";
            this.possibleUpdateLabel.Size = new System.Drawing.Size(32, 30);
            this.possibleUpdateLabel.TabIndex = 7;
            this.possibleUpdateLabel.Visible = false;
            // 
            // bProducts
            // 
            this.bProducts.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bProducts.FlatAppearance.BorderSize = 0;
            this.bProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bProducts.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)), true);
            this.bProducts.ForeColor = System.Drawing.SystemColors.Window;
            this.bProducts.Image = global::Calnorel.Egaiska.Client.Properties.Resources.basket;
            this.bProducts.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bProducts.Location = new System.Drawing.Point(13, 215);
            this.bProducts.Margin = new System.Windows.Forms.Padding(4);
            this.bProducts.Name = "bProducts";
            this.bProducts.Size = new System.Drawing.Size(200, 92);
            this.bProducts.TabIndex = 5;
            this.bProducts.Text = "ТОВАРЫ";
            this.bProducts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bProducts.UseVisualStyleBackColor = false;
            this.bProducts.Click += new System.EventHandler(this.bProducts_Click);
            this.bProducts.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bProducts.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bArchive
            // 
            this.bArchive.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bArchive.FlatAppearance.BorderSize = 0;
            this.bArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bArchive.Font = new System.Drawing.Font("Ravie", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)), true);
            this.bArchive.ForeColor = System.Drawing.SystemColors.Window;
            this.bArchive.Image = global::Calnorel.Egaiska.Client.Properties.Resources.archive;
            this.bArchive.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bArchive.Location = new System.Drawing.Point(13, 111);
            this.bArchive.Margin = new System.Windows.Forms.Padding(4);
            this.bArchive.Name = "bArchive";
            this.bArchive.Size = new System.Drawing.Size(427, 92);
            this.bArchive.TabIndex = 3;
            this.bArchive.Text = "АРХИВ ОПЕРАЦИЙ";
            this.bArchive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bArchive.UseVisualStyleBackColor = false;
            this.bArchive.Click += new System.EventHandler(this.bArchive_Click);
            this.bArchive.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            this.bArchive.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            // 
            // bhInstructions
            // 
            this.bhInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhInstructions.FlatAppearance.BorderSize = 0;
            this.bhInstructions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhInstructions.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhInstructions.ForeColor = System.Drawing.SystemColors.Window;
            this.bhInstructions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhInstructions.Location = new System.Drawing.Point(693, 6);
            this.bhInstructions.Margin = new System.Windows.Forms.Padding(4);
            this.bhInstructions.Name = "bhInstructions";
            this.bhInstructions.Size = new System.Drawing.Size(292, 31);
            this.bhInstructions.TabIndex = 11;
            this.bhInstructions.Text = "ИНСТРУКЦИЯ К ПРОГРАММЕ";
            this.bhInstructions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhInstructions.UseVisualStyleBackColor = false;
            this.bhInstructions.Click += new System.EventHandler(this.bhInstructions_Click);
            this.bhInstructions.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhInstructions.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhForum
            // 
            this.bhForum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhForum.FlatAppearance.BorderSize = 0;
            this.bhForum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhForum.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhForum.ForeColor = System.Drawing.SystemColors.Window;
            this.bhForum.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhForum.Location = new System.Drawing.Point(693, 44);
            this.bhForum.Margin = new System.Windows.Forms.Padding(4);
            this.bhForum.Name = "bhForum";
            this.bhForum.Size = new System.Drawing.Size(292, 31);
            this.bhForum.TabIndex = 12;
            this.bhForum.Text = "ПОДДЕРЖКА НА ФОРУМЕ";
            this.bhForum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhForum.UseVisualStyleBackColor = false;
            this.bhForum.Click += new System.EventHandler(this.bhForum_Click);
            this.bhForum.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhForum.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhForumEgais
            // 
            this.bhForumEgais.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhForumEgais.FlatAppearance.BorderSize = 0;
            this.bhForumEgais.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhForumEgais.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhForumEgais.ForeColor = System.Drawing.SystemColors.Window;
            this.bhForumEgais.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhForumEgais.Location = new System.Drawing.Point(693, 83);
            this.bhForumEgais.Margin = new System.Windows.Forms.Padding(4);
            this.bhForumEgais.Name = "bhForumEgais";
            this.bhForumEgais.Size = new System.Drawing.Size(292, 31);
            this.bhForumEgais.TabIndex = 13;
            this.bhForumEgais.Text = "ВОПРОСЫ О ЕГАИС";
            this.bhForumEgais.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhForumEgais.UseVisualStyleBackColor = false;
            this.bhForumEgais.Click += new System.EventHandler(this.bhForumEgais_Click);
            this.bhForumEgais.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhForumEgais.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhFSRAR
            // 
            this.bhFSRAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhFSRAR.FlatAppearance.BorderSize = 0;
            this.bhFSRAR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhFSRAR.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhFSRAR.ForeColor = System.Drawing.SystemColors.Window;
            this.bhFSRAR.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhFSRAR.Location = new System.Drawing.Point(693, 121);
            this.bhFSRAR.Margin = new System.Windows.Forms.Padding(4);
            this.bhFSRAR.Name = "bhFSRAR";
            this.bhFSRAR.Size = new System.Drawing.Size(292, 31);
            this.bhFSRAR.TabIndex = 14;
            this.bhFSRAR.Text = "ЧАСТЫЕ ВОПРОСЫ ФСРАР";
            this.bhFSRAR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhFSRAR.UseVisualStyleBackColor = false;
            this.bhFSRAR.Click += new System.EventHandler(this.bhFSRAR_Click);
            this.bhFSRAR.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhFSRAR.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhSiteEgais
            // 
            this.bhSiteEgais.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhSiteEgais.FlatAppearance.BorderSize = 0;
            this.bhSiteEgais.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhSiteEgais.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhSiteEgais.ForeColor = System.Drawing.SystemColors.Window;
            this.bhSiteEgais.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhSiteEgais.Location = new System.Drawing.Point(693, 159);
            this.bhSiteEgais.Margin = new System.Windows.Forms.Padding(4);
            this.bhSiteEgais.Name = "bhSiteEgais";
            this.bhSiteEgais.Size = new System.Drawing.Size(292, 31);
            this.bhSiteEgais.TabIndex = 15;
            this.bhSiteEgais.Text = "САЙТ ЕГАИС";
            this.bhSiteEgais.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhSiteEgais.UseVisualStyleBackColor = false;
            this.bhSiteEgais.Click += new System.EventHandler(this.bhSiteEgais_Click);
            this.bhSiteEgais.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhSiteEgais.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhSiteFSRAR
            // 
            this.bhSiteFSRAR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhSiteFSRAR.FlatAppearance.BorderSize = 0;
            this.bhSiteFSRAR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhSiteFSRAR.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhSiteFSRAR.ForeColor = System.Drawing.SystemColors.Window;
            this.bhSiteFSRAR.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhSiteFSRAR.Location = new System.Drawing.Point(693, 197);
            this.bhSiteFSRAR.Margin = new System.Windows.Forms.Padding(4);
            this.bhSiteFSRAR.Name = "bhSiteFSRAR";
            this.bhSiteFSRAR.Size = new System.Drawing.Size(292, 31);
            this.bhSiteFSRAR.TabIndex = 16;
            this.bhSiteFSRAR.Text = "САЙТ ФСРАР";
            this.bhSiteFSRAR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhSiteFSRAR.UseVisualStyleBackColor = false;
            this.bhSiteFSRAR.Click += new System.EventHandler(this.bhSiteFSRAR_Click);
            this.bhSiteFSRAR.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhSiteFSRAR.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhLKEgais
            // 
            this.bhLKEgais.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhLKEgais.FlatAppearance.BorderSize = 0;
            this.bhLKEgais.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhLKEgais.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhLKEgais.ForeColor = System.Drawing.SystemColors.Window;
            this.bhLKEgais.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhLKEgais.Location = new System.Drawing.Point(693, 235);
            this.bhLKEgais.Margin = new System.Windows.Forms.Padding(4);
            this.bhLKEgais.Name = "bhLKEgais";
            this.bhLKEgais.Size = new System.Drawing.Size(292, 31);
            this.bhLKEgais.TabIndex = 17;
            this.bhLKEgais.Text = "ЛИЧНЫЙ КАБИНЕТ ЕГАИС";
            this.bhLKEgais.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhLKEgais.UseVisualStyleBackColor = false;
            this.bhLKEgais.Click += new System.EventHandler(this.bhLKEgais_Click);
            this.bhLKEgais.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhLKEgais.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // bhAmmyy
            // 
            this.bhAmmyy.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bhAmmyy.FlatAppearance.BorderSize = 0;
            this.bhAmmyy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhAmmyy.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhAmmyy.ForeColor = System.Drawing.SystemColors.Window;
            this.bhAmmyy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhAmmyy.Location = new System.Drawing.Point(693, 385);
            this.bhAmmyy.Margin = new System.Windows.Forms.Padding(4);
            this.bhAmmyy.Name = "bhAmmyy";
            this.bhAmmyy.Size = new System.Drawing.Size(292, 37);
            this.bhAmmyy.TabIndex = 18;
            this.bhAmmyy.Text = "УДАЛЁННЫЙ ДОСТУП";
            this.bhAmmyy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhAmmyy.UseVisualStyleBackColor = false;
            this.bhAmmyy.Visible = false;
            this.bhAmmyy.Click += new System.EventHandler(this.bhAmmyy_Click);
            // 
            // bAbout
            // 
            this.bAbout.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bAbout.FlatAppearance.BorderSize = 0;
            this.bAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAbout.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAbout.ForeColor = System.Drawing.SystemColors.Window;
            this.bAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bAbout.Location = new System.Drawing.Point(693, 475);
            this.bAbout.Margin = new System.Windows.Forms.Padding(4);
            this.bAbout.Name = "bAbout";
            this.bAbout.Size = new System.Drawing.Size(292, 37);
            this.bAbout.TabIndex = 19;
            this.bAbout.Text = "О ПРОГРАММЕ";
            this.bAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bAbout.UseVisualStyleBackColor = false;
            this.bAbout.Click += new System.EventHandler(this.bAbout_Click);
            // 
            // bService
            // 
            this.bService.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bService.FlatAppearance.BorderSize = 0;
            this.bService.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bService.Font = new System.Drawing.Font("Ravie", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bService.ForeColor = System.Drawing.SystemColors.Window;
            this.bService.Image = global::Calnorel.Egaiska.Client.Properties.Resources.play_circle_outline;
            this.bService.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bService.Location = new System.Drawing.Point(8, 25);
            this.bService.Margin = new System.Windows.Forms.Padding(4);
            this.bService.Name = "bService";
            this.bService.Size = new System.Drawing.Size(200, 62);
            this.bService.TabIndex = 20;
            this.bService.Text = "Запуск";
            this.bService.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bService.UseVisualStyleBackColor = false;
            this.bService.Click += new System.EventHandler(this.bService_Click);
            // 
            // serviceControllerEgais
            // 
            // 
            // bServiceStop
            // 
            this.bServiceStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bServiceStop.FlatAppearance.BorderSize = 0;
            this.bServiceStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bServiceStop.Font = new System.Drawing.Font("Ravie", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bServiceStop.ForeColor = System.Drawing.SystemColors.Window;
            this.bServiceStop.Image = global::Calnorel.Egaiska.Client.Properties.Resources.stop_circle_outline;
            this.bServiceStop.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bServiceStop.Location = new System.Drawing.Point(213, 25);
            this.bServiceStop.Margin = new System.Windows.Forms.Padding(4);
            this.bServiceStop.Name = "bServiceStop";
            this.bServiceStop.Size = new System.Drawing.Size(200, 62);
            this.bServiceStop.TabIndex = 21;
            this.bServiceStop.Text = "Остановка";
            this.bServiceStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bServiceStop.UseVisualStyleBackColor = false;
            this.bServiceStop.Click += new System.EventHandler(this.bServiceStop_Click);
            // 
            // bRouter
            // 
            this.bRouter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bRouter.FlatAppearance.BorderSize = 0;
            this.bRouter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRouter.Font = new System.Drawing.Font("Ravie", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bRouter.ForeColor = System.Drawing.SystemColors.Window;
            this.bRouter.Image = global::Calnorel.Egaiska.Client.Properties.Resources._switch;
            this.bRouter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bRouter.Location = new System.Drawing.Point(453, 444);
            this.bRouter.Margin = new System.Windows.Forms.Padding(4);
            this.bRouter.Name = "bRouter";
            this.bRouter.Size = new System.Drawing.Size(200, 62);
            this.bRouter.TabIndex = 22;
            this.bRouter.Text = "ЕГАИС роутер";
            this.bRouter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bRouter.UseVisualStyleBackColor = false;
            this.bRouter.Click += new System.EventHandler(this.bRouter_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.serviceStatusStrip);
            this.groupBox1.Controls.Add(this.bServiceLabel);
            this.groupBox1.Controls.Add(this.bServiceStop);
            this.groupBox1.Controls.Add(this.bService);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Location = new System.Drawing.Point(13, 420);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(427, 158);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Служба Егаиски";
            // 
            // serviceStatusStrip
            // 
            this.serviceStatusStrip.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.serviceStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.serviceStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workStatusLabel,
            this.failStatusLabel});
            this.serviceStatusStrip.Location = new System.Drawing.Point(4, 132);
            this.serviceStatusStrip.Name = "serviceStatusStrip";
            this.serviceStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.serviceStatusStrip.Size = new System.Drawing.Size(419, 22);
            this.serviceStatusStrip.SizingGrip = false;
            this.serviceStatusStrip.TabIndex = 23;
            this.serviceStatusStrip.Text = "statusStrip1";
            // 
            // workStatusLabel
            // 
            this.workStatusLabel.Image = ((System.Drawing.Image)(resources.GetObject("workStatusLabel.Image")));
            this.workStatusLabel.Name = "workStatusLabel";
            this.workStatusLabel.Size = new System.Drawing.Size(148, 20);
            this.workStatusLabel.Text = "Служба работает";
            this.workStatusLabel.Visible = false;
            // 
            // failStatusLabel
            // 
            this.failStatusLabel.Image = ((System.Drawing.Image)(resources.GetObject("failStatusLabel.Image")));
            this.failStatusLabel.Name = "failStatusLabel";
            this.failStatusLabel.Size = new System.Drawing.Size(165, 20);
            this.failStatusLabel.Text = "Служба недоступна";
            this.failStatusLabel.Visible = false;
            // 
            // bServiceLabel
            // 
            this.bServiceLabel.AutoSize = true;
            this.bServiceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bServiceLabel.Location = new System.Drawing.Point(13, 89);
            this.bServiceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bServiceLabel.MaximumSize = new System.Drawing.Size(397, 42);
            this.bServiceLabel.Name = "bServiceLabel";
            this.bServiceLabel.Size = new System.Drawing.Size(0, 18);
            this.bServiceLabel.TabIndex = 22;
            // 
            // bhgetKey
            // 
            this.bhgetKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhgetKey.FlatAppearance.BorderSize = 0;
            this.bhgetKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhgetKey.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhgetKey.ForeColor = System.Drawing.SystemColors.Window;
            this.bhgetKey.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhgetKey.Location = new System.Drawing.Point(693, 273);
            this.bhgetKey.Margin = new System.Windows.Forms.Padding(4);
            this.bhgetKey.Name = "bhgetKey";
            this.bhgetKey.Size = new System.Drawing.Size(292, 31);
            this.bhgetKey.TabIndex = 24;
            this.bhgetKey.Text = "ПОЛУЧИТЬ КЛЮЧ ДЛЯ ЕГАИС";
            this.bhgetKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhgetKey.UseVisualStyleBackColor = false;
            this.bhgetKey.Click += new System.EventHandler(this.bhgetKey_Click);
            this.bhgetKey.MouseEnter += new System.EventHandler(this.Button_MouseEnterA);
            this.bhgetKey.MouseLeave += new System.EventHandler(this.Button_MouseLeaveA);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(453, 513);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 25;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(553, 546);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 28);
            this.button2.TabIndex = 26;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // newsButton
            // 
            this.newsButton.BackColor = System.Drawing.Color.CornflowerBlue;
            this.newsButton.FlatAppearance.BorderSize = 0;
            this.newsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newsButton.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newsButton.ForeColor = System.Drawing.SystemColors.Window;
            this.newsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.newsButton.Location = new System.Drawing.Point(693, 430);
            this.newsButton.Margin = new System.Windows.Forms.Padding(4);
            this.newsButton.Name = "newsButton";
            this.newsButton.Size = new System.Drawing.Size(292, 37);
            this.newsButton.TabIndex = 27;
            this.newsButton.Text = "НОВОСТИ";
            this.newsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.newsButton.UseVisualStyleBackColor = false;
            this.newsButton.Click += new System.EventHandler(this.newsButton_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.SystemColors.Window;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.Location = new System.Drawing.Point(693, 311);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(292, 31);
            this.button3.TabIndex = 28;
            this.button3.Text = "КОНТАКТЫ";
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // bhSiteDownload
            // 
            this.bhSiteDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(188)))), ((int)(((byte)(22)))));
            this.bhSiteDownload.FlatAppearance.BorderSize = 0;
            this.bhSiteDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bhSiteDownload.Font = new System.Drawing.Font("Ravie", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bhSiteDownload.ForeColor = System.Drawing.SystemColors.Window;
            this.bhSiteDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bhSiteDownload.Location = new System.Drawing.Point(693, 348);
            this.bhSiteDownload.Margin = new System.Windows.Forms.Padding(4);
            this.bhSiteDownload.Name = "bhSiteDownload";
            this.bhSiteDownload.Size = new System.Drawing.Size(292, 31);
            this.bhSiteDownload.TabIndex = 29;
            this.bhSiteDownload.Text = "СКАЧАТЬ ";
            this.bhSiteDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bhSiteDownload.UseVisualStyleBackColor = false;
            this.bhSiteDownload.Click += new System.EventHandler(this.bhSiteDownload_Click);
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.ClientSize = new System.Drawing.Size(1001, 592);
            this.Controls.Add(this.bhSiteDownload);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.newsButton);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bRouter);
            this.Controls.Add(this.bhgetKey);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bAbout);
            this.Controls.Add(this.bhAmmyy);
            this.Controls.Add(this.bhLKEgais);
            this.Controls.Add(this.bhSiteFSRAR);
            this.Controls.Add(this.bhSiteEgais);
            this.Controls.Add(this.bhFSRAR);
            this.Controls.Add(this.bhForumEgais);
            this.Controls.Add(this.bhForum);
            this.Controls.Add(this.bhInstructions);
            this.Controls.Add(this.bArchive);
            this.Controls.Add(this.bProducts);
            this.Controls.Add(this.possibleUpdateLabel);
            this.Controls.Add(this.bUpdate);
            this.Controls.Add(this.bBonusCard);
            this.Controls.Add(this.bExit);
            this.Controls.Add(this.bLog);
            this.Controls.Add(this.bAlko);
            this.Controls.Add(this.bTill);
            this.Controls.Add(this.bSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Касска";
            this.Load += new System.EventHandler(this.StartForm_Load);
            this.Shown += new System.EventHandler(this.StartForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.serviceStatusStrip.ResumeLayout(false);
            this.serviceStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bSettings;
        private System.Windows.Forms.Button bTill;
        private System.Windows.Forms.Button bAlko;
        private System.Windows.Forms.Button bLog;
        private System.Windows.Forms.Button bExit;
        private System.Windows.Forms.Button bBonusCard;
        private System.Windows.Forms.Button bUpdate;
        private System.Windows.Forms.Label possibleUpdateLabel;
        private System.Windows.Forms.Button bProducts;
        private System.Windows.Forms.Button bArchive;
        private System.Windows.Forms.Button bhInstructions;
        private System.Windows.Forms.Button bhForum;
        private System.Windows.Forms.Button bhForumEgais;
        private System.Windows.Forms.Button bhFSRAR;
        private System.Windows.Forms.Button bhSiteEgais;
        private System.Windows.Forms.Button bhSiteFSRAR;
        private System.Windows.Forms.Button bhLKEgais;
        private System.Windows.Forms.Button bhAmmyy;
        private System.Windows.Forms.Button bAbout;
        private System.Windows.Forms.Button bService;
        private System.ServiceProcess.ServiceController serviceControllerEgais;
        private System.Windows.Forms.Button bServiceStop;
        private System.Windows.Forms.Button bRouter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bhgetKey;
        private System.Windows.Forms.Label bServiceLabel;
        private System.Windows.Forms.StatusStrip serviceStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel workStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel failStatusLabel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button newsButton;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button bhSiteDownload;
    }
}

namespace WindowsFormsAppConverter
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panelTopNav = new System.Windows.Forms.Panel();
            this.tabControlNav = new System.Windows.Forms.TabControl();
            this.tabFile = new System.Windows.Forms.TabPage();
            this.lblClearList = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.lblAddPdf = new System.Windows.Forms.Label();
            this.tabBuy = new System.Windows.Forms.TabPage();
            this.lblActivate = new System.Windows.Forms.Label();
            this.panelSep3 = new System.Windows.Forms.Panel();
            this.lblBuyNow = new System.Windows.Forms.Label();
            this.tabHelp = new System.Windows.Forms.TabPage();
            this.lblAbout = new System.Windows.Forms.Label();
            this.panelSep4 = new System.Windows.Forms.Panel();
            this.lblUserGuide = new System.Windows.Forms.Label();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelBottomInner = new System.Windows.Forms.Panel();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClearListBottom = new System.Windows.Forms.Button();
            this.btnBrowsePath = new System.Windows.Forms.Button();
            this.panelPathBorder = new System.Windows.Forms.Panel();
            this.panelPathBackground = new System.Windows.Forms.Panel();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this._contentLayout = new System.Windows.Forms.TableLayoutPanel();
            this._settingsHost = new System.Windows.Forms.Panel();
            this.settingsRootLayout = new System.Windows.Forms.TableLayoutPanel();
            this.settingsTitle = new System.Windows.Forms.Label();
            this.settingsIntro = new System.Windows.Forms.Label();
            this.groupExtraction = new System.Windows.Forms.GroupBox();
            this.extractionLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblOutputMode = new System.Windows.Forms.Label();
            this.lblEncoding = new System.Windows.Forms.Label();
            this._cmbOutputMode = new System.Windows.Forms.ComboBox();
            this._cmbEncoding = new System.Windows.Forms.ComboBox();
            this.lblPageBreaks = new System.Windows.Forms.Label();
            this._cmbPageBreakMode = new System.Windows.Forms.ComboBox();
            this.lblExtractionNote = new System.Windows.Forms.Label();
            this.groupPages = new System.Windows.Forms.GroupBox();
            this.pagesLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblPageRange = new System.Windows.Forms.Label();
            this._txtPageRange = new System.Windows.Forms.TextBox();
            this.lblPageRangeNote = new System.Windows.Forms.Label();
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.outputLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblDuplicateMode = new System.Windows.Forms.Label();
            this._txtSuffix = new System.Windows.Forms.TextBox();
            this._cmbDuplicateMode = new System.Windows.Forms.ComboBox();
            this._chkRemoveHeaders = new System.Windows.Forms.CheckBox();
            this.chkPageWiseText = new System.Windows.Forms.CheckBox();
            this.lblImageOnlyNote = new System.Windows.Forms.Label();
            this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.panelDropZone = new System.Windows.Forms.Panel();
            this.dropRootLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dropCenterLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblDropIcon = new System.Windows.Forms.Label();
            this.lblDropHint = new System.Windows.Forms.Label();
            this.btnAddFilesBig = new System.Windows.Forms.Button();
            this.queueCard = new System.Windows.Forms.Panel();
            this.dataGridFiles = new System.Windows.Forms.DataGridView();
            this.queueTopPanel = new System.Windows.Forms.Panel();
            this.queueNote = new System.Windows.Forms.Label();
            this.queueTitle = new System.Windows.Forms.Label();
            this.progressConvert = new System.Windows.Forms.ProgressBar();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.panelTopNav.SuspendLayout();
            this.tabControlNav.SuspendLayout();
            this.tabFile.SuspendLayout();
            this.tabBuy.SuspendLayout();
            this.tabHelp.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelBottomInner.SuspendLayout();
            this.panelPathBorder.SuspendLayout();
            this.panelPathBackground.SuspendLayout();
            this.panelRight.SuspendLayout();
            this._contentLayout.SuspendLayout();
            this._settingsHost.SuspendLayout();
            this.settingsRootLayout.SuspendLayout();
            this.groupExtraction.SuspendLayout();
            this.extractionLayout.SuspendLayout();
            this.groupPages.SuspendLayout();
            this.pagesLayout.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.outputLayout.SuspendLayout();
            this.tableLayoutRight.SuspendLayout();
            this.panelDropZone.SuspendLayout();
            this.dropRootLayout.SuspendLayout();
            this.dropCenterLayout.SuspendLayout();
            this.queueCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFiles)).BeginInit();
            this.queueTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTopNav
            // 
            this.panelTopNav.BackColor = System.Drawing.Color.White;
            this.panelTopNav.Controls.Add(this.tabControlNav);
            this.panelTopNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopNav.Location = new System.Drawing.Point(0, 0);
            this.panelTopNav.Name = "panelTopNav";
            this.panelTopNav.Size = new System.Drawing.Size(1400, 72);
            this.panelTopNav.TabIndex = 0;
            // 
            // tabControlNav
            // 
            this.tabControlNav.Controls.Add(this.tabFile);
            this.tabControlNav.Controls.Add(this.tabBuy);
            this.tabControlNav.Controls.Add(this.tabHelp);
            this.tabControlNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlNav.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabControlNav.Location = new System.Drawing.Point(0, 0);
            this.tabControlNav.Name = "tabControlNav";
            this.tabControlNav.SelectedIndex = 0;
            this.tabControlNav.Size = new System.Drawing.Size(1400, 72);
            this.tabControlNav.TabIndex = 0;
            // 
            // tabFile
            // 
            this.tabFile.BackColor = System.Drawing.Color.White;
            this.tabFile.Controls.Add(this.lblClearList);
            this.tabFile.Controls.Add(this.panelSep1);
            this.tabFile.Controls.Add(this.lblAddPdf);
            this.tabFile.Location = new System.Drawing.Point(4, 29);
            this.tabFile.Name = "tabFile";
            this.tabFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabFile.Size = new System.Drawing.Size(1392, 52);
            this.tabFile.TabIndex = 0;
            this.tabFile.Text = "File";
            // 
            // lblClearList
            // 
            this.lblClearList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClearList.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClearList.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblClearList.ForeColor = System.Drawing.Color.FromArgb(45, 52, 60);
            this.lblClearList.Location = new System.Drawing.Point(95, 3);
            this.lblClearList.Name = "lblClearList";
            this.lblClearList.Size = new System.Drawing.Size(90, 46);
            this.lblClearList.TabIndex = 2;
            this.lblClearList.Text = "Clear List";
            this.lblClearList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSep1
            // 
            this.panelSep1.BackColor = System.Drawing.Color.FromArgb(220, 225, 231);
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSep1.Location = new System.Drawing.Point(94, 3);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(1, 46);
            this.panelSep1.TabIndex = 1;
            // 
            // lblAddPdf
            // 
            this.lblAddPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddPdf.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAddPdf.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblAddPdf.ForeColor = System.Drawing.Color.FromArgb(45, 52, 60);
            this.lblAddPdf.Location = new System.Drawing.Point(3, 3);
            this.lblAddPdf.Name = "lblAddPdf";
            this.lblAddPdf.Size = new System.Drawing.Size(91, 46);
            this.lblAddPdf.TabIndex = 0;
            this.lblAddPdf.Text = "Add PDFs";
            this.lblAddPdf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabBuy
            // 
            this.tabBuy.BackColor = System.Drawing.Color.White;
            this.tabBuy.Controls.Add(this.lblActivate);
            this.tabBuy.Controls.Add(this.panelSep3);
            this.tabBuy.Controls.Add(this.lblBuyNow);
            this.tabBuy.Location = new System.Drawing.Point(4, 29);
            this.tabBuy.Name = "tabBuy";
            this.tabBuy.Padding = new System.Windows.Forms.Padding(3);
            this.tabBuy.Size = new System.Drawing.Size(1392, 52);
            this.tabBuy.TabIndex = 1;
            this.tabBuy.Text = "Register";
            // 
            // lblActivate
            // 
            this.lblActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblActivate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblActivate.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblActivate.ForeColor = System.Drawing.Color.FromArgb(45, 52, 60);
            this.lblActivate.Location = new System.Drawing.Point(95, 3);
            this.lblActivate.Name = "lblActivate";
            this.lblActivate.Size = new System.Drawing.Size(120, 46);
            this.lblActivate.TabIndex = 2;
            this.lblActivate.Text = "Activate Now";
            this.lblActivate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSep3
            // 
            this.panelSep3.BackColor = System.Drawing.Color.FromArgb(220, 225, 231);
            this.panelSep3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSep3.Location = new System.Drawing.Point(94, 3);
            this.panelSep3.Name = "panelSep3";
            this.panelSep3.Size = new System.Drawing.Size(1, 46);
            this.panelSep3.TabIndex = 1;
            // 
            // lblBuyNow
            // 
            this.lblBuyNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuyNow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBuyNow.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblBuyNow.ForeColor = System.Drawing.Color.FromArgb(45, 52, 60);
            this.lblBuyNow.Location = new System.Drawing.Point(3, 3);
            this.lblBuyNow.Name = "lblBuyNow";
            this.lblBuyNow.Size = new System.Drawing.Size(91, 46);
            this.lblBuyNow.TabIndex = 0;
            this.lblBuyNow.Text = "Buy Now";
            this.lblBuyNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabHelp
            // 
            this.tabHelp.BackColor = System.Drawing.Color.White;
            this.tabHelp.Controls.Add(this.lblAbout);
            this.tabHelp.Controls.Add(this.panelSep4);
            this.tabHelp.Controls.Add(this.lblUserGuide);
            this.tabHelp.Location = new System.Drawing.Point(4, 29);
            this.tabHelp.Name = "tabHelp";
            this.tabHelp.Size = new System.Drawing.Size(1392, 52);
            this.tabHelp.TabIndex = 2;
            this.tabHelp.Text = "Help";
            // 
            // lblAbout
            // 
            this.lblAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAbout.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAbout.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblAbout.ForeColor = System.Drawing.Color.FromArgb(45, 52, 60);
            this.lblAbout.Location = new System.Drawing.Point(108, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(135, 52);
            this.lblAbout.TabIndex = 2;
            this.lblAbout.Text = "About Software";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSep4
            // 
            this.panelSep4.BackColor = System.Drawing.Color.FromArgb(220, 225, 231);
            this.panelSep4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSep4.Location = new System.Drawing.Point(107, 0);
            this.panelSep4.Name = "panelSep4";
            this.panelSep4.Size = new System.Drawing.Size(1, 52);
            this.panelSep4.TabIndex = 1;
            // 
            // lblUserGuide
            // 
            this.lblUserGuide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserGuide.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUserGuide.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblUserGuide.ForeColor = System.Drawing.Color.FromArgb(45, 52, 60);
            this.lblUserGuide.Location = new System.Drawing.Point(0, 0);
            this.lblUserGuide.Name = "lblUserGuide";
            this.lblUserGuide.Size = new System.Drawing.Size(107, 52);
            this.lblUserGuide.TabIndex = 0;
            this.lblUserGuide.Text = "User Guide";
            this.lblUserGuide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.panelStatus.Controls.Add(this.lblStatus);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 772);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1400, 28);
            this.panelStatus.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblStatus.ForeColor = System.Drawing.Color.LightGray;
            this.lblStatus.Location = new System.Drawing.Point(16, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(50, 20);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Ready";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.White;
            this.panelBottom.Controls.Add(this.panelBottomInner);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 704);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelBottom.Size = new System.Drawing.Size(1400, 68);
            this.panelBottom.TabIndex = 2;
            // 
            // panelBottomInner
            // 
            this.panelBottomInner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottomInner.BackColor = System.Drawing.Color.White;
            this.panelBottomInner.Controls.Add(this.btnConvert);
            this.panelBottomInner.Controls.Add(this.btnClearListBottom);
            this.panelBottomInner.Controls.Add(this.btnBrowsePath);
            this.panelBottomInner.Controls.Add(this.panelPathBorder);
            this.panelBottomInner.Controls.Add(this.lblPath);
            this.panelBottomInner.Location = new System.Drawing.Point(16, 10);
            this.panelBottomInner.Name = "panelBottomInner";
            this.panelBottomInner.Size = new System.Drawing.Size(1372, 46);
            this.panelBottomInner.TabIndex = 0;
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConvert.BackColor = System.Drawing.Color.FromArgb(35, 39, 44);
            this.btnConvert.FlatAppearance.BorderSize = 0;
            this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvert.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnConvert.ForeColor = System.Drawing.Color.White;
            this.btnConvert.Location = new System.Drawing.Point(1204, 6);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(164, 34);
            this.btnConvert.TabIndex = 4;
            this.btnConvert.Text = "Convert to TXT";
            this.btnConvert.UseVisualStyleBackColor = false;
            // 
            // btnClearListBottom
            // 
            this.btnClearListBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearListBottom.BackColor = System.Drawing.Color.White;
            this.btnClearListBottom.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(210, 215, 221);
            this.btnClearListBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearListBottom.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnClearListBottom.ForeColor = System.Drawing.Color.FromArgb(43, 51, 60);
            this.btnClearListBottom.Location = new System.Drawing.Point(1072, 6);
            this.btnClearListBottom.Name = "btnClearListBottom";
            this.btnClearListBottom.Size = new System.Drawing.Size(120, 34);
            this.btnClearListBottom.TabIndex = 3;
            this.btnClearListBottom.Text = "Clear Queue";
            this.btnClearListBottom.UseVisualStyleBackColor = false;
            // 
            // btnBrowsePath
            // 
            this.btnBrowsePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowsePath.BackColor = System.Drawing.Color.White;
            this.btnBrowsePath.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(210, 215, 221);
            this.btnBrowsePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowsePath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnBrowsePath.ForeColor = System.Drawing.Color.FromArgb(43, 51, 60);
            this.btnBrowsePath.Location = new System.Drawing.Point(972, 6);
            this.btnBrowsePath.Name = "btnBrowsePath";
            this.btnBrowsePath.Size = new System.Drawing.Size(90, 34);
            this.btnBrowsePath.TabIndex = 2;
            this.btnBrowsePath.Text = "Browse";
            this.btnBrowsePath.UseVisualStyleBackColor = false;
            // 
            // panelPathBorder
            // 
            this.panelPathBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPathBorder.BackColor = System.Drawing.Color.FromArgb(210, 215, 221);
            this.panelPathBorder.Controls.Add(this.panelPathBackground);
            this.panelPathBorder.Location = new System.Drawing.Point(74, 6);
            this.panelPathBorder.Name = "panelPathBorder";
            this.panelPathBorder.Padding = new System.Windows.Forms.Padding(1);
            this.panelPathBorder.Size = new System.Drawing.Size(888, 34);
            this.panelPathBorder.TabIndex = 1;
            // 
            // panelPathBackground
            // 
            this.panelPathBackground.BackColor = System.Drawing.Color.White;
            this.panelPathBackground.Controls.Add(this.txtOutputPath);
            this.panelPathBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPathBackground.Location = new System.Drawing.Point(1, 1);
            this.panelPathBackground.Name = "panelPathBackground";
            this.panelPathBackground.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
            this.panelPathBackground.Size = new System.Drawing.Size(886, 32);
            this.panelPathBackground.TabIndex = 0;
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOutputPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutputPath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtOutputPath.Location = new System.Drawing.Point(10, 6);
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Size = new System.Drawing.Size(866, 20);
            this.txtOutputPath.TabIndex = 0;
            // 
            // lblPath
            // 
            this.lblPath.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblPath.ForeColor = System.Drawing.Color.FromArgb(43, 51, 60);
            this.lblPath.Location = new System.Drawing.Point(0, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(77, 46);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Output:";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(243, 246, 250);
            this.panelRight.Controls.Add(this._contentLayout);
            this.panelRight.Controls.Add(this.progressConvert);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(0, 72);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(1400, 632);
            this.panelRight.TabIndex = 1;
            // 
            // _contentLayout
            // 
            this._contentLayout.ColumnCount = 2;
            this._contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this._contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._contentLayout.Controls.Add(this._settingsHost, 0, 0);
            this._contentLayout.Controls.Add(this.tableLayoutRight, 1, 0);
            this._contentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentLayout.Location = new System.Drawing.Point(0, 4);
            this._contentLayout.Name = "_contentLayout";
            this._contentLayout.Padding = new System.Windows.Forms.Padding(12);
            this._contentLayout.RowCount = 1;
            this._contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._contentLayout.Size = new System.Drawing.Size(1400, 628);
            this._contentLayout.TabIndex = 1;
            // 
            // _settingsHost
            // 
            this._settingsHost.AutoScroll = true;
            this._settingsHost.BackColor = System.Drawing.Color.White;
            this._settingsHost.Controls.Add(this.settingsRootLayout);
            this._settingsHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this._settingsHost.Location = new System.Drawing.Point(16, 16);
            this._settingsHost.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this._settingsHost.Name = "_settingsHost";
            this._settingsHost.Size = new System.Drawing.Size(388, 569);
            this._settingsHost.TabIndex = 0;
            // 
            // settingsRootLayout
            // 
            this.settingsRootLayout.AutoSize = true;
            this.settingsRootLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.settingsRootLayout.ColumnCount = 1;
            this.settingsRootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.settingsRootLayout.Controls.Add(this.settingsTitle, 0, 0);
            this.settingsRootLayout.Controls.Add(this.settingsIntro, 0, 1);
            this.settingsRootLayout.Controls.Add(this.groupExtraction, 0, 2);
            this.settingsRootLayout.Controls.Add(this.groupPages, 0, 3);
            this.settingsRootLayout.Controls.Add(this.groupOutput, 0, 4);
            this.settingsRootLayout.Controls.Add(this.lblImageOnlyNote, 0, 5);
            this.settingsRootLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingsRootLayout.Location = new System.Drawing.Point(0, 0);
            this.settingsRootLayout.Name = "settingsRootLayout";
            this.settingsRootLayout.Padding = new System.Windows.Forms.Padding(18, 18, 18, 14);
            this.settingsRootLayout.RowCount = 6;
            this.settingsRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.settingsRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.settingsRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.settingsRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.settingsRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.settingsRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.settingsRootLayout.Size = new System.Drawing.Size(371, 746);
            this.settingsRootLayout.TabIndex = 0;
            // 
            // settingsTitle
            // 
            this.settingsTitle.AutoSize = true;
            this.settingsTitle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.settingsTitle.ForeColor = System.Drawing.Color.FromArgb(27, 35, 44);
            this.settingsTitle.Location = new System.Drawing.Point(20, 22);
            this.settingsTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.settingsTitle.Name = "settingsTitle";
            this.settingsTitle.Size = new System.Drawing.Size(156, 20);
            this.settingsTitle.TabIndex = 0;
            this.settingsTitle.Text = "Selected File Settings";
            // 
            // settingsIntro
            // 
            this.settingsIntro.AutoSize = true;
            this.settingsIntro.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.settingsIntro.ForeColor = System.Drawing.Color.FromArgb(101, 112, 123);
            this.settingsIntro.Location = new System.Drawing.Point(20, 48);
            this.settingsIntro.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.settingsIntro.MaximumSize = new System.Drawing.Size(320, 0);
            this.settingsIntro.Name = "settingsIntro";
            this.settingsIntro.Size = new System.Drawing.Size(319, 40);
            this.settingsIntro.TabIndex = 1;
            this.settingsIntro.Text = "These options apply to the selected PDF in the queue. Output folder stays global.";
            // 
            // groupExtraction
            // 
            this.groupExtraction.AutoSize = true;
            this.groupExtraction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupExtraction.Controls.Add(this.extractionLayout);
            this.groupExtraction.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupExtraction.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupExtraction.ForeColor = System.Drawing.Color.FromArgb(74, 82, 90);
            this.groupExtraction.Location = new System.Drawing.Point(20, 106);
            this.groupExtraction.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.groupExtraction.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupExtraction.Name = "groupExtraction";
            this.groupExtraction.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.groupExtraction.Size = new System.Drawing.Size(331, 200);
            this.groupExtraction.TabIndex = 2;
            this.groupExtraction.TabStop = false;
            this.groupExtraction.Text = "Extraction";
            // 
            // extractionLayout
            // 
            this.extractionLayout.AutoSize = true;
            this.extractionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.extractionLayout.ColumnCount = 2;
            this.extractionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.extractionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.extractionLayout.Controls.Add(this.lblOutputMode, 0, 0);
            this.extractionLayout.Controls.Add(this.lblEncoding, 1, 0);
            this.extractionLayout.Controls.Add(this._cmbOutputMode, 0, 1);
            this.extractionLayout.Controls.Add(this._cmbEncoding, 1, 1);
            this.extractionLayout.Controls.Add(this.lblPageBreaks, 0, 2);
            this.extractionLayout.Controls.Add(this._cmbPageBreakMode, 0, 3);
            this.extractionLayout.Controls.Add(this.lblExtractionNote, 0, 4);
            this.extractionLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.extractionLayout.Location = new System.Drawing.Point(14, 32);
            this.extractionLayout.Margin = new System.Windows.Forms.Padding(0);
            this.extractionLayout.Name = "extractionLayout";
            this.extractionLayout.RowCount = 5;
            this.extractionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extractionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extractionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extractionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extractionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.extractionLayout.Size = new System.Drawing.Size(303, 154);
            this.extractionLayout.TabIndex = 0;
            // 
            // lblOutputMode
            // 
            this.lblOutputMode.AutoSize = true;
            this.lblOutputMode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblOutputMode.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            this.lblOutputMode.Location = new System.Drawing.Point(0, 0);
            this.lblOutputMode.Margin = new System.Windows.Forms.Padding(0, 0, 8, 6);
            this.lblOutputMode.Name = "lblOutputMode";
            this.lblOutputMode.Size = new System.Drawing.Size(98, 20);
            this.lblOutputMode.TabIndex = 0;
            this.lblOutputMode.Text = "Output Mode";
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblEncoding.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            this.lblEncoding.Location = new System.Drawing.Point(151, 0);
            this.lblEncoding.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(71, 20);
            this.lblEncoding.TabIndex = 2;
            this.lblEncoding.Text = "Encoding";
            // 
            // _cmbOutputMode
            // 
            this._cmbOutputMode.Dock = System.Windows.Forms.DockStyle.Top;
            this._cmbOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbOutputMode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._cmbOutputMode.FormattingEnabled = true;
            this._cmbOutputMode.Location = new System.Drawing.Point(0, 26);
            this._cmbOutputMode.Margin = new System.Windows.Forms.Padding(0, 0, 8, 12);
            this._cmbOutputMode.Name = "_cmbOutputMode";
            this._cmbOutputMode.Size = new System.Drawing.Size(143, 28);
            this._cmbOutputMode.TabIndex = 1;
            // 
            // _cmbEncoding
            // 
            this._cmbEncoding.Dock = System.Windows.Forms.DockStyle.Top;
            this._cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbEncoding.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._cmbEncoding.FormattingEnabled = true;
            this._cmbEncoding.Location = new System.Drawing.Point(151, 26);
            this._cmbEncoding.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this._cmbEncoding.Name = "_cmbEncoding";
            this._cmbEncoding.Size = new System.Drawing.Size(152, 28);
            this._cmbEncoding.TabIndex = 3;
            // 
            // lblPageBreaks
            // 
            this.lblPageBreaks.AutoSize = true;
            this.extractionLayout.SetColumnSpan(this.lblPageBreaks, 2);
            this.lblPageBreaks.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblPageBreaks.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            this.lblPageBreaks.Location = new System.Drawing.Point(0, 66);
            this.lblPageBreaks.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblPageBreaks.Name = "lblPageBreaks";
            this.lblPageBreaks.Size = new System.Drawing.Size(88, 20);
            this.lblPageBreaks.TabIndex = 4;
            this.lblPageBreaks.Text = "Page Breaks";
            // 
            // _cmbPageBreakMode
            // 
            this.extractionLayout.SetColumnSpan(this._cmbPageBreakMode, 2);
            this._cmbPageBreakMode.Dock = System.Windows.Forms.DockStyle.Top;
            this._cmbPageBreakMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbPageBreakMode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._cmbPageBreakMode.FormattingEnabled = true;
            this._cmbPageBreakMode.Location = new System.Drawing.Point(0, 92);
            this._cmbPageBreakMode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._cmbPageBreakMode.Name = "_cmbPageBreakMode";
            this._cmbPageBreakMode.Size = new System.Drawing.Size(303, 28);
            this._cmbPageBreakMode.TabIndex = 5;
            // 
            // lblExtractionNote
            // 
            this.lblExtractionNote.AutoSize = true;
            this.extractionLayout.SetColumnSpan(this.lblExtractionNote, 2);
            this.lblExtractionNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblExtractionNote.ForeColor = System.Drawing.Color.FromArgb(101, 109, 119);
            this.lblExtractionNote.Location = new System.Drawing.Point(0, 134);
            this.lblExtractionNote.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblExtractionNote.Name = "lblExtractionNote";
            this.lblExtractionNote.Size = new System.Drawing.Size(197, 20);
            this.lblExtractionNote.TabIndex = 6;
            this.lblExtractionNote.Text = "Use Layout Text for columns.";
            // 
            // groupPages
            // 
            this.groupPages.AutoSize = true;
            this.groupPages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPages.Controls.Add(this.pagesLayout);
            this.groupPages.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPages.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupPages.ForeColor = System.Drawing.Color.FromArgb(74, 82, 90);
            this.groupPages.Location = new System.Drawing.Point(20, 320);
            this.groupPages.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.groupPages.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupPages.Name = "groupPages";
            this.groupPages.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.groupPages.Size = new System.Drawing.Size(331, 158);
            this.groupPages.TabIndex = 3;
            this.groupPages.TabStop = false;
            this.groupPages.Text = "Pages";
            // 
            // pagesLayout
            // 
            this.pagesLayout.AutoSize = true;
            this.pagesLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pagesLayout.ColumnCount = 1;
            this.pagesLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pagesLayout.Controls.Add(this.lblPageRange, 0, 0);
            this.pagesLayout.Controls.Add(this._txtPageRange, 0, 1);
            this.pagesLayout.Controls.Add(this.lblPageRangeNote, 0, 2);
            this.pagesLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.pagesLayout.Location = new System.Drawing.Point(14, 32);
            this.pagesLayout.Margin = new System.Windows.Forms.Padding(0);
            this.pagesLayout.Name = "pagesLayout";
            this.pagesLayout.RowCount = 3;
            this.pagesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pagesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pagesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pagesLayout.Size = new System.Drawing.Size(303, 103);
            this.pagesLayout.TabIndex = 0;
            // 
            // lblPageRange
            // 
            this.lblPageRange.AutoSize = true;
            this.lblPageRange.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblPageRange.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            this.lblPageRange.Location = new System.Drawing.Point(0, 0);
            this.lblPageRange.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblPageRange.Name = "lblPageRange";
            this.lblPageRange.Size = new System.Drawing.Size(121, 20);
            this.lblPageRange.TabIndex = 0;
            this.lblPageRange.Text = "Pages / All Pages";
            // 
            // _txtPageRange
            // 
            this._txtPageRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtPageRange.Dock = System.Windows.Forms.DockStyle.Top;
            this._txtPageRange.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._txtPageRange.Location = new System.Drawing.Point(0, 26);
            this._txtPageRange.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._txtPageRange.Name = "_txtPageRange";
            this._txtPageRange.Size = new System.Drawing.Size(303, 27);
            this._txtPageRange.TabIndex = 1;
            // 
            // lblPageRangeNote
            // 
            this.lblPageRangeNote.AutoSize = true;
            this.lblPageRangeNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblPageRangeNote.ForeColor = System.Drawing.Color.FromArgb(101, 109, 119);
            this.lblPageRangeNote.Location = new System.Drawing.Point(0, 63);
            this.lblPageRangeNote.Margin = new System.Windows.Forms.Padding(0);
            this.lblPageRangeNote.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblPageRangeNote.Name = "lblPageRangeNote";
            this.lblPageRangeNote.Size = new System.Drawing.Size(289, 40);
            this.lblPageRangeNote.TabIndex = 2;
            this.lblPageRangeNote.Text = "Leave blank for all pages. Example: 1-5, 8, 10-12.";
            // 
            // groupOutput
            // 
            this.groupOutput.AutoSize = true;
            this.groupOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupOutput.Controls.Add(this.outputLayout);
            this.groupOutput.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOutput.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupOutput.ForeColor = System.Drawing.Color.FromArgb(74, 82, 90);
            this.groupOutput.Location = new System.Drawing.Point(20, 492);
            this.groupOutput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.groupOutput.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.groupOutput.Size = new System.Drawing.Size(331, 176);
            this.groupOutput.TabIndex = 4;
            this.groupOutput.TabStop = false;
            this.groupOutput.Text = "Output";
            // 
            // outputLayout
            // 
            this.outputLayout.AutoSize = true;
            this.outputLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outputLayout.ColumnCount = 2;
            this.outputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.outputLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.outputLayout.Controls.Add(this.lblSuffix, 0, 0);
            this.outputLayout.Controls.Add(this.lblDuplicateMode, 1, 0);
            this.outputLayout.Controls.Add(this._txtSuffix, 0, 1);
            this.outputLayout.Controls.Add(this._cmbDuplicateMode, 1, 1);
            this.outputLayout.Controls.Add(this._chkRemoveHeaders, 0, 2);
            this.outputLayout.Controls.Add(this.chkPageWiseText, 0, 3);
            this.outputLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.outputLayout.Location = new System.Drawing.Point(14, 32);
            this.outputLayout.Margin = new System.Windows.Forms.Padding(0);
            this.outputLayout.Name = "outputLayout";
            this.outputLayout.RowCount = 4;
            this.outputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outputLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outputLayout.Size = new System.Drawing.Size(303, 127);
            this.outputLayout.TabIndex = 0;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblSuffix.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            this.lblSuffix.Location = new System.Drawing.Point(0, 0);
            this.lblSuffix.Margin = new System.Windows.Forms.Padding(0, 0, 8, 6);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(46, 20);
            this.lblSuffix.TabIndex = 0;
            this.lblSuffix.Text = "Suffix";
            // 
            // lblDuplicateMode
            // 
            this.lblDuplicateMode.AutoSize = true;
            this.lblDuplicateMode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblDuplicateMode.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            this.lblDuplicateMode.Location = new System.Drawing.Point(104, 0);
            this.lblDuplicateMode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblDuplicateMode.Name = "lblDuplicateMode";
            this.lblDuplicateMode.Size = new System.Drawing.Size(79, 20);
            this.lblDuplicateMode.TabIndex = 2;
            this.lblDuplicateMode.Text = "Duplicates";
            // 
            // _txtSuffix
            // 
            this._txtSuffix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtSuffix.Dock = System.Windows.Forms.DockStyle.Top;
            this._txtSuffix.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._txtSuffix.Location = new System.Drawing.Point(0, 26);
            this._txtSuffix.Margin = new System.Windows.Forms.Padding(0, 0, 8, 12);
            this._txtSuffix.Name = "_txtSuffix";
            this._txtSuffix.Size = new System.Drawing.Size(96, 27);
            this._txtSuffix.TabIndex = 1;
            this._txtSuffix.Text = "_text";
            // 
            // _cmbDuplicateMode
            // 
            this._cmbDuplicateMode.Dock = System.Windows.Forms.DockStyle.Top;
            this._cmbDuplicateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbDuplicateMode.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._cmbDuplicateMode.FormattingEnabled = true;
            this._cmbDuplicateMode.Location = new System.Drawing.Point(104, 26);
            this._cmbDuplicateMode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this._cmbDuplicateMode.Name = "_cmbDuplicateMode";
            this._cmbDuplicateMode.Size = new System.Drawing.Size(199, 28);
            this._cmbDuplicateMode.TabIndex = 3;
            // 
            // _chkRemoveHeaders
            // 
            this._chkRemoveHeaders.AutoSize = true;
            this.outputLayout.SetColumnSpan(this._chkRemoveHeaders, 2);
            this._chkRemoveHeaders.Font = new System.Drawing.Font("Segoe UI", 11F);
            this._chkRemoveHeaders.Location = new System.Drawing.Point(0, 71);
            this._chkRemoveHeaders.Margin = new System.Windows.Forms.Padding(0, 5, 0, 8);
            this._chkRemoveHeaders.Name = "_chkRemoveHeaders";
            this._chkRemoveHeaders.Size = new System.Drawing.Size(255, 24);
            this._chkRemoveHeaders.TabIndex = 4;
            this._chkRemoveHeaders.Text = "Remove repeated headers/footers";
            this._chkRemoveHeaders.UseVisualStyleBackColor = true;
            // 
            // chkPageWiseText
            // 
            this.chkPageWiseText.AutoSize = true;
            this.outputLayout.SetColumnSpan(this.chkPageWiseText, 2);
            this.chkPageWiseText.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkPageWiseText.Location = new System.Drawing.Point(0, 103);
            this.chkPageWiseText.Margin = new System.Windows.Forms.Padding(0);
            this.chkPageWiseText.Name = "chkPageWiseText";
            this.chkPageWiseText.Size = new System.Drawing.Size(206, 24);
            this.chkPageWiseText.TabIndex = 5;
            this.chkPageWiseText.Text = "Save one TXT file per page";
            this.chkPageWiseText.UseVisualStyleBackColor = true;
            // 
            // lblImageOnlyNote
            // 
            this.lblImageOnlyNote.AutoSize = true;
            this.lblImageOnlyNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblImageOnlyNote.ForeColor = System.Drawing.Color.FromArgb(114, 90, 61);
            this.lblImageOnlyNote.Location = new System.Drawing.Point(20, 686);
            this.lblImageOnlyNote.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblImageOnlyNote.MaximumSize = new System.Drawing.Size(310, 0);
            this.lblImageOnlyNote.Name = "lblImageOnlyNote";
            this.lblImageOnlyNote.Size = new System.Drawing.Size(282, 40);
            this.lblImageOnlyNote.TabIndex = 5;
            this.lblImageOnlyNote.Text = "Image-only PDFs are skipped. OCR is not included.";
            // 
            // tableLayoutRight
            // 
            this.tableLayoutRight.ColumnCount = 1;
            this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRight.Controls.Add(this.panelDropZone, 0, 0);
            this.tableLayoutRight.Controls.Add(this.queueCard, 0, 1);
            this.tableLayoutRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRight.Location = new System.Drawing.Point(416, 16);
            this.tableLayoutRight.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutRight.Name = "tableLayoutRight";
            this.tableLayoutRight.RowCount = 2;
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRight.Size = new System.Drawing.Size(968, 569);
            this.tableLayoutRight.TabIndex = 1;
            // 
            // panelDropZone
            // 
            this.panelDropZone.AllowDrop = true;
            this.panelDropZone.BackColor = System.Drawing.Color.White;
            this.panelDropZone.Controls.Add(this.dropRootLayout);
            this.panelDropZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDropZone.Location = new System.Drawing.Point(0, 0);
            this.panelDropZone.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.panelDropZone.Name = "panelDropZone";
            this.panelDropZone.Size = new System.Drawing.Size(968, 180);
            this.panelDropZone.TabIndex = 0;
            // 
            // dropRootLayout
            // 
            this.dropRootLayout.ColumnCount = 3;
            this.dropRootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dropRootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dropRootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dropRootLayout.Controls.Add(this.dropCenterLayout, 1, 1);
            this.dropRootLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dropRootLayout.Location = new System.Drawing.Point(0, 0);
            this.dropRootLayout.Margin = new System.Windows.Forms.Padding(0);
            this.dropRootLayout.Name = "dropRootLayout";
            this.dropRootLayout.RowCount = 3;
            this.dropRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dropRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dropRootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dropRootLayout.Size = new System.Drawing.Size(968, 180);
            this.dropRootLayout.TabIndex = 0;
            // 
            // dropCenterLayout
            // 
            this.dropCenterLayout.AutoSize = true;
            this.dropCenterLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dropCenterLayout.ColumnCount = 1;
            this.dropCenterLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dropCenterLayout.Controls.Add(this.lblDropIcon, 0, 0);
            this.dropCenterLayout.Controls.Add(this.lblDropHint, 0, 1);
            this.dropCenterLayout.Controls.Add(this.btnAddFilesBig, 0, 2);
            this.dropCenterLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dropCenterLayout.Location = new System.Drawing.Point(294, 21);
            this.dropCenterLayout.Margin = new System.Windows.Forms.Padding(0);
            this.dropCenterLayout.Name = "dropCenterLayout";
            this.dropCenterLayout.RowCount = 3;
            this.dropCenterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dropCenterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dropCenterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dropCenterLayout.Size = new System.Drawing.Size(380, 138);
            this.dropCenterLayout.TabIndex = 0;
            // 
            // lblDropIcon
            // 
            this.lblDropIcon.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDropIcon.Font = new System.Drawing.Font("Segoe UI", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblDropIcon.ForeColor = System.Drawing.Color.FromArgb(194, 201, 209);
            this.lblDropIcon.Location = new System.Drawing.Point(0, 0);
            this.lblDropIcon.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.lblDropIcon.Name = "lblDropIcon";
            this.lblDropIcon.Size = new System.Drawing.Size(380, 46);
            this.lblDropIcon.TabIndex = 0;
            this.lblDropIcon.Text = "PDF";
            this.lblDropIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDropHint
            // 
            this.lblDropHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDropHint.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblDropHint.ForeColor = System.Drawing.Color.FromArgb(110, 118, 128);
            this.lblDropHint.Location = new System.Drawing.Point(0, 50);
            this.lblDropHint.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.lblDropHint.Name = "lblDropHint";
            this.lblDropHint.Size = new System.Drawing.Size(380, 42);
            this.lblDropHint.TabIndex = 1;
            this.lblDropHint.Text = "Drop PDF files here to extract embedded text in batch.";
            this.lblDropHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAddFilesBig
            // 
            this.btnAddFilesBig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAddFilesBig.BackColor = System.Drawing.Color.White;
            this.btnAddFilesBig.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(210, 215, 221);
            this.btnAddFilesBig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFilesBig.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnAddFilesBig.ForeColor = System.Drawing.Color.FromArgb(43, 51, 60);
            this.btnAddFilesBig.Location = new System.Drawing.Point(120, 102);
            this.btnAddFilesBig.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddFilesBig.Name = "btnAddFilesBig";
            this.btnAddFilesBig.Size = new System.Drawing.Size(140, 34);
            this.btnAddFilesBig.TabIndex = 2;
            this.btnAddFilesBig.Text = "Browse PDFs";
            this.btnAddFilesBig.UseVisualStyleBackColor = false;
            // 
            // queueCard
            // 
            this.queueCard.BackColor = System.Drawing.Color.White;
            this.queueCard.Controls.Add(this.dataGridFiles);
            this.queueCard.Controls.Add(this.queueTopPanel);
            this.queueCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queueCard.Location = new System.Drawing.Point(0, 190);
            this.queueCard.Margin = new System.Windows.Forms.Padding(0);
            this.queueCard.Name = "queueCard";
            this.queueCard.Padding = new System.Windows.Forms.Padding(12, 10, 12, 12);
            this.queueCard.Size = new System.Drawing.Size(968, 379);
            this.queueCard.TabIndex = 1;
            // 
            // dataGridFiles
            // 
            this.dataGridFiles.AllowUserToAddRows = false;
            this.dataGridFiles.AllowUserToDeleteRows = false;
            this.dataGridFiles.AllowUserToResizeRows = false;
            this.dataGridFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(249, 250, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(249, 250, 252);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(86, 94, 104);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridFiles.ColumnHeadersHeight = 38;
            this.dataGridFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFileName,
            this.colPages,
            this.colStatus,
            this.colSize,
            this.colPath,
            this.colDelete});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(47, 54, 60);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(242, 246, 250);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(47, 54, 60);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridFiles.EnableHeadersVisualStyles = false;
            this.dataGridFiles.GridColor = System.Drawing.Color.FromArgb(236, 239, 243);
            this.dataGridFiles.Location = new System.Drawing.Point(14, 50);
            this.dataGridFiles.MultiSelect = false;
            this.dataGridFiles.Name = "dataGridFiles";
            this.dataGridFiles.ReadOnly = true;
            this.dataGridFiles.RowHeadersVisible = false;
            this.dataGridFiles.RowTemplate.Height = 38;
            this.dataGridFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridFiles.Size = new System.Drawing.Size(940, 315);
            this.dataGridFiles.TabIndex = 1;
            // 
            // queueTopPanel
            // 
            this.queueTopPanel.Controls.Add(this.queueNote);
            this.queueTopPanel.Controls.Add(this.queueTitle);
            this.queueTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.queueTopPanel.Location = new System.Drawing.Point(14, 12);
            this.queueTopPanel.Name = "queueTopPanel";
            this.queueTopPanel.Size = new System.Drawing.Size(940, 38);
            this.queueTopPanel.TabIndex = 0;
            // 
            // queueNote
            // 
            this.queueNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queueNote.AutoSize = true;
            this.queueNote.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.queueNote.ForeColor = System.Drawing.Color.FromArgb(110, 118, 128);
            this.queueNote.Location = new System.Drawing.Point(661, 8);
            this.queueNote.Name = "queueNote";
            this.queueNote.Size = new System.Drawing.Size(276, 20);
            this.queueNote.TabIndex = 1;
            this.queueNote.Text = "Output keeps each PDF in reading order.";
            // 
            // queueTitle
            // 
            this.queueTitle.AutoSize = true;
            this.queueTitle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.queueTitle.ForeColor = System.Drawing.Color.FromArgb(27, 35, 44);
            this.queueTitle.Location = new System.Drawing.Point(0, 8);
            this.queueTitle.Name = "queueTitle";
            this.queueTitle.Size = new System.Drawing.Size(54, 20);
            this.queueTitle.TabIndex = 0;
            this.queueTitle.Text = "Queue";
            // 
            // progressConvert
            // 
            this.progressConvert.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressConvert.Location = new System.Drawing.Point(0, 0);
            this.progressConvert.Name = "progressConvert";
            this.progressConvert.Size = new System.Drawing.Size(1400, 4);
            this.progressConvert.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressConvert.TabIndex = 0;
            // 
            // colIndex
            // 
            this.colIndex.FillWeight = 4F;
            this.colIndex.HeaderText = "#";
            this.colIndex.MinimumWidth = 28;
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            // 
            // colFileName
            // 
            this.colFileName.FillWeight = 21F;
            this.colFileName.HeaderText = "PDF File";
            this.colFileName.MinimumWidth = 130;
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            // 
            // colPages
            // 
            this.colPages.FillWeight = 6F;
            this.colPages.HeaderText = "Pages";
            this.colPages.MinimumWidth = 50;
            this.colPages.Name = "colPages";
            this.colPages.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.FillWeight = 12F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.MinimumWidth = 90;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colSize
            // 
            this.colSize.FillWeight = 7F;
            this.colSize.HeaderText = "Size";
            this.colSize.MinimumWidth = 60;
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            // 
            // colPath
            // 
            this.colPath.FillWeight = 30F;
            this.colPath.HeaderText = "Path";
            this.colPath.MinimumWidth = 140;
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            // 
            // colDelete
            // 
            this.colDelete.ActiveLinkColor = System.Drawing.Color.FromArgb(183, 50, 50);
            this.colDelete.FillWeight = 8F;
            this.colDelete.HeaderText = "Remove";
            this.colDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.colDelete.LinkColor = System.Drawing.Color.FromArgb(191, 63, 63);
            this.colDelete.MinimumWidth = 64;
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDelete.Text = "Remove";
            this.colDelete.TrackVisitedState = false;
            this.colDelete.UseColumnTextForLinkValue = true;
            this.colDelete.VisitedLinkColor = System.Drawing.Color.FromArgb(191, 63, 63);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1400, 800);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelTopNav);
            this.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 720);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TalbeBex PDF to Text Converter Tool";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelTopNav.ResumeLayout(false);
            this.tabControlNav.ResumeLayout(false);
            this.tabFile.ResumeLayout(false);
            this.tabBuy.ResumeLayout(false);
            this.tabHelp.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottomInner.ResumeLayout(false);
            this.panelPathBorder.ResumeLayout(false);
            this.panelPathBackground.ResumeLayout(false);
            this.panelPathBackground.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this._contentLayout.ResumeLayout(false);
            this._settingsHost.ResumeLayout(false);
            this._settingsHost.PerformLayout();
            this.settingsRootLayout.ResumeLayout(false);
            this.settingsRootLayout.PerformLayout();
            this.groupExtraction.ResumeLayout(false);
            this.groupExtraction.PerformLayout();
            this.extractionLayout.ResumeLayout(false);
            this.extractionLayout.PerformLayout();
            this.groupPages.ResumeLayout(false);
            this.groupPages.PerformLayout();
            this.pagesLayout.ResumeLayout(false);
            this.pagesLayout.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.outputLayout.ResumeLayout(false);
            this.outputLayout.PerformLayout();
            this.tableLayoutRight.ResumeLayout(false);
            this.panelDropZone.ResumeLayout(false);
            this.dropRootLayout.ResumeLayout(false);
            this.dropRootLayout.PerformLayout();
            this.dropCenterLayout.ResumeLayout(false);
            this.queueCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFiles)).EndInit();
            this.queueTopPanel.ResumeLayout(false);
            this.queueTopPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

namespace DropClientManager
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeConfigs = new System.Windows.Forms.TreeView();
            this.pctBrand = new System.Windows.Forms.PictureBox();
            this.pnlStack = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lstMessages = new System.Windows.Forms.ListView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pctPreview = new System.Windows.Forms.PictureBox();
            this.expanelNotify = new Raldator.ClientLibUtils.ExpanderPanel();
            this.lblNotifyEvery = new System.Windows.Forms.Label();
            this.lblNotifyMinutes = new System.Windows.Forms.Label();
            this.lblNotifyFail = new System.Windows.Forms.Label();
            this.lblNotifyEmail = new System.Windows.Forms.Label();
            this.chkNotifyFail = new System.Windows.Forms.CheckBox();
            this.txtNotifyFailTime = new System.Windows.Forms.TextBox();
            this.txtNotifyEmailTo = new System.Windows.Forms.TextBox();
            this.expanelSplit = new Raldator.ClientLibUtils.ExpanderPanel();
            this.btnSplitKeywordDraw = new System.Windows.Forms.Button();
            this.chkEnbSplit = new System.Windows.Forms.CheckBox();
            this.lblEnbSplit = new System.Windows.Forms.Label();
            this.lblSplitFolder = new System.Windows.Forms.Label();
            this.txtSplitFolder = new System.Windows.Forms.TextBox();
            this.rdoSplitKeyword = new System.Windows.Forms.RadioButton();
            this.txtSplitCoords = new System.Windows.Forms.TextBox();
            this.lblSides = new System.Windows.Forms.Label();
            this.txtSplitPageCount = new System.Windows.Forms.TextBox();
            this.rdoSplitPage = new System.Windows.Forms.RadioButton();
            this.txtSplitKeyword = new System.Windows.Forms.TextBox();
            this.lblFoundAt = new System.Windows.Forms.Label();
            this.expanelFolders = new Raldator.ClientLibUtils.ExpanderPanel();
            this.lblDone = new System.Windows.Forms.Label();
            this.txtDoneFolder = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblInbox = new System.Windows.Forms.Label();
            this.txtInboxFolder = new System.Windows.Forms.TextBox();
            this.lblFailed = new System.Windows.Forms.Label();
            this.txtFailedFolder = new System.Windows.Forms.TextBox();
            this.chkRecurse = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.lblLog = new System.Windows.Forms.Label();
            this.txtLogFolder = new System.Windows.Forms.TextBox();
            this.lblPosted = new System.Windows.Forms.Label();
            this.lblRecurse = new System.Windows.Forms.Label();
            this.txtPostedFolder = new System.Windows.Forms.TextBox();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.expanelXmlProcess = new Raldator.ClientLibUtils.ExpanderPanel();
            this.lblEnbXml = new System.Windows.Forms.Label();
            this.lblXmlTimes = new System.Windows.Forms.Label();
            this.lblXmlOutFolder = new System.Windows.Forms.Label();
            this.lblXmlFile = new System.Windows.Forms.Label();
            this.lblXmlFolder = new System.Windows.Forms.Label();
            this.chkEnbXml = new System.Windows.Forms.CheckBox();
            this.txtXmlTimes = new System.Windows.Forms.TextBox();
            this.txtXmlOutFolder = new System.Windows.Forms.TextBox();
            this.txtXmlFile = new System.Windows.Forms.TextBox();
            this.txtXmlFolder = new System.Windows.Forms.TextBox();
            this.expanelMerge = new Raldator.ClientLibUtils.ExpanderPanel();
            this.lblWithLetter = new System.Windows.Forms.Label();
            this.chkMatchingLetter = new System.Windows.Forms.CheckBox();
            this.lblEnbMerge = new System.Windows.Forms.Label();
            this.lblMergeFolder = new System.Windows.Forms.Label();
            this.chkEnbMerge = new System.Windows.Forms.CheckBox();
            this.txtMergeFolder = new System.Windows.Forms.TextBox();
            this.expanelPostOpts = new Raldator.ClientLibUtils.ExpanderPanel();
            this.chkSimplex = new System.Windows.Forms.CheckBox();
            this.chkColour = new System.Windows.Forms.CheckBox();
            this.chkFirst = new System.Windows.Forms.CheckBox();
            this.expanelTemplate = new Raldator.ClientLibUtils.ExpanderPanel();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            this.txtTemplateDetails = new System.Windows.Forms.Label();
            this.expanelUser = new Raldator.ClientLibUtils.ExpanderPanel();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBrand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPreview)).BeginInit();
            this.expanelNotify.SuspendLayout();
            this.expanelSplit.SuspendLayout();
            this.expanelFolders.SuspendLayout();
            this.expanelXmlProcess.SuspendLayout();
            this.expanelMerge.SuspendLayout();
            this.expanelPostOpts.SuspendLayout();
            this.expanelTemplate.SuspendLayout();
            this.expanelUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.treeConfigs);
            this.panel1.Location = new System.Drawing.Point(7, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(509, 518);
            this.panel1.TabIndex = 15;
            // 
            // treeConfigs
            // 
            this.treeConfigs.BackColor = System.Drawing.Color.White;
            this.treeConfigs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeConfigs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeConfigs.Location = new System.Drawing.Point(17, 14);
            this.treeConfigs.Name = "treeConfigs";
            this.treeConfigs.Size = new System.Drawing.Size(470, 486);
            this.treeConfigs.TabIndex = 0;
            this.treeConfigs.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeConfigs_BeforeSelect);
            this.treeConfigs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeConfigs_AfterSelect);
            this.treeConfigs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeConfigs_MouseDown);
            this.treeConfigs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeConfigs_MouseUp);
            // 
            // pctBrand
            // 
            this.pctBrand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctBrand.BackColor = System.Drawing.Color.Transparent;
            this.pctBrand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pctBrand.Image = ((System.Drawing.Image)(resources.GetObject("pctBrand.Image")));
            this.pctBrand.Location = new System.Drawing.Point(568, 13);
            this.pctBrand.Name = "pctBrand";
            this.pctBrand.Size = new System.Drawing.Size(312, 78);
            this.pctBrand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctBrand.TabIndex = 27;
            this.pctBrand.TabStop = false;
            // 
            // pnlStack
            // 
            this.pnlStack.AutoScroll = true;
            this.pnlStack.BackColor = System.Drawing.Color.White;
            this.pnlStack.Location = new System.Drawing.Point(888, 153);
            this.pnlStack.Margin = new System.Windows.Forms.Padding(1);
            this.pnlStack.Name = "pnlStack";
            this.pnlStack.Size = new System.Drawing.Size(12, 370);
            this.pnlStack.TabIndex = 55;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(645, 112);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 24);
            this.btnSave.TabIndex = 60;
            this.btnSave.Text = "Save Configuration";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lstMessages
            // 
            this.lstMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstMessages.Location = new System.Drawing.Point(8, 544);
            this.lstMessages.Name = "lstMessages";
            this.lstMessages.Size = new System.Drawing.Size(887, 190);
            this.lstMessages.TabIndex = 0;
            this.lstMessages.UseCompatibleStateImageBehavior = false;
            this.lstMessages.View = System.Windows.Forms.View.Details;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pctPreview
            // 
            this.pctPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctPreview.Location = new System.Drawing.Point(10, 10);
            this.pctPreview.Name = "pctPreview";
            this.pctPreview.Size = new System.Drawing.Size(242, 216);
            this.pctPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctPreview.TabIndex = 14;
            this.pctPreview.TabStop = false;
            this.pctPreview.Visible = false;
            this.pctPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pctPreview_MouseDown);
            this.pctPreview.MouseEnter += new System.EventHandler(this.pctPreview_MouseEnter);
            this.pctPreview.MouseLeave += new System.EventHandler(this.pctPreview_MouseLeave);
            this.pctPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctPreview_MouseMove);
            this.pctPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctPreview_MouseUp);
            // 
            // expanelNotify
            // 
            this.expanelNotify.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelNotify.Controls.Add(this.lblNotifyEvery);
            this.expanelNotify.Controls.Add(this.lblNotifyMinutes);
            this.expanelNotify.Controls.Add(this.lblNotifyFail);
            this.expanelNotify.Controls.Add(this.lblNotifyEmail);
            this.expanelNotify.Controls.Add(this.chkNotifyFail);
            this.expanelNotify.Controls.Add(this.txtNotifyFailTime);
            this.expanelNotify.Controls.Add(this.txtNotifyEmailTo);
            this.expanelNotify.HelperText = "";
            this.expanelNotify.Location = new System.Drawing.Point(518, 380);
            this.expanelNotify.Name = "expanelNotify";
            this.expanelNotify.Size = new System.Drawing.Size(312, 170);
            this.expanelNotify.TabIndex = 64;
            this.expanelNotify.TabStop = true;
            // 
            // lblNotifyEvery
            // 
            this.lblNotifyEvery.AutoSize = true;
            this.lblNotifyEvery.Location = new System.Drawing.Point(150, 87);
            this.lblNotifyEvery.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblNotifyEvery.Name = "lblNotifyEvery";
            this.lblNotifyEvery.Size = new System.Drawing.Size(36, 13);
            this.lblNotifyEvery.TabIndex = 51;
            this.lblNotifyEvery.Text = "every:";
            // 
            // lblNotifyMinutes
            // 
            this.lblNotifyMinutes.AutoSize = true;
            this.lblNotifyMinutes.Location = new System.Drawing.Point(233, 87);
            this.lblNotifyMinutes.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblNotifyMinutes.Name = "lblNotifyMinutes";
            this.lblNotifyMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblNotifyMinutes.TabIndex = 51;
            this.lblNotifyMinutes.Text = "minutes";
            // 
            // lblNotifyFail
            // 
            this.lblNotifyFail.AutoSize = true;
            this.lblNotifyFail.Location = new System.Drawing.Point(12, 88);
            this.lblNotifyFail.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblNotifyFail.Name = "lblNotifyFail";
            this.lblNotifyFail.Size = new System.Drawing.Size(100, 13);
            this.lblNotifyFail.TabIndex = 51;
            this.lblNotifyFail.Text = "Notify Post Failures:";
            // 
            // lblNotifyEmail
            // 
            this.lblNotifyEmail.AutoSize = true;
            this.lblNotifyEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblNotifyEmail.Location = new System.Drawing.Point(12, 126);
            this.lblNotifyEmail.Name = "lblNotifyEmail";
            this.lblNotifyEmail.Size = new System.Drawing.Size(35, 13);
            this.lblNotifyEmail.TabIndex = 50;
            this.lblNotifyEmail.Text = "Email:";
            // 
            // chkNotifyFail
            // 
            this.chkNotifyFail.AutoSize = true;
            this.chkNotifyFail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkNotifyFail.Location = new System.Drawing.Point(111, 89);
            this.chkNotifyFail.Name = "chkNotifyFail";
            this.chkNotifyFail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkNotifyFail.Size = new System.Drawing.Size(12, 11);
            this.chkNotifyFail.TabIndex = 52;
            this.chkNotifyFail.UseVisualStyleBackColor = true;
            this.chkNotifyFail.CheckedChanged += new System.EventHandler(this.chkNotifyFail_CheckedChanged);
            // 
            // txtNotifyFailTime
            // 
            this.txtNotifyFailTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotifyFailTime.Location = new System.Drawing.Point(191, 85);
            this.txtNotifyFailTime.Name = "txtNotifyFailTime";
            this.txtNotifyFailTime.Size = new System.Drawing.Size(36, 20);
            this.txtNotifyFailTime.TabIndex = 49;
            this.txtNotifyFailTime.TextChanged += new System.EventHandler(this.txtNotifyFailTime_TextChanged);
            this.txtNotifyFailTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNotifyFailTime_KeyPress);
            // 
            // txtNotifyEmailTo
            // 
            this.txtNotifyEmailTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotifyEmailTo.Location = new System.Drawing.Point(53, 123);
            this.txtNotifyEmailTo.Name = "txtNotifyEmailTo";
            this.txtNotifyEmailTo.Size = new System.Drawing.Size(244, 20);
            this.txtNotifyEmailTo.TabIndex = 49;
            // 
            // expanelSplit
            // 
            this.expanelSplit.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelSplit.Controls.Add(this.btnSplitKeywordDraw);
            this.expanelSplit.Controls.Add(this.chkEnbSplit);
            this.expanelSplit.Controls.Add(this.lblEnbSplit);
            this.expanelSplit.Controls.Add(this.lblSplitFolder);
            this.expanelSplit.Controls.Add(this.txtSplitFolder);
            this.expanelSplit.Controls.Add(this.rdoSplitKeyword);
            this.expanelSplit.Controls.Add(this.txtSplitCoords);
            this.expanelSplit.Controls.Add(this.lblSides);
            this.expanelSplit.Controls.Add(this.txtSplitPageCount);
            this.expanelSplit.Controls.Add(this.rdoSplitPage);
            this.expanelSplit.Controls.Add(this.txtSplitKeyword);
            this.expanelSplit.Controls.Add(this.lblFoundAt);
            this.expanelSplit.HelperText = "";
            this.expanelSplit.Location = new System.Drawing.Point(533, 273);
            this.expanelSplit.Name = "expanelSplit";
            this.expanelSplit.Size = new System.Drawing.Size(312, 260);
            this.expanelSplit.TabIndex = 58;
            this.expanelSplit.TabStop = true;
            // 
            // btnSplitKeywordDraw
            // 
            this.btnSplitKeywordDraw.Location = new System.Drawing.Point(240, 189);
            this.btnSplitKeywordDraw.Name = "btnSplitKeywordDraw";
            this.btnSplitKeywordDraw.Size = new System.Drawing.Size(54, 20);
            this.btnSplitKeywordDraw.TabIndex = 53;
            this.btnSplitKeywordDraw.Text = "Draw";
            this.btnSplitKeywordDraw.UseVisualStyleBackColor = true;
            this.btnSplitKeywordDraw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSplitKeywordDraw_MouseClick);
            // 
            // chkEnbSplit
            // 
            this.chkEnbSplit.AutoSize = true;
            this.chkEnbSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnbSplit.Location = new System.Drawing.Point(85, 96);
            this.chkEnbSplit.Name = "chkEnbSplit";
            this.chkEnbSplit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEnbSplit.Size = new System.Drawing.Size(12, 11);
            this.chkEnbSplit.TabIndex = 52;
            this.chkEnbSplit.UseVisualStyleBackColor = true;
            this.chkEnbSplit.CheckedChanged += new System.EventHandler(this.chkEnbSplit_CheckedChanged);
            // 
            // lblEnbSplit
            // 
            this.lblEnbSplit.AutoSize = true;
            this.lblEnbSplit.Location = new System.Drawing.Point(9, 96);
            this.lblEnbSplit.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblEnbSplit.Name = "lblEnbSplit";
            this.lblEnbSplit.Size = new System.Drawing.Size(66, 13);
            this.lblEnbSplit.TabIndex = 51;
            this.lblEnbSplit.Text = "Enable Split:";
            // 
            // lblSplitFolder
            // 
            this.lblSplitFolder.AutoSize = true;
            this.lblSplitFolder.Enabled = false;
            this.lblSplitFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSplitFolder.Location = new System.Drawing.Point(9, 124);
            this.lblSplitFolder.Name = "lblSplitFolder";
            this.lblSplitFolder.Size = new System.Drawing.Size(62, 13);
            this.lblSplitFolder.TabIndex = 50;
            this.lblSplitFolder.Text = "Split Folder:";
            // 
            // txtSplitFolder
            // 
            this.txtSplitFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSplitFolder.Location = new System.Drawing.Point(87, 124);
            this.txtSplitFolder.Name = "txtSplitFolder";
            this.txtSplitFolder.Size = new System.Drawing.Size(207, 20);
            this.txtSplitFolder.TabIndex = 49;
            // 
            // rdoSplitKeyword
            // 
            this.rdoSplitKeyword.AutoSize = true;
            this.rdoSplitKeyword.Enabled = false;
            this.rdoSplitKeyword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSplitKeyword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rdoSplitKeyword.Location = new System.Drawing.Point(12, 161);
            this.rdoSplitKeyword.Name = "rdoSplitKeyword";
            this.rdoSplitKeyword.Size = new System.Drawing.Size(101, 17);
            this.rdoSplitKeyword.TabIndex = 41;
            this.rdoSplitKeyword.TabStop = true;
            this.rdoSplitKeyword.Text = "Split by keyword";
            this.rdoSplitKeyword.UseVisualStyleBackColor = true;
            this.rdoSplitKeyword.CheckedChanged += new System.EventHandler(this.rdoSplitKeyword_CheckedChanged);
            // 
            // txtSplitCoords
            // 
            this.txtSplitCoords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSplitCoords.Enabled = false;
            this.txtSplitCoords.Location = new System.Drawing.Point(129, 189);
            this.txtSplitCoords.Name = "txtSplitCoords";
            this.txtSplitCoords.Size = new System.Drawing.Size(110, 20);
            this.txtSplitCoords.TabIndex = 46;
            // 
            // lblSides
            // 
            this.lblSides.AutoSize = true;
            this.lblSides.Enabled = false;
            this.lblSides.Location = new System.Drawing.Point(156, 227);
            this.lblSides.Name = "lblSides";
            this.lblSides.Size = new System.Drawing.Size(31, 13);
            this.lblSides.TabIndex = 44;
            this.lblSides.Text = "sides";
            // 
            // txtSplitPageCount
            // 
            this.txtSplitPageCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSplitPageCount.Enabled = false;
            this.txtSplitPageCount.Location = new System.Drawing.Point(129, 224);
            this.txtSplitPageCount.Name = "txtSplitPageCount";
            this.txtSplitPageCount.Size = new System.Drawing.Size(23, 20);
            this.txtSplitPageCount.TabIndex = 43;
            // 
            // rdoSplitPage
            // 
            this.rdoSplitPage.AutoSize = true;
            this.rdoSplitPage.Enabled = false;
            this.rdoSplitPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSplitPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rdoSplitPage.Location = new System.Drawing.Point(12, 224);
            this.rdoSplitPage.Name = "rdoSplitPage";
            this.rdoSplitPage.Size = new System.Drawing.Size(76, 17);
            this.rdoSplitPage.TabIndex = 42;
            this.rdoSplitPage.TabStop = true;
            this.rdoSplitPage.Text = "Split  every";
            this.rdoSplitPage.UseVisualStyleBackColor = true;
            this.rdoSplitPage.CheckedChanged += new System.EventHandler(this.rdoSplitPage_CheckedChanged);
            // 
            // txtSplitKeyword
            // 
            this.txtSplitKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSplitKeyword.Enabled = false;
            this.txtSplitKeyword.Location = new System.Drawing.Point(129, 161);
            this.txtSplitKeyword.Name = "txtSplitKeyword";
            this.txtSplitKeyword.Size = new System.Drawing.Size(165, 20);
            this.txtSplitKeyword.TabIndex = 45;
            // 
            // lblFoundAt
            // 
            this.lblFoundAt.AutoSize = true;
            this.lblFoundAt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFoundAt.Location = new System.Drawing.Point(42, 192);
            this.lblFoundAt.Name = "lblFoundAt";
            this.lblFoundAt.Size = new System.Drawing.Size(69, 13);
            this.lblFoundAt.TabIndex = 48;
            this.lblFoundAt.Text = "found in area";
            // 
            // expanelFolders
            // 
            this.expanelFolders.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelFolders.Controls.Add(this.lblDone);
            this.expanelFolders.Controls.Add(this.txtDoneFolder);
            this.expanelFolders.Controls.Add(this.lblName);
            this.expanelFolders.Controls.Add(this.txtName);
            this.expanelFolders.Controls.Add(this.lblInbox);
            this.expanelFolders.Controls.Add(this.txtInboxFolder);
            this.expanelFolders.Controls.Add(this.lblFailed);
            this.expanelFolders.Controls.Add(this.txtFailedFolder);
            this.expanelFolders.Controls.Add(this.chkRecurse);
            this.expanelFolders.Controls.Add(this.chkEnabled);
            this.expanelFolders.Controls.Add(this.lblLog);
            this.expanelFolders.Controls.Add(this.txtLogFolder);
            this.expanelFolders.Controls.Add(this.lblPosted);
            this.expanelFolders.Controls.Add(this.lblRecurse);
            this.expanelFolders.Controls.Add(this.txtPostedFolder);
            this.expanelFolders.Controls.Add(this.lblEnabled);
            this.expanelFolders.HelperText = "";
            this.expanelFolders.Location = new System.Drawing.Point(570, 153);
            this.expanelFolders.Name = "expanelFolders";
            this.expanelFolders.Size = new System.Drawing.Size(312, 320);
            this.expanelFolders.TabIndex = 61;
            this.expanelFolders.TabStop = true;
            // 
            // lblDone
            // 
            this.lblDone.AutoSize = true;
            this.lblDone.Location = new System.Drawing.Point(10, 291);
            this.lblDone.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblDone.Name = "lblDone";
            this.lblDone.Size = new System.Drawing.Size(68, 13);
            this.lblDone.TabIndex = 11;
            this.lblDone.Text = "Done Folder:";
            // 
            // txtDoneFolder
            // 
            this.txtDoneFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDoneFolder.Location = new System.Drawing.Point(90, 288);
            this.txtDoneFolder.Name = "txtDoneFolder";
            this.txtDoneFolder.Size = new System.Drawing.Size(210, 20);
            this.txtDoneFolder.TabIndex = 12;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(10, 95);
            this.lblName.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(90, 92);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(210, 20);
            this.txtName.TabIndex = 10;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // lblInbox
            // 
            this.lblInbox.AutoSize = true;
            this.lblInbox.Location = new System.Drawing.Point(10, 147);
            this.lblInbox.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblInbox.Name = "lblInbox";
            this.lblInbox.Size = new System.Drawing.Size(68, 13);
            this.lblInbox.TabIndex = 7;
            this.lblInbox.Text = "Inbox Folder:";
            // 
            // txtInboxFolder
            // 
            this.txtInboxFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInboxFolder.Location = new System.Drawing.Point(90, 144);
            this.txtInboxFolder.Name = "txtInboxFolder";
            this.txtInboxFolder.Size = new System.Drawing.Size(210, 20);
            this.txtInboxFolder.TabIndex = 8;
            // 
            // lblFailed
            // 
            this.lblFailed.AutoSize = true;
            this.lblFailed.Location = new System.Drawing.Point(10, 230);
            this.lblFailed.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblFailed.Name = "lblFailed";
            this.lblFailed.Size = new System.Drawing.Size(70, 13);
            this.lblFailed.TabIndex = 4;
            this.lblFailed.Text = "Failed Folder:";
            // 
            // txtFailedFolder
            // 
            this.txtFailedFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFailedFolder.Location = new System.Drawing.Point(90, 227);
            this.txtFailedFolder.Name = "txtFailedFolder";
            this.txtFailedFolder.Size = new System.Drawing.Size(210, 20);
            this.txtFailedFolder.TabIndex = 5;
            // 
            // chkRecurse
            // 
            this.chkRecurse.AutoSize = true;
            this.chkRecurse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRecurse.Location = new System.Drawing.Point(90, 174);
            this.chkRecurse.Name = "chkRecurse";
            this.chkRecurse.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkRecurse.Size = new System.Drawing.Size(12, 11);
            this.chkRecurse.TabIndex = 6;
            this.chkRecurse.UseVisualStyleBackColor = true;
            this.chkRecurse.CheckedChanged += new System.EventHandler(this.chkRecurse_CheckedChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnabled.Location = new System.Drawing.Point(90, 122);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEnabled.Size = new System.Drawing.Size(12, 11);
            this.chkEnabled.TabIndex = 6;
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.Location = new System.Drawing.Point(10, 260);
            this.lblLog.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(60, 13);
            this.lblLog.TabIndex = 2;
            this.lblLog.Text = "Log Folder:";
            // 
            // txtLogFolder
            // 
            this.txtLogFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLogFolder.Location = new System.Drawing.Point(90, 257);
            this.txtLogFolder.Name = "txtLogFolder";
            this.txtLogFolder.Size = new System.Drawing.Size(210, 20);
            this.txtLogFolder.TabIndex = 3;
            // 
            // lblPosted
            // 
            this.lblPosted.AutoSize = true;
            this.lblPosted.Location = new System.Drawing.Point(10, 200);
            this.lblPosted.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblPosted.Name = "lblPosted";
            this.lblPosted.Size = new System.Drawing.Size(75, 13);
            this.lblPosted.TabIndex = 2;
            this.lblPosted.Text = "Posted Folder:";
            // 
            // lblRecurse
            // 
            this.lblRecurse.AutoSize = true;
            this.lblRecurse.Location = new System.Drawing.Point(9, 172);
            this.lblRecurse.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblRecurse.Name = "lblRecurse";
            this.lblRecurse.Size = new System.Drawing.Size(79, 13);
            this.lblRecurse.TabIndex = 2;
            this.lblRecurse.Text = "Recurse Inbox:";
            // 
            // txtPostedFolder
            // 
            this.txtPostedFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPostedFolder.Location = new System.Drawing.Point(90, 197);
            this.txtPostedFolder.Name = "txtPostedFolder";
            this.txtPostedFolder.Size = new System.Drawing.Size(210, 20);
            this.txtPostedFolder.TabIndex = 3;
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Location = new System.Drawing.Point(10, 120);
            this.lblEnabled.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(49, 13);
            this.lblEnabled.TabIndex = 2;
            this.lblEnabled.Text = "Enabled:";
            // 
            // expanelXmlProcess
            // 
            this.expanelXmlProcess.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelXmlProcess.Controls.Add(this.lblEnbXml);
            this.expanelXmlProcess.Controls.Add(this.lblXmlTimes);
            this.expanelXmlProcess.Controls.Add(this.lblXmlOutFolder);
            this.expanelXmlProcess.Controls.Add(this.lblXmlFile);
            this.expanelXmlProcess.Controls.Add(this.lblXmlFolder);
            this.expanelXmlProcess.Controls.Add(this.chkEnbXml);
            this.expanelXmlProcess.Controls.Add(this.txtXmlTimes);
            this.expanelXmlProcess.Controls.Add(this.txtXmlOutFolder);
            this.expanelXmlProcess.Controls.Add(this.txtXmlFile);
            this.expanelXmlProcess.Controls.Add(this.txtXmlFolder);
            this.expanelXmlProcess.HelperText = "";
            this.expanelXmlProcess.Location = new System.Drawing.Point(521, 329);
            this.expanelXmlProcess.Name = "expanelXmlProcess";
            this.expanelXmlProcess.Size = new System.Drawing.Size(312, 240);
            this.expanelXmlProcess.TabIndex = 63;
            this.expanelXmlProcess.TabStop = true;
            // 
            // lblEnbXml
            // 
            this.lblEnbXml.AutoSize = true;
            this.lblEnbXml.Location = new System.Drawing.Point(10, 96);
            this.lblEnbXml.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblEnbXml.Name = "lblEnbXml";
            this.lblEnbXml.Size = new System.Drawing.Size(123, 13);
            this.lblEnbXml.TabIndex = 51;
            this.lblEnbXml.Text = "Enable XML Processing:";
            // 
            // lblXmlTimes
            // 
            this.lblXmlTimes.AutoSize = true;
            this.lblXmlTimes.Enabled = false;
            this.lblXmlTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblXmlTimes.Location = new System.Drawing.Point(9, 208);
            this.lblXmlTimes.Name = "lblXmlTimes";
            this.lblXmlTimes.Size = new System.Drawing.Size(93, 13);
            this.lblXmlTimes.TabIndex = 50;
            this.lblXmlTimes.Text = "Processing Times:";
            // 
            // lblXmlOutFolder
            // 
            this.lblXmlOutFolder.AutoSize = true;
            this.lblXmlOutFolder.Enabled = false;
            this.lblXmlOutFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblXmlOutFolder.Location = new System.Drawing.Point(9, 172);
            this.lblXmlOutFolder.Name = "lblXmlOutFolder";
            this.lblXmlOutFolder.Size = new System.Drawing.Size(84, 13);
            this.lblXmlOutFolder.TabIndex = 50;
            this.lblXmlOutFolder.Text = "XML Out Folder:";
            // 
            // lblXmlFile
            // 
            this.lblXmlFile.AutoSize = true;
            this.lblXmlFile.Enabled = false;
            this.lblXmlFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblXmlFile.Location = new System.Drawing.Point(9, 120);
            this.lblXmlFile.Name = "lblXmlFile";
            this.lblXmlFile.Size = new System.Drawing.Size(87, 13);
            this.lblXmlFile.TabIndex = 50;
            this.lblXmlFile.Text = "XML Control File:";
            // 
            // lblXmlFolder
            // 
            this.lblXmlFolder.AutoSize = true;
            this.lblXmlFolder.Enabled = false;
            this.lblXmlFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblXmlFolder.Location = new System.Drawing.Point(9, 146);
            this.lblXmlFolder.Name = "lblXmlFolder";
            this.lblXmlFolder.Size = new System.Drawing.Size(90, 13);
            this.lblXmlFolder.TabIndex = 50;
            this.lblXmlFolder.Text = "XML Drop Folder:";
            // 
            // chkEnbXml
            // 
            this.chkEnbXml.AutoSize = true;
            this.chkEnbXml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnbXml.Location = new System.Drawing.Point(135, 97);
            this.chkEnbXml.Name = "chkEnbXml";
            this.chkEnbXml.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEnbXml.Size = new System.Drawing.Size(12, 11);
            this.chkEnbXml.TabIndex = 52;
            this.chkEnbXml.UseVisualStyleBackColor = true;
            this.chkEnbXml.CheckedChanged += new System.EventHandler(this.chkEnbXml_CheckedChanged);
            // 
            // txtXmlTimes
            // 
            this.txtXmlTimes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXmlTimes.Location = new System.Drawing.Point(105, 205);
            this.txtXmlTimes.Name = "txtXmlTimes";
            this.txtXmlTimes.Size = new System.Drawing.Size(189, 20);
            this.txtXmlTimes.TabIndex = 49;
            // 
            // txtXmlOutFolder
            // 
            this.txtXmlOutFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXmlOutFolder.Location = new System.Drawing.Point(105, 169);
            this.txtXmlOutFolder.Name = "txtXmlOutFolder";
            this.txtXmlOutFolder.Size = new System.Drawing.Size(189, 20);
            this.txtXmlOutFolder.TabIndex = 49;
            // 
            // txtXmlFile
            // 
            this.txtXmlFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXmlFile.Location = new System.Drawing.Point(105, 117);
            this.txtXmlFile.Name = "txtXmlFile";
            this.txtXmlFile.Size = new System.Drawing.Size(189, 20);
            this.txtXmlFile.TabIndex = 49;
            // 
            // txtXmlFolder
            // 
            this.txtXmlFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXmlFolder.Location = new System.Drawing.Point(105, 143);
            this.txtXmlFolder.Name = "txtXmlFolder";
            this.txtXmlFolder.Size = new System.Drawing.Size(189, 20);
            this.txtXmlFolder.TabIndex = 49;
            // 
            // expanelMerge
            // 
            this.expanelMerge.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelMerge.Controls.Add(this.lblWithLetter);
            this.expanelMerge.Controls.Add(this.chkMatchingLetter);
            this.expanelMerge.Controls.Add(this.lblEnbMerge);
            this.expanelMerge.Controls.Add(this.lblMergeFolder);
            this.expanelMerge.Controls.Add(this.chkEnbMerge);
            this.expanelMerge.Controls.Add(this.txtMergeFolder);
            this.expanelMerge.HelperText = "";
            this.expanelMerge.Location = new System.Drawing.Point(527, 302);
            this.expanelMerge.Name = "expanelMerge";
            this.expanelMerge.Size = new System.Drawing.Size(312, 220);
            this.expanelMerge.TabIndex = 62;
            this.expanelMerge.TabStop = true;
            // 
            // lblWithLetter
            // 
            this.lblWithLetter.AutoSize = true;
            this.lblWithLetter.Location = new System.Drawing.Point(9, 125);
            this.lblWithLetter.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblWithLetter.Name = "lblWithLetter";
            this.lblWithLetter.Size = new System.Drawing.Size(84, 13);
            this.lblWithLetter.TabIndex = 53;
            this.lblWithLetter.Text = "Matching Letter:";
            // 
            // chkMatchingLetter
            // 
            this.chkMatchingLetter.AutoSize = true;
            this.chkMatchingLetter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMatchingLetter.Location = new System.Drawing.Point(99, 125);
            this.chkMatchingLetter.Name = "chkMatchingLetter";
            this.chkMatchingLetter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkMatchingLetter.Size = new System.Drawing.Size(12, 11);
            this.chkMatchingLetter.TabIndex = 54;
            this.chkMatchingLetter.UseVisualStyleBackColor = true;
            // 
            // lblEnbMerge
            // 
            this.lblEnbMerge.AutoSize = true;
            this.lblEnbMerge.Location = new System.Drawing.Point(9, 96);
            this.lblEnbMerge.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblEnbMerge.Name = "lblEnbMerge";
            this.lblEnbMerge.Size = new System.Drawing.Size(76, 13);
            this.lblEnbMerge.TabIndex = 51;
            this.lblEnbMerge.Text = "Enable Merge:";
            // 
            // lblMergeFolder
            // 
            this.lblMergeFolder.AutoSize = true;
            this.lblMergeFolder.Enabled = false;
            this.lblMergeFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMergeFolder.Location = new System.Drawing.Point(9, 153);
            this.lblMergeFolder.Name = "lblMergeFolder";
            this.lblMergeFolder.Size = new System.Drawing.Size(72, 13);
            this.lblMergeFolder.TabIndex = 50;
            this.lblMergeFolder.Text = "Merge Folder:";
            // 
            // chkEnbMerge
            // 
            this.chkEnbMerge.AutoSize = true;
            this.chkEnbMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnbMerge.Location = new System.Drawing.Point(99, 96);
            this.chkEnbMerge.Name = "chkEnbMerge";
            this.chkEnbMerge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkEnbMerge.Size = new System.Drawing.Size(12, 11);
            this.chkEnbMerge.TabIndex = 52;
            this.chkEnbMerge.UseVisualStyleBackColor = true;
            this.chkEnbMerge.CheckedChanged += new System.EventHandler(this.chkEnbMerge_CheckedChanged);
            // 
            // txtMergeFolder
            // 
            this.txtMergeFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMergeFolder.Location = new System.Drawing.Point(99, 150);
            this.txtMergeFolder.Name = "txtMergeFolder";
            this.txtMergeFolder.Size = new System.Drawing.Size(195, 20);
            this.txtMergeFolder.TabIndex = 49;
            // 
            // expanelPostOpts
            // 
            this.expanelPostOpts.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelPostOpts.Controls.Add(this.chkSimplex);
            this.expanelPostOpts.Controls.Add(this.chkColour);
            this.expanelPostOpts.Controls.Add(this.chkFirst);
            this.expanelPostOpts.HelperText = "";
            this.expanelPostOpts.Location = new System.Drawing.Point(541, 241);
            this.expanelPostOpts.Name = "expanelPostOpts";
            this.expanelPostOpts.Size = new System.Drawing.Size(312, 130);
            this.expanelPostOpts.TabIndex = 57;
            this.expanelPostOpts.TabStop = true;
            // 
            // chkSimplex
            // 
            this.chkSimplex.AutoSize = true;
            this.chkSimplex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSimplex.Location = new System.Drawing.Point(210, 92);
            this.chkSimplex.Name = "chkSimplex";
            this.chkSimplex.Size = new System.Drawing.Size(59, 17);
            this.chkSimplex.TabIndex = 65;
            this.chkSimplex.Text = "Simplex";
            this.chkSimplex.UseVisualStyleBackColor = true;
            // 
            // chkColour
            // 
            this.chkColour.AutoSize = true;
            this.chkColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkColour.Location = new System.Drawing.Point(134, 92);
            this.chkColour.Name = "chkColour";
            this.chkColour.Size = new System.Drawing.Size(53, 17);
            this.chkColour.TabIndex = 64;
            this.chkColour.Text = "Colour";
            this.chkColour.UseVisualStyleBackColor = true;
            // 
            // chkFirst
            // 
            this.chkFirst.AutoSize = true;
            this.chkFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFirst.Location = new System.Drawing.Point(43, 92);
            this.chkFirst.Name = "chkFirst";
            this.chkFirst.Size = new System.Drawing.Size(70, 17);
            this.chkFirst.TabIndex = 63;
            this.chkFirst.Text = "First Class";
            this.chkFirst.UseVisualStyleBackColor = true;
            // 
            // expanelTemplate
            // 
            this.expanelTemplate.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelTemplate.Controls.Add(this.cmbTemplates);
            this.expanelTemplate.Controls.Add(this.txtTemplateDetails);
            this.expanelTemplate.HelperText = "";
            this.expanelTemplate.Location = new System.Drawing.Point(551, 213);
            this.expanelTemplate.Name = "expanelTemplate";
            this.expanelTemplate.Size = new System.Drawing.Size(312, 240);
            this.expanelTemplate.TabIndex = 56;
            this.expanelTemplate.TabStop = true;
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTemplates.Location = new System.Drawing.Point(14, 89);
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(286, 21);
            this.cmbTemplates.TabIndex = 37;
            this.cmbTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbTemplates_SelectedIndexChanged);
            // 
            // txtTemplateDetails
            // 
            this.txtTemplateDetails.BackColor = System.Drawing.Color.Gainsboro;
            this.txtTemplateDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtTemplateDetails.Location = new System.Drawing.Point(16, 124);
            this.txtTemplateDetails.MaximumSize = new System.Drawing.Size(278, 90);
            this.txtTemplateDetails.MinimumSize = new System.Drawing.Size(278, 90);
            this.txtTemplateDetails.Name = "txtTemplateDetails";
            this.txtTemplateDetails.Size = new System.Drawing.Size(278, 90);
            this.txtTemplateDetails.TabIndex = 39;
            // 
            // expanelUser
            // 
            this.expanelUser.BackColor = System.Drawing.Color.Gainsboro;
            this.expanelUser.Controls.Add(this.lblUser);
            this.expanelUser.Controls.Add(this.txtUsername);
            this.expanelUser.Controls.Add(this.txtPassword);
            this.expanelUser.Controls.Add(this.lblPassword);
            this.expanelUser.HelperText = "";
            this.expanelUser.Location = new System.Drawing.Point(561, 179);
            this.expanelUser.Name = "expanelUser";
            this.expanelUser.Size = new System.Drawing.Size(312, 160);
            this.expanelUser.TabIndex = 57;
            this.expanelUser.TabStop = true;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 91);
            this.lblUser.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(58, 13);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "Username:";
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsername.Location = new System.Drawing.Point(79, 88);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(100, 20);
            this.txtUsername.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Location = new System.Drawing.Point(79, 117);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 120);
            this.lblPassword.MaximumSize = new System.Drawing.Size(282, 60);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(924, 750);
            this.Controls.Add(this.expanelNotify);
            this.Controls.Add(this.expanelSplit);
            this.Controls.Add(this.expanelFolders);
            this.Controls.Add(this.expanelXmlProcess);
            this.Controls.Add(this.expanelMerge);
            this.Controls.Add(this.expanelPostOpts);
            this.Controls.Add(this.expanelTemplate);
            this.Controls.Add(this.expanelUser);
            this.Controls.Add(this.lstMessages);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlStack);
            this.Controls.Add(this.pctBrand);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pctPreview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(930, 780);
            this.MinimumSize = new System.Drawing.Size(930, 780);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctBrand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPreview)).EndInit();
            this.expanelNotify.ResumeLayout(false);
            this.expanelNotify.PerformLayout();
            this.expanelSplit.ResumeLayout(false);
            this.expanelSplit.PerformLayout();
            this.expanelFolders.ResumeLayout(false);
            this.expanelFolders.PerformLayout();
            this.expanelXmlProcess.ResumeLayout(false);
            this.expanelXmlProcess.PerformLayout();
            this.expanelMerge.ResumeLayout(false);
            this.expanelMerge.PerformLayout();
            this.expanelPostOpts.ResumeLayout(false);
            this.expanelPostOpts.PerformLayout();
            this.expanelTemplate.ResumeLayout(false);
            this.expanelTemplate.PerformLayout();
            this.expanelUser.ResumeLayout(false);
            this.expanelUser.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctBrand;
        private System.Windows.Forms.Panel pnlStack;
        private Raldator.ClientLibUtils.ExpanderPanel expanelTemplate;
        private System.Windows.Forms.ComboBox cmbTemplates;
        private System.Windows.Forms.Label txtTemplateDetails;
        private Raldator.ClientLibUtils.ExpanderPanel expanelPostOpts;
        private System.Windows.Forms.CheckBox chkSimplex;
        private System.Windows.Forms.CheckBox chkColour;
        private System.Windows.Forms.CheckBox chkFirst;
        private Raldator.ClientLibUtils.ExpanderPanel expanelUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private Raldator.ClientLibUtils.ExpanderPanel expanelSplit;
        private System.Windows.Forms.Label lblSides;
        private System.Windows.Forms.TextBox txtSplitPageCount;
        private System.Windows.Forms.RadioButton rdoSplitPage;
        private System.Windows.Forms.RadioButton rdoSplitKeyword;
        private System.Windows.Forms.TextBox txtSplitCoords;
        private System.Windows.Forms.TextBox txtSplitKeyword;
        private System.Windows.Forms.Label lblFoundAt;
        private System.Windows.Forms.TreeView treeConfigs;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView lstMessages;
        private System.Windows.Forms.Timer timer1;
        private Raldator.ClientLibUtils.ExpanderPanel expanelFolders;
        private System.Windows.Forms.Label lblInbox;
        private System.Windows.Forms.TextBox txtInboxFolder;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Label lblFailed;
        private System.Windows.Forms.TextBox txtFailedFolder;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.TextBox txtLogFolder;
        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.Label lblPosted;
        private System.Windows.Forms.TextBox txtPostedFolder;
        private System.Windows.Forms.CheckBox chkEnbSplit;
        private System.Windows.Forms.Label lblEnbSplit;
        private System.Windows.Forms.Label lblSplitFolder;
        private System.Windows.Forms.TextBox txtSplitFolder;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDone;
        private System.Windows.Forms.TextBox txtDoneFolder;
        private Raldator.ClientLibUtils.ExpanderPanel expanelMerge;
        private System.Windows.Forms.Label lblEnbMerge;
        private System.Windows.Forms.Label lblMergeFolder;
        private System.Windows.Forms.CheckBox chkEnbMerge;
        private System.Windows.Forms.TextBox txtMergeFolder;
        private System.Windows.Forms.Label lblWithLetter;
        private System.Windows.Forms.CheckBox chkMatchingLetter;
        private System.Windows.Forms.Button btnSplitKeywordDraw;
        private System.Windows.Forms.PictureBox pctPreview;
        private Raldator.ClientLibUtils.ExpanderPanel expanelXmlProcess;
        private System.Windows.Forms.Label lblEnbXml;
        private System.Windows.Forms.Label lblXmlFolder;
        private System.Windows.Forms.CheckBox chkEnbXml;
        private System.Windows.Forms.TextBox txtXmlFolder;
        private System.Windows.Forms.Label lblXmlOutFolder;
        private System.Windows.Forms.TextBox txtXmlOutFolder;
        private System.Windows.Forms.Label lblXmlTimes;
        private System.Windows.Forms.Label lblXmlFile;
        private System.Windows.Forms.TextBox txtXmlTimes;
        private System.Windows.Forms.TextBox txtXmlFile;
        private System.Windows.Forms.CheckBox chkRecurse;
        private System.Windows.Forms.Label lblRecurse;
        private Raldator.ClientLibUtils.ExpanderPanel expanelNotify;
        private System.Windows.Forms.Label lblNotifyEvery;
        private System.Windows.Forms.Label lblNotifyMinutes;
        private System.Windows.Forms.Label lblNotifyFail;
        private System.Windows.Forms.Label lblNotifyEmail;
        private System.Windows.Forms.CheckBox chkNotifyFail;
        private System.Windows.Forms.TextBox txtNotifyFailTime;
        private System.Windows.Forms.TextBox txtNotifyEmailTo;
    }
}

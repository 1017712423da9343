/*
 * Edits a tree of drop-folder configurations in a window that hides in the notification area, with
 * collapsible panels for the selected node and a message list fed by a running service. Selecting
 * a node reads its configuration from storage into the panels through UpdatePanelsFromNode. Save
 * copies the panels back through UpdateNodeFromPanels, writes every node in the tree and creates a
 * reload.me file in the common data folder. A timer polls a comms object for per-configuration
 * statuses, which set each node's state image, and for log lines, which fill the message list.
 * Items appended to the system menu start or stop the Windows service and change the stored server
 * URL or SMTP server; WndProc handles them. A normal close only minimises the window to the tray;
 * it really closes through the tray Exit item, with Ctrl held, or when it is already minimised.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Runtime.InteropServices;

using Raldator;
using Raldator.LibUtils;
using Raldator.ClientLibUtils;
using Feature = Raldator.ProductSettings.Feature;

namespace DropClientManager
{
    public partial class Form1 : Form
    {
        //P/Invoke constants
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// Menu flag values passed to AppendMenu and EnableMenuItem: a plain string item, a
        /// separator, and the enabled and disabled states that the timer and WndProc switch
        /// between.
        /// </summary>
        private const int MF_STRING = 0x0;
        private const int MF_SEPARATOR = 0x800;
        private const uint MF_DISABLED = 2;
        private const uint MF_ENABLED = 0;
        /// <summary>
        /// Command identifiers of the four items OnHandleCreated appends to the system menu.
        /// WndProc compares the wParam of WM_SYSCOMMAND with them, and timer1_Tick enables or
        /// disables the start and stop items from the service state, so a change to one value must
        /// be made in all three places.
        /// </summary>
        private const int ID_MENU_START = 1;
        private const int ID_MENU_STOP = 2;
        private const int ID_MENU_URL = 3;
        private const int ID_MENU_SMTP = 4;

        /// <summary>
        /// With bRevert false, GetSystemMenu returns the handle of the window's own system menu.
        /// That is the menu OnHandleCreated appends to and EnableMenuItem later greys or enables.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll", EntryPoint = "AppendMenu", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);
        [DllImport("user32.dll", EntryPoint = "InsertMenu", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool InsertMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);
        [DllImport("user32.dll", EntryPoint = "EnableMenuItem", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        /// <summary>
        /// Ratio of the WinForms screen width to the WPF device-independent width, set in the
        /// constructor and copied to ExpanderPanel. It is static, so every Form1 instance shares
        /// it, and it is 1 until a constructor has run.
        /// </summary>
        private static float m_ScaleRatio = 1f;

        /// <summary>
        /// Holds a draw-and-scan session only between a mouse-down and a mouse-up on the preview in
        /// drawing mode. MouseMove reads coordinates only while it is non-null, and MouseUp clears
        /// it.
        /// </summary>
        private FenveviaDrawAndScan m_DrawAndScan;
        /// <summary>
        /// Path of the PDF being previewed for keyword drawing. For a Word file it is replaced by
        /// the path of the temporary PDF the file was converted to.
        /// </summary>
        private string m_sScanFileName = "";
        /// <summary>
        /// Serialises the selection changes, saves, refreshes and status-driven reloads that read
        /// or rewrite the panels. All of these run on the UI thread (the Windows Forms timer ticks
        /// there too), and Monitor locks are re-entrant, so nested entry from the same thread does
        /// not block.
        /// </summary>
        private object m_SelectLock = new object();

        /// <summary>
        /// Created only when at least one configuration exists. ShowPanels and InitialisePanels
        /// read its ClientOptions flags, and the URL menu command compares against its Url.
        /// </summary>
        private FenveviaWebApiWrapper m_WebServerAPI;
        private NotifyIcon m_NotifyIcon;
        /// <summary>
        /// Template last chosen in the combo. Its Allow flags decide whether the First Class,
        /// Colour and Simplex boxes may be enabled; while it is null, those boxes follow the enable
        /// state alone.
        /// </summary>
        private FenveviaClientTemplateInfo m_WorkingTemplate;
        /// <summary>
        /// Templates fetched from the server after logging in as the selected configuration's user.
        /// When that fails, this holds a single placeholder built from the saved template name.
        /// </summary>
        private List<FenveviaClientTemplateInfo> m_Templates = new List<FenveviaClientTemplateInfo>();
        /// <summary>
        /// When true, FormClosing lets the window close instead of minimising it to the tray. It is
        /// set by the tray Exit item and when the system options cannot be read at start.
        /// </summary>
        private bool m_bReallyClose;
        /// <summary>
        /// Set from the caller's argument. Form1_Shown then posts a Close, which FormClosing turns
        /// into a minimise, so the app starts in the tray.
        /// </summary>
        private bool m_bInitMinimised;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_bMinimise"></param>
        public Form1(bool _bMinimise)
        {
            // Builds the form. If configurations are stored, it also builds the tree, reads the
            // server's system options, lays out the panels and selects the first node, which loads
            // that node's settings through AfterSelect. With no configurations, only an error
            // message is shown and the tree stays empty.
            FenveviaTracer.Trace("(_bMinimise={0})", _bMinimise);

            // The controls must exist before anything below sets their properties or adds columns.
            this.InitializeComponent();

            // Screen bounds are in WinForms pixels and PrimaryScreenWidth is in WPF
            // device-independent units, so the ratio measures display scaling as this process sees
            // it. For example, 1920 / 1536 gives 1.25, while equal widths give 1. InitialisePanels
            // multiplies panel offsets and sizes by it.
            double primaryWidth   = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            double screenWidth    = System.Windows.SystemParameters.PrimaryScreenWidth;
            m_ScaleRatio = (float)(primaryWidth / screenWidth);

            m_bReallyClose = false;
            m_bInitMinimised = _bMinimise;
            this.Icon = ProductSettings.GetIcon();

            // The title is set before InitNotifyIcon, which copies this.Text into the tray icon's
            // tooltip text.
            this.Text = ProductSettings.GetProductFeatureName(Feature.WEB_BASED_CLIENT) + " - v" + ClientUtils.VERSION_NUMBER;
            this.ClientSize = new Size(930, 780);

            InitNotifyIcon();
            this.pctBrand.Image = ProductSettings.GetBanner();
            this.pctBrand.SizeMode = PictureBoxSizeMode.Zoom;

            // Makes sure the user data folder and its tmp sub-folder exist before anything writes
            // there.
            string sBaseFolder = ProductSettings.UserDataFolder;
            Utils.CreateDirectoryIfNotExists(sBaseFolder);
            DirectoryInfo di = new DirectoryInfo(Path.Combine(sBaseFolder,"tmp"));
            Utils.CreateDirectoryIfNotExists(di.FullName);

            this.InitialiseButtons();
            
            // An empty result takes the else branch below; otherwise the first element is treated
            // as the root of the tree.
            FenveviaDropConfig[] aConfigs = FenveviaDropConfig.LoadAllConfigs(ClientUtils.OpenClientConfigSettings(Feature.WEB_BASED_CLIENT, false));
            if (aConfigs.Length>0)
            {
                this.InitialiseTree(aConfigs);
                // The wrapper must exist before InitialisePanels and ShowPanels run, because both
                // read its ClientOptions flags.
                m_WebServerAPI = new FenveviaWebApiWrapper(Feature.WEB_BASED_CLIENT,"");
                try
                {
                    m_WebServerAPI.GetSystemOptions(false);
                }
                catch (Exception x)
                {
                    FenveviaTracer.Error(x);
                    MessageBox.Show(Properties.Resources.Form1_msg_ConfigError + " : "+x.Message, ProductSettings.ProductName + " " +Properties.Resources.Form1_err_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After this failure the window still opens, but any later close really exits
                    // instead of hiding in the tray.
                    m_bReallyClose = true;
                }

                this.InitialisePanels();

                // Configurations are found by their Index, which CreateTreeNode stores as the node
                // name. Setting SelectedNode raises AfterSelect, which fills the panels.
                treeConfigs.SelectedNode = treeConfigs.FindSingleNode(aConfigs[0].Index);
                treeConfigs.Focus();

                // The message column takes the width left after the level and date columns: with
                // the designer width of 887, that is 887 - 160 = 727.
                this.lstMessages.Columns.Add(Properties.Resources.Form1_list_Level, 40);
                this.lstMessages.Columns.Add(Properties.Resources.Form1_list_Date, 120);
                this.lstMessages.Columns.Add(Properties.Resources.Form1_list_Message, this.lstMessages.Width - (40 + 120));
                // The designer starts the timer at 2500 ms. Here the first tick comes after 500
                // ms, and timer1_Tick then sets 1000 ms for all later ticks.
                this.timer1.Interval = 500;
            }
            else
            {
                // On this path the tree stays empty, no wrapper is created and the panels keep
                // their designer layout.
                MessageBox.Show(String.Format(Properties.Resources.Form1_err_NoConfig, ClientUtils.OpenClientConfigSettings(Feature.WEB_BASED_CLIENT, false).Filename), Properties.Resources.Form1_err_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Form1_Load(System.Object sender, System.EventArgs e)
        {
            // Tooltips are read from dropclienttips.txt. LoadTranslations then replaces the
            // designer label and button texts with resource strings.
            ClientUtils.SetFormToolTips(this, "dropclienttips.txt");
            this.LoadTranslations();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_bEnable"></param>
        private void EnablePanels(bool _bEnable)
        {
            // InitialisePanels adds every expander panel to pnlStack, so switching the container's
            // Enabled switches all of them at once without touching their own Enabled values.
            FenveviaTracer.Trace("(_bEnable={0})", _bEnable);
            pnlStack.Enabled = _bEnable;
        }

        private void ShowPanels(bool _bShow, bool _bAllExceptNamePanel=false)
        {
            // With _bAllExceptNamePanel set, the Folders panel is left as it is.
            // UpdatePanelsFromNode uses this for label nodes, so that only the name panel stays in
            // view.
            if (!_bAllExceptNamePanel)
                expanelFolders.Visible = _bShow;
            expanelUser.Visible = _bShow;
            expanelTemplate.Visible = _bShow;
            // Each optional panel is shown only when asked and when the server's client options
            // lack its HIDE flag. For example, HIDE_COLLATE_SPLIT keeps the split panel hidden
            // even for a leaf node.
            expanelPostOpts.Visible = (_bShow && !m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_POST_OPTS));
            expanelSplit.Visible = (_bShow && !m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_SPLIT));
            expanelMerge.Visible = (_bShow && !m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_MERGE));
            expanelXmlProcess.Visible = (_bShow && !m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_XML));
            expanelNotify.Visible = (_bShow && !m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_NOTIFY));
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_bEnable"></param>
        private void EnableControls(bool _bEnable)
        {
            // Enables or disables every editing control of a configuration. chkEnabled itself is
            // not in the list, so an unticked configuration can still be switched back on.
            FenveviaTracer.Trace("(_bEnable={0})", _bEnable);
            this.txtName.Enabled = _bEnable;
            this.txtInboxFolder.Enabled = _bEnable;
            this.chkRecurse.Enabled = _bEnable;
            this.txtPostedFolder.Enabled = _bEnable;
            this.txtFailedFolder.Enabled = _bEnable;
            this.txtLogFolder.Enabled = _bEnable;
            this.txtDoneFolder.Enabled = _bEnable;
            this.txtUsername.Enabled = _bEnable;
            this.txtPassword.Enabled = _bEnable;
            this.cmbTemplates.Enabled = _bEnable;
            // The post options also need the working template to allow them: with AllowColour
            // false, chkColour stays disabled even when _bEnable is true.
            this.chkFirst.Enabled = _bEnable && (m_WorkingTemplate != null ? m_WorkingTemplate.AllowFirstClass : true);
            this.chkColour.Enabled = _bEnable && (m_WorkingTemplate != null ? m_WorkingTemplate.AllowColour : true);
            this.chkSimplex.Enabled = _bEnable && (m_WorkingTemplate != null ? m_WorkingTemplate.AllowSimplex : true);
            this.chkEnbSplit.Enabled = _bEnable;
            // The three handlers are called directly so that the dependent split, merge and XML
            // controls follow the new Enabled state of their checkbox. Each handler enables those
            // controls only when its box is both enabled and checked.
            this.chkEnbSplit_CheckedChanged(null,null);
            this.chkEnbMerge.Enabled = _bEnable;
            this.chkEnbMerge_CheckedChanged(null,null);
            this.chkEnbXml.Enabled = _bEnable;
            this.chkEnbXml_CheckedChanged(null, null);
        }

        private void InitialisePanels()
        {
            FenveviaTracer.Trace("()");

            // ExpanderPanel keeps its own copy of the scale, which must be set before any Init
            // call below.
            ExpanderPanel.m_ScaleRatio = m_ScaleRatio;
           
            // POSITION OUR DATA_ENTRY PANELS INSIDE THE SCROLLING PANEL

            int x, y, dy;
            x = expanelFolders.Location.X;
            y = expanelFolders.Location.Y;
            // Vertical step between stacked panels, scaled: 34 px at ratio 1, and (int)(34 * 1.25)
            // = 42 at ratio 1.25.
            dy = (int)(34 * m_ScaleRatio);

            // Each Init gets the stack container, a title, a function that returns the live extra
            // title, a help text and a height. The optional last argument passes the panel's HIDE
            // flag from the server options.
            expanelFolders.Init(pnlStack, Properties.Resources.Form1_expanelFolders_Title, foldersPanelExtraTitle, Properties.Resources.Form1_expanelFolders_ExtraTitle, 320);
            expanelUser.Init(pnlStack, Properties.Resources.Form1_expanelUser_Title, userPanelExtraTitle, String.Format(Properties.Resources.Form1_expanelUser_ExtraTitle,ProductSettings.AppName), 150);
            expanelUser.Location = new Point(x, y+=dy);
            expanelTemplate.Init(pnlStack, Properties.Resources.Form1_expanelTemplate_Title, templatesPanelExtraTitle, Properties.Resources.Form1_expanelTemplate_ExtraTitle, 240);
            expanelTemplate.Location = new Point(x, y+=dy);
            expanelPostOpts.Init(pnlStack, Properties.Resources.Form1_expanelPostOpts_Title, postOptionsPanelExtraTitle, Properties.Resources.Form1_expanelPostOpts_ExtraTitle, 130, m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_POST_OPTS));
            expanelPostOpts.Location = new Point(x, y+=dy);
            expanelSplit.Init(pnlStack, Properties.Resources.Form1_expanelSplit_Title, splitPanelExtraTitle, Properties.Resources.Form1_expanelSplit_ExtraTitle, 260, m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_SPLIT));
            expanelSplit.Location = new Point(x, y+=dy);
            expanelMerge.Init(pnlStack, Properties.Resources.Form1_expanelMerge_Title, mergePanelExtraTitle, Properties.Resources.Form1_expanelMerge_ExtraTitle, 220, m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_MERGE));
            expanelMerge.Location = new Point(x, y+=dy);
            expanelXmlProcess.Init(pnlStack, "XML", xmlPanelExtraTitle, "If you have configured custom XML processing, you can drop the letter files in this folder and they will be processed as the specified times", 240, m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_XML));
            expanelXmlProcess.Location = new Point(x, y+=dy);
            expanelNotify.Init(pnlStack, "Notifications", notificationsPanelExtraTitle, "You can configure the service to notify you in the event that an letter cannot be posted", 170, m_WebServerAPI.ClientOptions.HasFlag(DbaseUtils.ClientOptionFlags.HIDE_COLLATE_NOTIFY));
            expanelNotify.Location = new Point(x, y += dy);
            

            // Position the panel that we use to hold the stack panels
            pnlStack.Location = new Point(expanelFolders.Location.X-4, expanelFolders.Location.Y);
            // The stack is the Folders panel's width plus room for a scrollbar, and 374 units
            // high. At ratio 1 with a Folders panel 312 wide, that gives 330 by 374.
            pnlStack.Size = new Size(expanelFolders.Width + (int)(18 * m_ScaleRatio), (int)(374 * m_ScaleRatio));
            // Every panel in ExpanderPanel.PanelList is moved into pnlStack at its origin, which
            // replaces the offsets set above. ReDraw then lays out the list starting from (0,0).
            for (int i = 0; i < ExpanderPanel.PanelList.Count; i++)
            {
                ExpanderPanel P = ExpanderPanel.PanelList[i];
                P.Location = new Point(0, 0);
                pnlStack.Controls.Add(P);
            }

            ExpanderPanel.ReDraw(new Point(0, 0));
        }

        /// <summary>
        /// This and the extra-title functions below are handed to the panels' Init and read when
        /// SetTitle is called, so each one must reflect the controls' current values.
        /// </summary>
        private string userPanelExtraTitle()
        {
            return txtUsername.Text;
        }

        private string templatesPanelExtraTitle()
        {
            return cmbTemplates.Text.Length > 0 ? cmbTemplates.Text : "";
        }

        private string foldersPanelExtraTitle()
        {
            return txtName.Text;
        }

        /// <summary>
        /// Builds a summary such as "First . &lt;colour text&gt; . Duplex" from the three post
        /// option boxes; the colour words come from resources.
        /// </summary>
        private string postOptionsPanelExtraTitle()
        {
            return String.Format("{0} . {1} . {2}",
                                 chkFirst.Checked ? "First" : "Second",
                                 chkColour.Checked ? Properties.Resources.Form1_post_Colour : Properties.Resources.Form1_post_Monochome,
                                 chkSimplex.Checked ? "Simplex" : "Duplex");
        }

        private string splitPanelExtraTitle()
        {
            // Unless split is enabled, the title is the "none" resource. A keyword split names the
            // keyword, and a page split names the page count.
            string sTitle = Properties.Resources.Form1_split_None;
            if (chkEnbSplit.Checked)
            {
                if (rdoSplitKeyword.Checked)
                {
                    sTitle = String.Format(Properties.Resources.Form1_split_Keyword, txtSplitKeyword.Text);
                    System.Drawing.Graphics g = expanelSplit.CreateGraphics();
                    // The full header text is measured in the panel's font to decide whether a
                    // long keyword must be shortened.
                    int iMsgLen = (int)(g.MeasureString(expanelSplit.BaseTitle + " = " + sTitle, expanelSplit.Font).Width);
                    g.Dispose();
                    // When the title would not fit within the panel width less 6 px, a keyword
                    // longer than 10 characters is cut to its first 10 characters plus "...".
                    if (iMsgLen > expanelSplit.Width - 6 && txtSplitKeyword.Text.Length > 10)
                        sTitle = sTitle.Replace(txtSplitKeyword.Text, txtSplitKeyword.Text.Substring(0,10) + "...");
                }
                else if (rdoSplitPage.Checked)
                {
                    sTitle = String.Format(Properties.Resources.Form1_split_Pages, txtSplitPageCount.Text);
                }
            }
            return sTitle;
        }

        private string mergePanelExtraTitle()
        {
            // The merge, XML and notification titles reuse the split panel's "none" resource when
            // their feature is off.
            string sTitle = Properties.Resources.Form1_split_None;
            if (chkEnbMerge.Checked)
            {
                sTitle = Properties.Resources.Form1_merge_CSV;
            }
            return sTitle;
        }

        private string xmlPanelExtraTitle()
        {
            string sTitle = Properties.Resources.Form1_split_None;
            if (chkEnbXml.Checked)
            {
                // Only the file-name part of the XML control file's path is shown.
                sTitle = Path.GetFileName(txtXmlFile.Text);
            }
            return sTitle;
        }

        private string notificationsPanelExtraTitle()
        {
            string sTitle = Properties.Resources.Form1_split_None;
            if (chkNotifyFail.Checked)
            {
                // A value of "0" gives the every-failure text; any other value, such as "15",
                // gives "Every 15 minutes".
                sTitle = txtNotifyFailTime.Text =="0" ? "On every Post Failure" : "Every " + txtNotifyFailTime.Text + " minutes";
            }
            return sTitle;
        }

        private void InitialiseButtons()
        {
            ClientUtils.StyleFlatFormButton(btnSave);
        }

        private void PopulateTemplatesCombo()
        {
            FenveviaTracer.Trace("()");

            // The combo is rebuilt from m_Templates. An item that cannot be added is logged and
            // skipped, so the rest still load.
            cmbTemplates.Items.Clear();
            if (m_Templates.Count > 0)
            {
                foreach (FenveviaClientTemplateInfo ti in m_Templates)
                {
                    try
                    {
                        cmbTemplates.Items.Add(ti);
                    }
                    catch (Exception x)
                    {
                        FenveviaTracer.Error(x);
                    }
                }
            }

            // With exactly one template there is nothing to choose, so the combo is disabled. Zero
            // or several templates leave Enabled as it was.
            if (cmbTemplates.Items.Count == 1)
                cmbTemplates.Enabled = false;

            FenveviaTracer.Trace("() - return");
        }

        private void InitNotifyIcon()
        {
            // The tray icon is visible from start-up, so a hidden window can always be reopened.
            // Its menu offers Open and Exit, and a double-click also opens the window.
            m_NotifyIcon = new NotifyIcon(new System.ComponentModel.Container());
            m_NotifyIcon.Text = this.Text;
            m_NotifyIcon.Visible = true;
            m_NotifyIcon.Icon = ProductSettings.GetIcon();
            // Define the context menu
            ContextMenu mnu = new System.Windows.Forms.ContextMenu();
            MenuItem mnuItem1 = new MenuItem();
            mnuItem1.Index = 0;
            mnuItem1.Text = Properties.Resources.Form1_menu_Open;
            mnuItem1.Click += new EventHandler(IconMenuItem_ClickOpen);
            MenuItem mnuItem2 = new MenuItem();
            mnuItem2.Index = 1;
            mnuItem2.Text = Properties.Resources.Form1_menu_Exit;
            mnuItem2.Click += new EventHandler(IconMenuItem_ClickExit);
            MenuItem sep = new MenuItem("-");

            mnu.MenuItems.AddRange(new MenuItem[] { mnuItem1, sep, mnuItem2 });
            m_NotifyIcon.ContextMenu = mnu;
            this.m_NotifyIcon.DoubleClick += new EventHandler(IconMenuItem_ClickOpen);
        }

        /// <summary>
        /// Loads the node's configuration from the settings store and pushes it into the controls.
        /// Any exception is logged and swallowed, and the panels are enabled again so the form
        /// stays usable; Save is not, so a half-loaded configuration is not saved.
        /// </summary>
        private void UpdatePanelsFromNode(TreeNode _TN)
        {
            FenveviaTracer.Trace("(_TN={0})", _TN != null ? _TN.ToString() : "null");
            try
            {
                FenveviaDropConfig DC = (FenveviaDropConfig)_TN.Tag;

                Cursor.Current = Cursors.WaitCursor;
                // The configuration is re-read from storage on every selection. Panel edits never
                // copied back by UpdateNodeFromPanels are therefore not carried over when another
                // node is selected.
                DC.Load(ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false));
             
                // Save stays disabled until the load finishes, and the panels and controls are
                // disabled while values are pushed in.
                btnSave.Enabled = false;
             
                EnablePanels(false);
                EnableControls(false);

                Thread.Sleep(10);
                
                txtName.Text = DC.Title;
                // Setting chkEnabled raises chkEnabled_CheckedChanged, which calls EnableControls;
                // the enable state is settled again at the end of this method.
                chkEnabled.Checked = DC.Enabled;
                txtInboxFolder.Text = DC.InboxFolder;
                txtPostedFolder.Text = DC.PostedFolder;
                txtFailedFolder.Text = DC.FailedFolder;
                txtLogFolder.Text = DC.LogFolder;
                txtDoneFolder.Text = DC.DoneFolder;
                chkRecurse.Checked = DC.RecurseInbox;
                
                txtUsername.Text = DC.Username;
                txtPassword.Text = DC.Password;
                // Templates and the split, merge, post, XML and notify settings are filled only
                // for leaf configurations. For a label node, those controls keep whatever they
                // last showed.
                if (DC.ConfigType == FenveviaDropConfig.CfgType.LEAF)
                {
                    try
                    {
                        // Logging in with the node's own credentials decides which templates are
                        // offered.
                        m_WebServerAPI.Login(DC.Username,DC.Password);
                        m_Templates = m_WebServerAPI.GetTemplates();
                        PopulateTemplatesCombo();
                    }
                    catch (Exception x)
                    {
                        FenveviaTracer.Error(x);
                        MessageBox.Show(x.Message, Properties.Resources.Form1_msg_ConfigError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_Templates.Clear();
                        // On failure a single placeholder template named after the saved template
                        // is offered, so the combo still shows the saved name. With one item,
                        // PopulateTemplatesCombo disables the combo.
                        m_Templates.Add(new FenveviaClientTemplateInfo(DC.TemplateName, "0", 0, "", "", "", "0,0,0,0", "1", "0"));
                        PopulateTemplatesCombo();
                    }
                    try
                    {
                        // The combo is searched by item text, which is the same text
                        // UpdateNodeFromPanels saves back as TemplateName. The handler is called
                        // directly so that m_WorkingTemplate and the details label follow the
                        // choice.
                        int iIndex = cmbTemplates.FindStringExact(DC.TemplateName);
                        if (iIndex >= 0 && iIndex < cmbTemplates.Items.Count)
                        {
                            cmbTemplates.SelectedIndex = iIndex;
                            cmbTemplates_SelectedIndexChanged(null, null);
                        }
                        // When nothing is selected this cast throws; the catch only logs it, so
                        // loading goes on.
                        FenveviaClientTemplateInfo CTI = (FenveviaClientTemplateInfo)cmbTemplates.Items[cmbTemplates.SelectedIndex];
                    }
                    catch (Exception x)
                    {
                        FenveviaTracer.Error(x);
                    }
                    // Split is enabled for any type but NONE. Only the fields of the stored type
                    // are filled, so the other radio's fields keep their previous text.
                    chkEnbSplit.Checked = DC.SplitType != FenveviaDropConfig.PdfSplitType.NONE;
                    txtSplitFolder.Text = DC.SplitFolder;
                    if (DC.SplitType == FenveviaDropConfig.PdfSplitType.PAGE)
                    {
                        rdoSplitPage.Checked = true;
                        txtSplitPageCount.Text = DC.SplitPages.ToString();
                    }
                    else if (DC.SplitType == FenveviaDropConfig.PdfSplitType.KEYWORD)
                    {
                        rdoSplitKeyword.Checked = true;
                        txtSplitKeyword.Text = DC.SplitKeyword;
                        // The area is written as left,top,width,height, the text form that
                        // MakeRectangle reads back on save.
                        txtSplitCoords.Text = String.Format("{0},{1},{2},{3}", DC.SplitRect.Left, DC.SplitRect.Top, DC.SplitRect.Width, DC.SplitRect.Height);
                    }
                    chkEnbMerge.Checked = DC.MergeType != FenveviaDropConfig.PdfMergeType.NONE;
                    // Merge maps onto two boxes: NONE clears both, WITHLETTER ticks both, and any
                    // other type ticks only the merge box.
                    chkMatchingLetter.Checked = DC.MergeType == FenveviaDropConfig.PdfMergeType.WITHLETTER;
                    txtMergeFolder.Text = DC.MergeFolder;
                    chkFirst.Checked = DC.FirstClass;
                    chkColour.Checked = DC.Colour;
                    chkSimplex.Checked = DC.Simplex;
                    if (m_WorkingTemplate != null)
                    {
                        chkFirst.Enabled = m_WorkingTemplate.AllowFirstClass;
                        chkColour.Enabled = m_WorkingTemplate.AllowColour;
                        chkSimplex.Enabled = m_WorkingTemplate.AllowSimplex;
                    }

                    chkEnbXml.Checked = DC.XmlProcessType != FenveviaDropConfig.PdfXmlProcessType.NONE;
                    txtXmlFile.Text = DC.XmlProcessFile;
                    txtXmlFolder.Text = DC.XmlProcessFolder;
                    txtXmlOutFolder.Text = DC.XmlProcessOutFolder;
                    txtXmlTimes.Text = DC.XmlProcessTimeString;
                    
                    this.chkNotifyFail.Checked = DC.NotifyFails;
                    this.txtNotifyFailTime.Text = DC.NotifyFailTime.ToString();
                    this.txtNotifyEmailTo.Text = DC.NotifyEmail;
                    
                }   


                // Headers are refreshed only after all values are in, because each extra-title
                // function reads the controls.
                expanelUser.SetTitle();
                expanelTemplate.SetTitle();
                expanelFolders.SetTitle();
                expanelPostOpts.SetTitle();
                expanelSplit.SetTitle();
                expanelMerge.SetTitle();
                expanelXmlProcess.SetTitle();
                expanelNotify.SetTitle();

                Cursor.Current = Cursors.Default;
                EnablePanels(true);

                // Leaf nodes show their panels and enable editing from the Enabled box. This final
                // EnableControls also undoes the EnableControls(true) that the template handler
                // ran above. Label nodes show only the Folders panel, with just the name editable.
                if (DC.ConfigType == FenveviaDropConfig.CfgType.LEAF)
                {
                    this.ShowPanels(true);
                    this.lblEnabled.Visible = this.chkEnabled.Visible = true;
                    EnableControls(chkEnabled.Checked);
                }
                else
                {
                    this.ShowPanels(false, true);
                    this.lblEnabled.Visible = this.chkEnabled.Visible = false;
                    txtName.Enabled = true;
                }
                btnSave.Enabled = true;
            }
            catch (Exception x)
            {
                FenveviaTracer.Error(x);
                Cursor.Current = Cursors.Default;
                EnablePanels(true);
            }
            
            FenveviaTracer.Trace("() - return");
        }

        /// <summary>
        /// Copies every control back into the node's configuration object in memory and rebuilds
        /// the node text. Nothing is written to storage here; an exception is logged and stops the
        /// copy part way through.
        /// </summary>
        public void UpdateNodeFromPanels(TreeNode _TN)
        {
            FenveviaTracer.Trace("(_TN={0})", _TN != null ? _TN.ToString() : "null");
            try
            {
                FenveviaDropConfig DC = (FenveviaDropConfig)_TN.Tag;

                DC.Title = txtName.Text;
                DC.Enabled = chkEnabled.Checked;
                DC.InboxFolder = txtInboxFolder.Text;
                DC.PostedFolder = txtPostedFolder.Text;
                DC.FailedFolder = txtFailedFolder.Text;
                DC.LogFolder = txtLogFolder.Text;
                DC.DoneFolder = txtDoneFolder.Text;
                DC.RecurseInbox = chkRecurse.Checked;
                
                DC.Username = txtUsername.Text;
                DC.Password = txtPassword.Text;
                // TemplateName is empty when no template is selected.
                DC.TemplateName = cmbTemplates.SelectedItem != null ? cmbTemplates.SelectedItem.ToString() : "";
                DC.SplitFolder = txtSplitFolder.Text;
                // The split type follows the enable box and the radios: enabled with page selected
                // gives PAGE, enabled with keyword selected gives KEYWORD, and anything else gives
                // NONE. In the NONE case the stored page count, keyword and area are left as they
                // were.
                if (chkEnbSplit.Checked && rdoSplitPage.Checked)
                {
                    DC.SplitType = FenveviaDropConfig.PdfSplitType.PAGE;
                    int tmp = 0;
                    Int32.TryParse(txtSplitPageCount.Text, out tmp);
                    // The page count is at least 1: "4" stays 4, while "0", an empty box or text
                    // that does not parse all save as 1.
                    DC.SplitPages = Math.Max(1, tmp);
                }
                else if (chkEnbSplit.Checked && rdoSplitKeyword.Checked)
                {
                    DC.SplitType = FenveviaDropConfig.PdfSplitType.KEYWORD;
                    DC.SplitKeyword = txtSplitKeyword.Text;
                    DC.SplitRect = txtSplitCoords.Text.MakeRectangle();
                }
                else
                {
                    DC.SplitType = FenveviaDropConfig.PdfSplitType.NONE;
                }
                DC.MergeFolder = txtMergeFolder.Text;
                if (chkEnbMerge.Checked)
                {
                    DC.MergeType = chkMatchingLetter.Checked ? FenveviaDropConfig.PdfMergeType.WITHLETTER : FenveviaDropConfig.PdfMergeType.NOLETTERS;
                }
                else
                {
                    DC.MergeType = FenveviaDropConfig.PdfMergeType.NONE;
                }
                DC.FirstClass = chkFirst.Checked;
                DC.Colour = chkColour.Checked;
                DC.Simplex = chkSimplex.Checked;

                DC.XmlProcessFile = txtXmlFile.Text;
                DC.XmlProcessFolder = txtXmlFolder.Text;
                DC.XmlProcessOutFolder = txtXmlOutFolder.Text;
                DC.XmlProcessTimeString = txtXmlTimes.Text;
                // XML processing is either SIMPLEXML or NONE; the file, folders and times are
                // stored whether or not it is enabled.
                DC.XmlProcessType = chkEnbXml.Checked ? FenveviaDropConfig.PdfXmlProcessType.SIMPLEXML : FenveviaDropConfig.PdfXmlProcessType.NONE;

                DC.NotifyFails = this.chkNotifyFail.Checked;
                DC.NotifyFailTime = txtNotifyFailTime.Text.jsParseInt();
                DC.NotifyEmail = txtNotifyEmailTo.Text;

                // The node text is rebuilt from the updated object, so a renamed configuration
                // shows its new title.
                _TN.Text = DC.ToNodeTitleString();
            }
            catch (Exception x)
            {
                FenveviaTracer.Error(x);
            }
            FenveviaTracer.Trace("() - return");
        }

        //
        // All the event handlers
        //
        private void cmbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            FenveviaTracer.Trace("()");
            // A call with no selection falls back to the first item. Setting the index raises this
            // handler again, nested, before the outer call goes on.
            if (cmbTemplates.SelectedIndex < 0)
                cmbTemplates.SelectedIndex = 0;
            m_WorkingTemplate = (FenveviaClientTemplateInfo)cmbTemplates.Items[cmbTemplates.SelectedIndex];
            if (m_WorkingTemplate != null)
            {
                txtTemplateDetails.Text = m_WorkingTemplate.GetDetails();
                // Choosing a template enables all editing controls, even for a configuration whose
                // Enabled box is clear; UpdatePanelsFromNode settles this afterwards.
                EnableControls(true);
            }
        }

        private void chkEnbSplit_CheckedChanged(object sender, EventArgs e)
        {
            FenveviaTracer.Trace("()");
            // Dependent controls need the box to be both enabled and checked, so a ticked split
            // still greys its fields when EnableControls(false) disables chkEnbSplit. Within
            // split, the page-count fields follow the page radio and the keyword fields follow the
            // keyword radio.
            bool bEnable = chkEnbSplit.Enabled && chkEnbSplit.Checked;
            lblSplitFolder.Enabled = bEnable;
            txtSplitFolder.Enabled = bEnable;
            rdoSplitKeyword.Enabled = bEnable;
            rdoSplitPage.Enabled = bEnable;
            lblSides.Enabled = bEnable && rdoSplitPage.Checked;
            txtSplitPageCount.Enabled = bEnable && rdoSplitPage.Checked;
            txtSplitKeyword.Enabled = bEnable && rdoSplitKeyword.Checked;
            txtSplitCoords.Enabled = bEnable && rdoSplitKeyword.Checked;
            ClientUtils.EnableFormButton(btnSplitKeywordDraw, bEnable && rdoSplitKeyword.Checked);
            lblFoundAt.Enabled = bEnable && rdoSplitKeyword.Checked;
            FenveviaTracer.Trace("() - return");
        }

        private void rdoSplitKeyword_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when the keyword radio gains or loses its check. It always applies the keyword
            // layout and moves focus to the keyword box.
            txtSplitKeyword.Enabled = true;
            txtSplitCoords.Enabled = true;
            lblFoundAt.Enabled = true;
            txtSplitPageCount.Enabled = false;
            lblSides.Enabled = false;
            ClientUtils.EnableFormButton(btnSplitKeywordDraw, true);
            txtSplitKeyword.Focus();
        }

        private void rdoSplitPage_CheckedChanged(object sender, EventArgs e)
        {
            txtSplitKeyword.Enabled = false;
            txtSplitCoords.Enabled = false;
            lblFoundAt.Enabled = false;
            ClientUtils.EnableFormButton(btnSplitKeywordDraw, false);
            txtSplitPageCount.Enabled = true;
            txtSplitPageCount.Focus();
            lblSides.Enabled = true;
            // The default of 2 sides is filled only when this radio is the checked one and the box
            // is empty. The text is then selected, so typing replaces it.
            if (txtSplitPageCount.Text.Length == 0 && rdoSplitPage.Checked)
            {
                txtSplitPageCount.Text = "2";
                txtSplitPageCount.Select(0, txtSplitPageCount.Text.Length);
            }
        }

        private void chkEnbMerge_CheckedChanged(object sender, EventArgs e)
        {
            FenveviaTracer.Trace("()");
            // Same both-enabled-and-checked rule as split: the matching-letter box and the merge
            // folder are usable only then.
            bool bEnable = chkEnbMerge.Enabled && chkEnbMerge.Checked;
            lblWithLetter.Enabled = bEnable;
            chkMatchingLetter.Enabled = bEnable;
            lblMergeFolder.Enabled = bEnable;
            txtMergeFolder.Enabled = bEnable;
        }

        private void chkEnbXml_CheckedChanged(object sender, EventArgs e)
        {
            FenveviaTracer.Trace("()");
            // The four XML labels and boxes follow the same rule.
            bool bEnable = chkEnbXml.Enabled && chkEnbXml.Checked;
            lblXmlFile.Enabled = bEnable;
            lblXmlFolder.Enabled = bEnable;
            lblXmlOutFolder.Enabled = bEnable;
            lblXmlTimes.Enabled = bEnable;
            txtXmlFile.Enabled = bEnable;
            txtXmlFolder.Enabled = bEnable;
            txtXmlOutFolder.Enabled = bEnable;
            txtXmlTimes.Enabled = bEnable;
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or clearing Enabled turns all editing controls on or off together.
            EnableControls(chkEnabled.Checked);
        }

        private void chkRecurse_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when recursion is being turned on and an inbox is set. The other folder
            // paths are tested with Has against the inbox path, and on a hit recursion is cleared
            // again. Setting Checked to false re-enters this handler, which then does nothing.
            if (chkRecurse.Checked && txtInboxFolder.Text.NotEmpty())
            {
                if (txtPostedFolder.Text.Has(txtInboxFolder.Text)
                 || txtFailedFolder.Text.Has(txtInboxFolder.Text)
                 || txtDoneFolder.Text.Has(txtInboxFolder.Text)
                 || txtSplitFolder.Text.Has(txtInboxFolder.Text)
                 || txtMergeFolder.Text.Has(txtInboxFolder.Text)
                 || txtXmlFolder.Text.Has(txtInboxFolder.Text)
                 || txtXmlOutFolder.Text.Has(txtInboxFolder.Text)
                 )
                {
                    MessageBox.Show("You cannot enable Inbox Recursion if one of the other folders (Posted/Failed/Done/Split/Merge/XML) is a sub-folder of the Inbox Folder. Recursion has been disabled.", Properties.Resources.Form1_msg_ConfigError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chkRecurse.Checked = false;
                }
            }
        }

        private void IconMenuItem_ClickOpen(System.Object Sender, System.EventArgs e)
        {
            // A minimised window has been hidden by Form1_Resize, so it must be shown before it is
            // restored. Activate brings the window forward in both cases.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        private void IconMenuItem_ClickExit(System.Object Sender, System.EventArgs e)
        {
            // The flag lets FormClosing really close instead of minimising.
            m_bReallyClose = true;
            this.Close();
        }

        private void Form1_Resize(System.Object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Minimising hides the window, leaving only the tray icon.
                this.Hide();
            }
        }

        private void Form1_Deactivate(System.Object sender, System.EventArgs e)
        {
        }

        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The window closes only after Exit or a start-up failure, when it is already
            // minimised, or with Ctrl held; the tray icon is then removed so it does not linger.
            // Any other close is cancelled and turned into a minimise, which Form1_Resize turns
            // into a hide.
            if (m_bReallyClose || this.WindowState == FormWindowState.Minimized || (ModifierKeys & Keys.Control) == Keys.Control)
            {
                try
                {
                    if (m_NotifyIcon != null)
                    {
                        m_NotifyIcon.Visible = false;
                        m_NotifyIcon.Icon = null;
                        m_NotifyIcon.Dispose();
                        m_NotifyIcon = null;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            FenveviaTracer.Trace("()");
            // The recursion check runs first and can clear chkRecurse before it is copied. The
            // value saved below has therefore passed the same test as a click on the box.
            chkRecurse_CheckedChanged(null, null);
            TreeNode TN = treeConfigs.SelectedNode;

            if (TN != null)
            {
                // Only the selected node's panels are copied here. The other nodes already hold
                // what was last loaded into or copied to their objects.
                lock (this.m_SelectLock)
                {
                    UpdateNodeFromPanels(TN);    // Make sure we have the latest
                }
            }

            // Now walk the whole tree and save everything
            List<TreeNode> lstNodes = new List<TreeNode>();
            // Nodes are collected depth first, parent before children (for example root, A, A's
            // children, then B), and saved together in that order.
            GetAllNodes(treeConfigs.Nodes, ref lstNodes);

            FenveviaDropConfig[] aConfigs = new FenveviaDropConfig[lstNodes.Count];
            for (int i = 0; i < lstNodes.Count; i++)
            {
                aConfigs[i] = (FenveviaDropConfig)lstNodes[i].Tag;
            }

            FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
            // All configurations are written in one call under the DROP_CLIENT settings.
            FenveviaDropConfig.SaveAllConfigs(cs, aConfigs);
            
            // Touch us to reload
            StreamWriter sw = null;
            try
            {
                FenveviaTracer.Trace("() - signalling service to reload configuration");
                // An empty reload.me file is created in the common data folder; the trace above
                // names this as the signal for the service to reload. A failure here is only
                // logged, after the configurations have already been saved.
                sw = new StreamWriter(Path.Combine(ProductSettings.CommonDataFolder, "reload.me"));
                sw.Write("");
            }
            catch (Exception x)
            {
                FenveviaTracer.Error(x);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
            
            FenveviaTracer.Trace("() - return");
        }

        private void InitialiseTree(FenveviaDropConfig[] _aConfigs)
        {
            FenveviaTracer.Trace("([_aConfigs={0}])", _aConfigs.Length);

            // Node images are indexed 0 for the folder used by configurations and 1 for labels.
            ImageList IL = new ImageList();
            IL.Images.Add(Properties.Resources.Folder);
            IL.Images.Add(Properties.Resources.Label);
            this.treeConfigs.ImageList = IL;

            // State images are indexed 0 good, 1 bad and 2 disabled, which are the values
            // WriteStatuses and CreateTreeNode use.
            ImageList SIL = new ImageList();
            SIL.Images.Add(Properties.Resources.StatusGood);
            SIL.Images.Add(Properties.Resources.StatusBad);
            SIL.Images.Add(Properties.Resources.StatusDisabled);
            this.treeConfigs.StateImageList = SIL;


            // We must have at least one TreeNode - the root
            TreeNode TN = CreateTreeNode(_aConfigs[0], true);
            this.treeConfigs.Nodes.Add(TN);

            // Now build the rest of the tree
            for (int i = 1; i < _aConfigs.Length; i++)
            {
                TreeNode TNK = CreateTreeNode(_aConfigs[i]);
                // Each parent is looked up anywhere in the tree by its Index, so it must come
                // earlier in the array. A configuration whose parent is not yet in the tree is
                // left out of it.
                TreeNode TNP = this.treeConfigs.FindSingleNode(_aConfigs[i].ParentIndex);
                if (TNP != null)
                    TNP.Nodes.Add(TNK);
            }

            TN.Expand();
        }

        private TreeNode CreateTreeNode(FenveviaDropConfig _DC, bool _bRoot = false)
        {
            // Names the node by the configuration's Index, which every FindSingleNode lookup
            // relies on, and keeps the configuration object in Tag.
            FenveviaTracer.Trace("(_DC={0}, _bRoot={1})", _DC.Title, _bRoot);
            TreeNode TN = new TreeNode(_DC.ToNodeTitleString());
            TN.Name = _DC.Index;
            TN.Tag = _DC;
            // Labels get the label image and no state image. Configurations get the folder image
            // and start in the disabled state until the first status arrives.
            TN.ImageIndex = _DC.ConfigType == FenveviaDropConfig.CfgType.LABEL ? 1 : 0;
            TN.SelectedImageIndex = TN.ImageIndex;
            TN.StateImageIndex = (_DC.ConfigType == FenveviaDropConfig.CfgType.LABEL ? -1 : 2);

            // Every menu item shares one click handler, which tells the items apart by their text
            // and finds their node through Tag.
            MenuItem mnuItem1 = new MenuItem(Properties.Resources.Form1_menu_AddConfig, treeConfigs_MenuItemClick);
            mnuItem1.Tag = TN;
            TN.ContextMenu = new ContextMenu(new MenuItem[] { mnuItem1 });
            MenuItem mnuItem2 = new MenuItem(Properties.Resources.Form1_menu_AddLabel, treeConfigs_MenuItemClick);
            mnuItem2.Tag = TN;
            TN.ContextMenu.MenuItems.Add(mnuItem2);
            // The root gets no Delete item. Non-root nodes are also greyed when disabled.
            if (!_bRoot)
            {
                MenuItem mnuItem3 = new MenuItem(Properties.Resources.Form1_menu_Delete, treeConfigs_MenuItemClick);
                mnuItem3.Tag = TN;
                TN.ContextMenu.MenuItems.Add(mnuItem3);
                TN.ForeColor = _DC.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
            }
            MenuItem sep = new MenuItem("-");
            TN.ContextMenu.MenuItems.Add(sep);
            MenuItem mnuItem4 = new MenuItem(Properties.Resources.Form1_menu_Refresh, treeConfigs_MenuItemClick);
            mnuItem4.Tag = TN;
            TN.ContextMenu.MenuItems.Add(mnuItem4);
            // The log, inbox and failed-folder items exist only for leaf configurations.
            if (_DC.ConfigType == FenveviaDropConfig.CfgType.LEAF)
            {
                MenuItem mnuItem5 = new MenuItem(Properties.Resources.Form1_menu_ViewLog, treeConfigs_MenuItemClick);
                mnuItem5.Tag = TN;
                TN.ContextMenu.MenuItems.Add(mnuItem5);
                sep = new MenuItem("-");
                TN.ContextMenu.MenuItems.Add(sep);

                MenuItem mnuItem6 = new MenuItem(Properties.Resources.Form1_menu_ViewInbox, treeConfigs_MenuItemClick);
                mnuItem6.Tag = TN;
                TN.ContextMenu.MenuItems.Add(mnuItem6);
                MenuItem mnuItem7 = new MenuItem(Properties.Resources.Form1_menu_ViewFailed, treeConfigs_MenuItemClick);
                mnuItem7.Tag = TN;
                TN.ContextMenu.MenuItems.Add(mnuItem7);
            }

            return TN;
        }

        private void treeConfigs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FenveviaTracer.Trace("()");
            TreeNode TN = ((TreeView)sender).SelectedNode;

            if (TN != null)
            {
                lock (m_SelectLock)
                {
                    // The newly selected node is highlighted in the theme colour, with white text
                    // when it is enabled and grey text otherwise.
                    TN.BackColor = ProductSettings.ThemeColour;
                    TN.ForeColor = ((FenveviaDropConfig)TN.Tag).Enabled ? Color.White : SystemColors.GrayText;
                    UpdatePanelsFromNode(TN);
                }
            }
        }

        private void treeConfigs_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            FenveviaTracer.Trace("()");
            // SelectedNode here is still the node being left, so its highlight is removed before
            // the selection moves.
            TreeNode TN = ((TreeView)sender).SelectedNode;

            if (TN != null)
            {
                lock (m_SelectLock)
                {
                    TN.BackColor = Color.White;
                    TN.ForeColor = SystemColors.WindowText; 
                    TN.ForeColor = ((FenveviaDropConfig)TN.Tag).Enabled ? SystemColors.WindowText : SystemColors.GrayText;
                }
            }
        }

        private void treeConfigs_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void treeConfigs_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = treeConfigs.GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right && tn != null)
            {
                // The node is selected as the button goes down, before the framework opens its
                // menu, so the panels show the node the menu acts on.
                treeConfigs.SelectedNode = tn;
            }
        }

        void treeConfigs_MenuItemClick(object sender, EventArgs e)
        {
            // Dispatches on the clicked item's text against the same resource strings
            // CreateTreeNode used, so those resource texts must stay distinct.
            MenuItem mi = (MenuItem)sender;
            TreeNode tn = (TreeNode)mi.Tag;
            string sName;
            string sFolder;


            if (mi.Text == Properties.Resources.Form1_menu_AddConfig)
            {
                sName = "";
                sFolder = "";
                // The input box returns a name and an inbox folder; an empty name falls back to
                // the new-configuration resource text.
                DialogResult res = FenveviaInputBox.Show(Properties.Resources.Form1_msg_EnterName, Properties.Resources.Form1_msg_Name, Properties.Resources.Form1_msg_InboxFolder, ref sName, ref sFolder);
                if (res == DialogResult.OK)
                {
                    if (sName.IsEmpty())
                        sName = Properties.Resources.Form1_msg_NewConfig;
                    // The child is created from the clicked node's configuration and saved at once
                    // on its own, without the rest of the tree. Selecting it then loads it into
                    // the panels.
                    FenveviaDropConfig DC = ((FenveviaDropConfig)tn.Tag).CreateChild(sName, sFolder, FenveviaDropConfig.CfgType.LEAF);
                    FenveviaTracer.Trace("() - Adding new node as child of {0}", tn.Name);
                    TreeNode TN = CreateTreeNode(DC);
                    tn.Nodes.Add(TN);
                    FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                    DC.Save(cs);
                    treeConfigs.Refresh();
                    treeConfigs.SelectedNode = TN;
                    FenveviaTracer.Trace("() - node added");
                }
            }
            else if (mi.Text == Properties.Resources.Form1_menu_AddLabel)
            {
                
                sName = "";
                DialogResult res = FenveviaInputBox.Show(Properties.Resources.Form1_msg_EnterLabel, Properties.Resources.Form1_msg_Name, ref sName);
                if (res == DialogResult.OK)
                {
                    if (sName.IsEmpty())
                        sName = Properties.Resources.Form1_msg_NewLabel;
                    FenveviaDropConfig DC = ((FenveviaDropConfig)tn.Tag).CreateChild(sName, null, FenveviaDropConfig.CfgType.LABEL);
                    // New labels are stored as disabled.
                    if (mi.Text == Properties.Resources.Form1_menu_AddLabel)
                        DC.Enabled = false;
                    FenveviaTracer.Trace("() - Adding new node as child of {0}", tn.Name);
                    TreeNode TN = CreateTreeNode(DC);
                    tn.Nodes.Add(TN);
                    FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                    DC.Save(cs);
                    treeConfigs.Refresh();
                    treeConfigs.SelectedNode = TN;
                    FenveviaTracer.Trace("() - node added");
                }
            }
            else if (mi.Text == Properties.Resources.Form1_menu_Delete)
            {
                FenveviaDropConfig DC = (FenveviaDropConfig)tn.Tag;
                // Deletion needs OK in a confirmation box. The configuration is removed from
                // storage before its node leaves the tree.
                if (MessageBox.Show(String.Format(Properties.Resources.Form1_msg_ConfirmDelete, DC.Title), Properties.Resources.Form1_msg_ConfirmRequired, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    FenveviaTracer.Trace("() - Deleting node {0}", tn.Name);
                    FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                    DC.Delete(cs);
                    tn.Remove();
                    tn = null;
                    FenveviaTracer.Trace("() - node deleted");
                }
            }
            else if (mi.Text == Properties.Resources.Form1_menu_Refresh)
            {
                FenveviaTracer.Trace("() - refreshing node {0}", tn.Name);
                lock (m_SelectLock)
                {
                    FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                    // The node gets a fresh object read from storage. Loading it into the panels
                    // and copying them straight back rebuilds the node text from the stored
                    // values.
                    FenveviaDropConfig DC = new FenveviaDropConfig(((FenveviaDropConfig)tn.Tag).Index, FenveviaDropConfig.CfgType.LEAF);
                    DC.Load(cs);
                    tn.Tag = DC;
                    UpdatePanelsFromNode(tn);
                    UpdateNodeFromPanels(tn);
                }
                SendKeys.Send("{ESC}");
            }
            else if (mi.Text == Properties.Resources.Form1_menu_ViewLog)
            {
                FenveviaTracer.Trace("() - viewing log for node {0}", tn.Name);
                FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                FenveviaDropConfig DC = new FenveviaDropConfig(((FenveviaDropConfig)tn.Tag).Index, FenveviaDropConfig.CfgType.LEAF);
                DC.Load(cs);
                try
                {
                    DirectoryInfo di = new DirectoryInfo(DC.LogFolder);
                    FileInfo[] afi = di.GetFiles("*.log");
                    // Log files are sorted oldest first by last write time, so the last element is
                    // the one written most recently. An empty or missing folder throws, and the
                    // no-log message is shown instead.
                    Array.Sort(afi,delegate(FileInfo a, FileInfo b) { return a.LastWriteTime.CompareTo(b.LastWriteTime); });
                    Process.Start(afi[afi.Length - 1].FullName);
                }
                catch (Exception x)
                {
                    FenveviaTracer.Error(x);
                    MessageBox.Show(Properties.Resources.Form1_err_NoLog, ProductSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (mi.Text == Properties.Resources.Form1_menu_ViewInbox || mi.Text == Properties.Resources.Form1_menu_ViewFailed)
            {
                FenveviaTracer.Trace("() - open inbox/failed for node {0}", tn.Name);
                FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                FenveviaDropConfig DC = new FenveviaDropConfig(((FenveviaDropConfig)tn.Tag).Index, FenveviaDropConfig.CfgType.LEAF);
                DC.Load(cs);
                // The chosen folder is handed to Process.Start, which opens it through the shell.
                Process.Start(mi.Text == Properties.Resources.Form1_menu_ViewInbox ? DC.InboxFolder : DC.FailedFolder);
                SendKeys.Send("{ESC}");
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            treeConfigs.Focus();
            // Close is posted rather than called, so it runs after Shown returns. The window is
            // not minimised and the flag is clear, so FormClosing cancels the close and minimises
            // to the tray, unless Ctrl is held.
            if (m_bInitMinimised)
                BeginInvoke(new MethodInvoker(Close));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick asks a new comms object for the monitors' statuses and the queued
                // messages. Any failure, such as no endpoint listening, is only logged, so the
                // timer keeps running.
                FenveviaClientComms cc = new FenveviaClientComms();
                string[] aStatus = cc.GetMonitorStatuses();
                this.WriteStatuses(aStatus);
                string[] aMessages = cc.GetMessages();
                this.WriteMessages(aMessages);
            }
            catch (EndpointNotFoundException x)
            {
                FenveviaTracer.Error(x);
            }
            catch (Exception x)
            {
                FenveviaTracer.Error(x);
            }

            try
            {
                // Start and Stop follow the service: Running enables only Stop, Stopped enables
                // only Start, and any other state disables both. Any failure here, including a
                // missing service, is ignored.
                IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
                using (ServiceController sc = new ServiceController(ProductSettings.GetServiceName(Feature.DROP_CLIENT)))
                {
                    EnableMenuItem(hSysMenu, ID_MENU_STOP, sc.Status == ServiceControllerStatus.Running ? MF_ENABLED : MF_DISABLED);
                    EnableMenuItem(hSysMenu, ID_MENU_START, sc.Status == ServiceControllerStatus.Stopped ? MF_ENABLED : MF_DISABLED);
                }
            }
            catch (Exception)
            { }

            // After the first tick, the poll runs every second.
            this.timer1.Interval = 1000;
            
        }

        private void WriteMessages(string[] _aMsgs)
        {
            foreach (string sMsg in _aMsgs)
            {
                // Each message is level~date~text. Splitting into at most three parts keeps any
                // '~' in the text, so "E~d~a~b" gives level "E", date "d" and text "a~b".
                string[] a = sMsg.Split(new char[] { '~' }, 3);
                ListViewItem li = new ListViewItem();
                li.Text = a[0];
                li.SubItems.Add(a[1]);
                li.SubItems.Add(a[2]);
                // The colour goes by the first letter of the level: E is red, W is dark goldenrod,
                // and anything else is dark green.
                if (a[0][0] == 'E')
                    li.ForeColor = Color.Red;
                else if (a[0][0] == 'W')
                    li.ForeColor = Color.DarkGoldenrod;
                else
                    li.ForeColor = Color.DarkGreen;
                this.lstMessages.Items.Add(li);
                this.lstMessages.Items[this.lstMessages.Items.Count - 1].EnsureVisible();
            }

            // The oldest rows are dropped so that at most 1000 remain: adding 5 rows to 998
            // removes the first 3.
            while (this.lstMessages.Items.Count > 1000)
                this.lstMessages.Items.RemoveAt(0);
        }

        private void WriteStatuses(string[] _aStatus)
        {
            foreach (string sStatus in _aStatus)
            {
                // In each status, the first field is a node name (its Index) and the third is a
                // code, where "0" means good.
                string[] a = sStatus.Split(new char[] { '~' });
                TreeNode tn = this.treeConfigs.FindSingleNode(a[0]);
                if (tn != null)
                {
                    int iStatus = tn.StateImageIndex;
                    // Disabled configurations always show state 2; others show 0 for code "0" and
                    // 1 for any other code.
                    tn.StateImageIndex = !((FenveviaDropConfig)tn.Tag).Enabled ? 2 : a[2] == "0" ? 0 : 1;
                    lock (m_SelectLock)
                    {
                        // When the selected node goes from bad to good, its panels are reloaded from storage.
                        if (iStatus == 1 && tn.StateImageIndex == 0 && tn == this.treeConfigs.SelectedNode)
                            UpdatePanelsFromNode(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list of all the nodes in the tree.
        /// </summary>
        /// <param name="_Nodes">The nodes you want info about, init with null or the root Nodes property for all nodes</param>
        /// <param name="_listOut">The list to be filled</param>
        public void GetAllNodes(TreeNodeCollection _Nodes, ref List<TreeNode> _listOut)
        {
            // Walks depth first, parent before children. The list is only appended to, so pass an
            // empty list to get just these nodes.
            foreach (System.Windows.Forms.TreeNode theNode in _Nodes)
            {
                _listOut.Add(theNode);
                this.GetAllNodes(theNode.Nodes, ref _listOut);
            }
        }

        /// <summary>
        /// Returns a unique name to use when creating a new node in the tree
        /// </summary>
        /// <param name="_Nodes">The nodes you want info about</param>
        /// <param name="_sName">The name you'd like to use</param>
        /// <returns></returns>
        public string GetUniqueName(TreeNodeCollection _Nodes, string _sName)
        {
            // Tries the name, then "name 1", "name 2" and so on, searching only this collection's
            // direct keys, and returns the first free one. The loop checks up to "name 97"; if all
            // are taken, it returns "name 98" without checking it.
            string sNewName = _sName;
            for (int i = 1; i < 100; i++)
            {
                TreeNode[] th = _Nodes.Find(sNewName, false);
                if (th.Length == 0)
                    return sNewName;
                sNewName = String.Format("{0} {1}", _sName, i);
            }
            return sNewName;
        }

        protected override void WndProc(ref Message m)
        {
            // Intercept the activate message from another instance

            if (m.Msg == DropClientMgrProgram.WM_DROPCLIENTACTIVATE)
            {
                // Another instance asks for activation with this message, and only the expected
                // wParam and lParam restore the window. Every message handled in these branches,
                // including an activation message with other parameters, skips base.WndProc.
                if (m.WParam.ToInt32() == DropClientMgrProgram.wParam)
                {
                    if (m.LParam.ToInt32() == DropClientMgrProgram.lParam)
                    {
                        IconMenuItem_ClickOpen(null, null);
                    }
                }
            }
            else if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == ID_MENU_STOP)
            {
                // Stop and Start act on the service at once and flip the two menu items straight
                // away, without waiting for the state change. The timer later sets the items from
                // the real status.
                ServiceController sc = new ServiceController(ProductSettings.GetServiceName(Feature.DROP_CLIENT));
                sc.Stop();
                IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
                EnableMenuItem(hSysMenu, ID_MENU_START, MF_ENABLED);
                EnableMenuItem(hSysMenu, ID_MENU_STOP, MF_DISABLED);
            }
            else if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == ID_MENU_START)
            {
                ServiceController sc = new ServiceController(ProductSettings.GetServiceName(Feature.DROP_CLIENT));
                sc.Start();
                IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
                EnableMenuItem(hSysMenu, ID_MENU_START, MF_DISABLED);
                EnableMenuItem(hSysMenu, ID_MENU_STOP, MF_ENABLED);
            }
            else if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == ID_MENU_URL)
            {
                FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                // The URL is read from and written to the DROP_CLIENT settings, but it is compared
                // with the URL the current wrapper uses. A change takes effect only after a
                // restart.
                string sUrl = cs["WebService URL"];
                DialogResult res = FenveviaInputBox.Show("Server URL", "Enter new Server URL", ref sUrl);
                if (res == DialogResult.OK)
                {
                    if (sUrl != m_WebServerAPI.Url)
                    {
                        cs["WebService URL"] = sUrl;
                        MessageBox.Show("You must restart the Drop Folder Service AND Manager before the new setting will take effect.", ProductSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == ID_MENU_SMTP)
            {
                FenveviaConfigSettings cs = ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false);
                // The SMTP server is compared with the stored value and written back only when it
                // changed.
                string sUrl = cs["SMTP server"];
                DialogResult res = FenveviaInputBox.Show("SMTP server", "Enter new SMTP server", ref sUrl);
                if (res == DialogResult.OK)
                {
                    if (sUrl != cs["SMTP server"])
                    {
                        cs["SMTP server"] = sUrl;
                        MessageBox.Show("You must restart the Drop Folder Service AND Manager before the new setting will take effect.", ProductSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
                base.WndProc(ref m);
        }

        private void LoadTranslations()
        {
			FenveviaTracer.Trace("()");

            // Designer texts are replaced with translated resource strings once the form has
            // loaded.
            this.btnSave.Text = Properties.Resources.Form1_Designer_Save;
            this.lblEnbMerge.Text = Properties.Resources.Form1_Designer_Enable_Merge;
            this.lblMergeFolder.Text = Properties.Resources.Form1_Designer_Merge_Folder;
            this.lblDone.Text = Properties.Resources.Form1_Designer_Done_Folder;
            this.lblName.Text = Properties.Resources.Form1_Designer_Name;
            this.lblInbox.Text = Properties.Resources.Form1_Designer_Inbox_Folder;
            this.lblFailed.Text = Properties.Resources.Form1_Designer_Failed_Folder;
            this.lblLog.Text = Properties.Resources.Form1_Designer_Log_Folder;
            this.lblPosted.Text = Properties.Resources.Form1_Designer_Posted_Folder;
            this.lblEnabled.Text = Properties.Resources.Form1_Designer_Enabled;
            this.lblUser.Text = Properties.Resources.Form1_Designer_Username;
            this.lblPassword.Text = Properties.Resources.Form1_Designer_Password;
            this.chkSimplex.Text = Properties.Resources.Form1_Designer_Simplex;
            this.chkColour.Text = Properties.Resources.Form1_Designer_Colour;
            this.chkFirst.Text = Properties.Resources.Form1_Designer_First_Class;
            this.lblEnbSplit.Text = Properties.Resources.Form1_Designer_Enable_Split;
            this.lblSplitFolder.Text = Properties.Resources.Form1_Designer_Split_Folder;
            this.rdoSplitKeyword.Text = Properties.Resources.Form1_Designer_Split_By_Keyword;
            this.lblSides.Text = Properties.Resources.Form1_Designer_Sides;
            this.rdoSplitPage.Text = Properties.Resources.Form1_Designer_Split_Every;
            this.lblFoundAt.Text = Properties.Resources.Form1_Designer_Found_In_Area;

            FenveviaTracer.Trace("return");
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Items are appended when the handle is created, so they exist whenever the timer and
            // WndProc look for them. A separator comes first, then Stop, Start, URL and SMTP.
            IntPtr hSysMenu = GetSystemMenu(this.Handle, false);
            AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
            AppendMenu(hSysMenu, MF_STRING, ID_MENU_STOP,  Properties.Resources.Form1_Designer_Stop_Service);
            AppendMenu(hSysMenu, MF_STRING, ID_MENU_START, Properties.Resources.Form1_Designer_Start_Service);
            AppendMenu(hSysMenu, MF_STRING, ID_MENU_URL,   Properties.Resources.Form1_Designer_Change_Url);
            AppendMenu(hSysMenu, MF_STRING, ID_MENU_SMTP,  "Set SMTP server");
        }

        private void btnSplitKeywordDraw_MouseClick(object sender, MouseEventArgs e)
        {
            // The button toggles on its text. The Draw text opens a document for preview, and
            // "OK", which is set once a preview is shown, closes the preview again.
            if (btnSplitKeywordDraw.Text == Properties.Resources.Form1_split_Draw)
            {
                OpenFileDialog OFD = new OpenFileDialog();

                OFD.Title = ProductSettings.ProductName + " -- Open an example of the PDF or Word file that will be dropped into the folder";
                OFD.Filter = "PDF and Word Files|*.pdf;*.doc;*.docx;*.rtf";
                OFD.RestoreDirectory = true;
                OFD.Multiselect = false;
                if (OFD.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        string sFile = OFD.FileName;
                        FileInfo fi = new FileInfo(sFile);
                        m_sScanFileName = fi.FullName;
                        // Only PDF and Word files pass. A Word file is converted to a temporary
                        // PDF, whose path is then used for the preview and the scan.
                        if (!ClientUtils.IsPdfDoc(fi.Name) && !ClientUtils.IsWordDoc(fi.Name))
                           throw new Exception("Only PDF and WORD files can be opened");
                        if (ClientUtils.IsWordDoc(m_sScanFileName))
                        {
                            string tmpFile = Utils.GetLocalTempFileName(".pdf");
                            m_sScanFileName = PdfConverter.ConvertWordToPdf(m_sScanFileName, tmpFile);
                        }
                        // The preview covers the tree panel with a portrait height of width ×
                        // 1.415, so a width of 509 gives 720.
                        float h = panel1.Size.Width * 1.415f;
                        pctPreview.Visible = true;
                        pctPreview.Location = panel1.Location;
                        pctPreview.Size = new Size(panel1.Size.Width, (int)h);
                        pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                        FenveviaClientLetterInfo lti = new FenveviaClientLetterInfo(m_sScanFileName);
                        // The preview image name is taken first; then the PDF is loaded and the
                        // preview image of page 1 is created under that name.
                        string sPreviewImageFileName = lti.GetPreviewImageFileName(null, 1, false, true);
                        lti.LoadFromPdfFile(false, null);
                        lti.CreatePreviewImageFile(null, 1, false, true, lti.Paper);

                        if (lti.Paper.Orientation == FenveviaPaperOrientation.Landscape)
                        {
                            // A landscape page instead gets a height of width / 1.415 (509 gives
                            // 359) and is centred vertically: 518 / 2 - 359 / 2 = 259 - 179 = 80.
                            h = pctPreview.Size.Width / 1.415f;
                            pctPreview.Size = new Size(pctPreview.Size.Width, (int)h);
                            pctPreview.BorderStyle = BorderStyle.FixedSingle;
                            pctPreview.Location = new Point(pctPreview.Location.X, (panel1.Height / 2) - (pctPreview.Size.Height / 2));
                        }
                        pctPreview.ImageLocation = sPreviewImageFileName;
                        pctPreview.BringToFront();

                        // The tree panel is hidden behind the preview, and the "OK" text puts the
                        // mouse handlers into drawing mode.
                        panel1.Visible = false;
                        btnSplitKeywordDraw.Text = "OK";
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show("Error : " + x.Message, ProductSettings.ProductName + " " + Properties.Resources.Form1_err_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                btnSplitKeywordDraw.Text = Properties.Resources.Form1_split_Draw;
                pctPreview.Visible = false;
                panel1.Visible = true;

            }
        }

        private bool isDrawing()
        {
            // Drawing mode is signalled only by the button text, so this literal must match the
            // text set in the click handler.
            return btnSplitKeywordDraw.Text == "OK";
        }

        private void pctPreview_MouseEnter(object sender, EventArgs e)
        {
            if (isDrawing())
                this.Cursor = Cursors.Cross;
        }

        private void pctPreview_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pctPreview_MouseDown(object sender, MouseEventArgs e)
        {
            if (isDrawing())
            {
                // A mouse-down starts a new scan session on the previewed file; MouseMove then
                // shows its coordinates as the mouse moves.
                m_DrawAndScan = new FenveviaDrawAndScan(m_sScanFileName, pctPreview);
                m_DrawAndScan.Start();
            }
        }

        private void pctPreview_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDrawing() && m_DrawAndScan != null)
            {
                m_DrawAndScan.Stop();
                // On release, the area and the text found in it fill the coordinates and keyword
                // boxes, and the session ends.
                txtSplitCoords.Text = m_DrawAndScan.GetCoordinatesText();
                txtSplitKeyword.Text = m_DrawAndScan.ScannedText;
                m_DrawAndScan = null;
            }
        }

        private void pctPreview_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_DrawAndScan != null)
            {
                txtSplitCoords.Text = m_DrawAndScan.GetCoordinatesText();
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is always let through; any character that is invalid in a file name is
            // dropped.
            if (e.KeyChar!= (char)8)
            {
                char[] aInvalid = Path.GetInvalidFileNameChars();
                foreach (char c in aInvalid)
                {
                    if (c == e.KeyChar)
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }

        }

        private void chkNotifyFail_CheckedChanged(object sender, EventArgs e)
        {
            // The interval and the email address are editable only while failure notification is
            // ticked.
            this.txtNotifyFailTime.Enabled = this.chkNotifyFail.Checked;
            this.txtNotifyEmailTo.Enabled = this.chkNotifyFail.Checked;
        }

        private void txtNotifyFailTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as backspace reach the box.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Setting the text re-runs this handler, which then accepts "1".
        /// </summary>
        void txtNotifyFailTime_TextChanged(object sender, EventArgs e)
        {
            // Any value other than "0" (notify on every failure) that parses as 0 or less,
            // including an empty box, is reset to 1.
            if (txtNotifyFailTime.Text != "0" && txtNotifyFailTime.Text.jsParseInt() <= 0)
                txtNotifyFailTime.Text = "1";
        }
    }

    public static partial class TreeViewExtensions
    {
        /// <summary>
        /// Searches the whole tree below the collection by node key, which CreateTreeNode sets to
        /// the configuration's Index. It returns the first match, or null when there is none.
        /// </summary>
        public static TreeNode FindSingleNode(this TreeNodeCollection coll, string s)
        {
            TreeNode[] result = coll.Find(s, true);
            return result.Length == 0 ? null : result[0];
        }
    }    
}

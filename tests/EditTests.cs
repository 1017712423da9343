/*
 * Tests editing drop configurations in the form's tree. Each test seeds the sample settings,
 * starts the form, and drives its controls and node menus through reflection and queued dialog
 * answers. It then checks the stored settings, where the sample holds the root label as
 * DropConfig.1 and the leaf "Sample Letters" as DropConfig.2. Adding and deleting are checked in
 * the settings straight away, and field edits after Save.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Raldator.ClientLibUtils;
using Raldator.LibUtils;

namespace DropClientManager.Tests
{
    [TestFixture]
    public class EditTests : FormTestBase
    {
        /// <summary>
        /// Paths under the test's own home folder, which is removed after each test.
        /// </summary>
        private string Folder(string _sName)
        {
            return Path.Combine(m_sHome, _sName);
        }

        [Test]
        public void SaveKeepsEveryValueOfTheLeaf()
        {
            Seed();
            Form1 f = Start();
            TreeNode tn = Select(f, "Sample Letters");
            Get<TextBox>(f, "txtName").Text = "Invoices";
            Get<TextBox>(f, "txtInboxFolder").Text = Folder("In");
            Get<TextBox>(f, "txtPostedFolder").Text = Folder("Posted");
            Get<CheckBox>(f, "chkRecurse").Checked = true;
            Get<CheckBox>(f, "chkFirst").Checked = true;
            Get<CheckBox>(f, "chkColour").Checked = true;
            Get<CheckBox>(f, "chkSimplex").Checked = false;
            Get<CheckBox>(f, "chkEnbSplit").Checked = true;
            Get<RadioButton>(f, "rdoSplitPage").Checked = true;
            // "abc" is not a page count; the asserts below show it stored and reloaded as "1".
            Get<TextBox>(f, "txtSplitPageCount").Text = "abc";
            Get<TextBox>(f, "txtSplitFolder").Text = Folder("Split");
            Get<CheckBox>(f, "chkEnbMerge").Checked = true;
            Get<CheckBox>(f, "chkMatchingLetter").Checked = true;
            Get<CheckBox>(f, "chkEnbXml").Checked = true;
            Get<TextBox>(f, "txtXmlFile").Text = Folder("control.xml");
            Get<TextBox>(f, "txtXmlFolder").Text = Folder("Xml");
            Get<TextBox>(f, "txtXmlOutFolder").Text = Folder("XmlOut");
            Get<TextBox>(f, "txtXmlTimes").Text = "09:00,17:00";
            Get<CheckBox>(f, "chkNotifyFail").Checked = true;
            Get<TextBox>(f, "txtNotifyFailTime").Text = "5";
            Get<TextBox>(f, "txtNotifyEmailTo").Text = "ops@example.com";
            Get<Button>(f, "btnSave").PerformClick();

            FenveviaConfigSettings cs = Settings;
            Assert.AreEqual("Invoices", cs["DropConfig.2.Title"]);
            Assert.AreEqual(Folder("In"), cs["DropConfig.2.InboxFolder"]);
            Assert.AreEqual("True", cs["DropConfig.2.RecurseInbox"]);
            Assert.AreEqual("PAGE", cs["DropConfig.2.SplitType"]);
            Assert.AreEqual("1", cs["DropConfig.2.SplitPages"]);
            Assert.AreEqual("WITHLETTER", cs["DropConfig.2.MergeType"]);
            Assert.AreEqual("SIMPLEXML", cs["DropConfig.2.XmlProcessType"]);
            Assert.AreEqual("ops@example.com", cs["DropConfig.2.NotifyEmail"]);
            Assert.AreEqual("Invoices", tn.Text);
            // Save also leaves reload.me in the common data folder, the folder shared with the
            // Drop Folder Service.
            Assert.IsTrue(File.Exists(Path.Combine(ProductSettings.CommonDataFolder, "reload.me")));
            // The form is disposed and a new one started, so the values below come back from the
            // saved settings rather than from the old form.
            f.Dispose();

            f = Start();
            Select(f, "Invoices");
            Assert.AreEqual(Folder("Posted"), Get<TextBox>(f, "txtPostedFolder").Text);
            Assert.IsTrue(Get<CheckBox>(f, "chkRecurse").Checked);
            Assert.IsTrue(Get<CheckBox>(f, "chkColour").Checked);
            Assert.IsFalse(Get<CheckBox>(f, "chkSimplex").Checked);
            Assert.IsTrue(Get<RadioButton>(f, "rdoSplitPage").Checked);
            Assert.AreEqual("1", Get<TextBox>(f, "txtSplitPageCount").Text);
            Assert.IsTrue(Get<CheckBox>(f, "chkMatchingLetter").Checked);
            Assert.AreEqual("09:00,17:00", Get<TextBox>(f, "txtXmlTimes").Text);
            Assert.AreEqual("5", Get<TextBox>(f, "txtNotifyFailTime").Text);
        }

        [Test]
        public void AddNewConfigSavesAndSelectsTheNewLeaf()
        {
            Seed();
            Form1 f = Start();
            TreeNode tnRoot = Select(f, "Drop Folders");

            // TypeIn fills the dialog's text boxes in order, here the name and then the inbox
            // folder.
            Answers.Enqueue(TypeIn("Payslips", Folder("Payslips")));
            NodeMenu(tnRoot, "Add New Config").PerformClick();
            // The new config follows Sample Letters, so it is the root's second child.
            TreeNode tn = tnRoot.Nodes[1];
            Assert.AreEqual("Payslips", tn.Text);
            Assert.AreSame(tn, Get<TreeView>(f, "treeConfigs").SelectedNode);
            // The config is built as a LABEL, so LEAF after Load shows the type was read from the
            // settings; ParentIndex "1" is the root's.
            FenveviaDropConfig DC = new FenveviaDropConfig(tn.Name, FenveviaDropConfig.CfgType.LABEL);
            DC.Load(Settings);
            Assert.AreEqual(FenveviaDropConfig.CfgType.LEAF, DC.ConfigType);
            Assert.AreEqual("1", DC.ParentIndex);
            Assert.AreEqual(Folder("Payslips"), DC.InboxFolder);
            Assert.IsTrue(DC.Enabled);
            // tn.Name, which the config is built from, is appended at the end of the DropConfigs
            // list.
            StringAssert.EndsWith("," + tn.Name, Settings["DropConfigs"]);

            // Empty answers still add a leaf, named "<New>".
            Answers.Enqueue(TypeIn("", ""));
            NodeMenu(tnRoot, "Add New Config").PerformClick();
            Assert.AreEqual("<New>", tnRoot.Nodes[2].Text);

            Answers.Enqueue(Cancel);
            NodeMenu(tnRoot, "Add New Config").PerformClick();
            // A cancelled dialog adds nothing: three children remain, and the four configs are the
            // root, Sample Letters and the two new ones.
            Assert.AreEqual(3, tnRoot.Nodes.Count);
            Assert.AreEqual(4, FenveviaDropConfig.LoadAllConfigs(Settings).Length);
        }

        [Test]
        public void ARightClickSelectsTheNodeItsMenuActsOn()
        {
            Seed();
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "treeConfigs");
            TreeNode tn = tv.Nodes[0].Nodes[0];
            // A right click five pixels inside the first child's bounds, so the hit test finds
            // that node.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, tn.Bounds.X + 5, tn.Bounds.Y + 5, 0);
            Call(tv, "OnMouseDown", e);
            Assert.AreSame(tn, tv.SelectedNode);
            Assert.AreEqual("Sample Letters", Get<TextBox>(f, "txtName").Text);

            Answers.Enqueue(TypeIn("Invoices", Folder("Invoices")));
            NodeMenu(tn, "Add New Config").PerformClick();
            // The mouse-up that follows the menu leaves the new node selected instead of going
            // back to the clicked one.
            Call(tv, "OnMouseUp", e);
            Assert.AreEqual("Invoices", tv.SelectedNode.Text);
        }

        [Test]
        public void AddNewLabelSavesADisabledLabel()
        {
            Seed();
            Form1 f = Start();
            TreeNode tnRoot = Select(f, "Drop Folders");
            Answers.Enqueue(TypeIn(""));
            NodeMenu(tnRoot, "Add New Label").PerformClick();

            TreeNode tn = tnRoot.Nodes[1];
            Assert.AreEqual("<New Label>", tn.Text);
            // Built as a LEAF so that LABEL after Load comes from the settings; the empty name
            // gives "<New Label>", and the label gets no state image.
            FenveviaDropConfig DC = new FenveviaDropConfig(tn.Name, FenveviaDropConfig.CfgType.LEAF);
            DC.Load(Settings);
            Assert.AreEqual(FenveviaDropConfig.CfgType.LABEL, DC.ConfigType);
            Assert.IsFalse(DC.Enabled);
            Assert.AreEqual(-1, tn.StateImageIndex);
        }

        [Test]
        public void DeleteRemovesTheNodeForGoodOnlyWhenConfirmed()
        {
            Seed();
            Form1 f = Start();
            // The root has no Delete item.
            Assert.IsNull(NodeMenu(Select(f, "Drop Folders"), "Delete"));
            TreeNode tn = Select(f, "Sample Letters");

            // Cancel on the confirmation keeps both the node and its stored title.
            Answers.Enqueue(Cancel);
            NodeMenu(tn, "Delete").PerformClick();
            Assert.AreEqual(1, Get<TreeView>(f, "treeConfigs").Nodes[0].Nodes.Count);
            Assert.AreEqual("Sample Letters", Settings["DropConfig.2.Title"]);

            // No answer is queued, so the answerer confirms with OK. The config leaves the
            // settings at once, and DropConfigs keeps only the root's "1".
            NodeMenu(tn, "Delete").PerformClick();
            Assert.AreEqual(0, Get<TreeView>(f, "treeConfigs").Nodes[0].Nodes.Count);
            Assert.AreEqual("", Settings["DropConfig.2.Title"]);
            Assert.AreEqual("1", Settings["DropConfigs"]);

            // A Save after the delete must not write the deleted config back.
            Get<Button>(f, "btnSave").PerformClick();
            Assert.AreEqual(1, FenveviaDropConfig.LoadAllConfigs(Settings).Length);
            Assert.AreEqual("", Settings["DropConfig.2.Title"]);
        }

        [Test]
        public void RefreshGivesBackTheStoredValues()
        {
            Seed();
            Form1 f = Start();
            TreeNode tn = Select(f, "Sample Letters");
            // Refresh drops this unsaved edit and shows the stored user name again.
            Get<TextBox>(f, "txtUsername").Text = "unsaved";
            NodeMenu(tn, "Refresh").PerformClick();
            Assert.AreEqual("demo", Get<TextBox>(f, "txtUsername").Text);

            TreeNode tnRoot = Select(f, "Drop Folders");
            // Refreshing the root keeps it a LABEL, and Save stores it as one.
            NodeMenu(tnRoot, "Refresh").PerformClick();
            Assert.AreEqual(FenveviaDropConfig.CfgType.LABEL, ((FenveviaDropConfig)tnRoot.Tag).ConfigType);
            Get<Button>(f, "btnSave").PerformClick();
            Assert.AreEqual("LABEL", Settings["DropConfig.1.ConfigType"]);
        }

        [Test]
        public void FormRules()
        {
            FenveviaConfigSettings cs = Seed();
            // The seeded posted folder is moved under the inbox, giving recursion a folder inside
            // the inbox to refuse on.
            cs["DropConfig.2.PostedFolder"] = Path.Combine(cs["DropConfig.2.InboxFolder"], "Posted");
            Form1 f = Start();
            Select(f, "Sample Letters");

            // Recursion is refused while another folder lies under the inbox, also on Save.
            CheckBox chkRecurse = Get<CheckBox>(f, "chkRecurse");
            chkRecurse.Checked = true;
            // The check is undone at once, and the refusal is the last dialog shown.
            Assert.IsFalse(chkRecurse.Checked);
            StringAssert.StartsWith("You cannot enable Inbox Recursion", Shown[Shown.Count - 1]);
            Get<TextBox>(f, "txtPostedFolder").Text = Folder("Posted");
            chkRecurse.Checked = true;
            // The posted folder is now outside, but a merge folder under the inbox makes Save
            // clear the check and store False.
            Get<TextBox>(f, "txtMergeFolder").Text = Path.Combine(cs["DropConfig.2.InboxFolder"], "Merge");
            Get<Button>(f, "btnSave").PerformClick();
            Assert.IsFalse(chkRecurse.Checked);
            Assert.AreEqual("False", Settings["DropConfig.2.RecurseInbox"]);

            // The notify time takes digits only; "0" (every failure) stays, and empty becomes "1".
            Assert.IsTrue(KeyRefused(f, "txtNotifyFailTime", 'a'));
            Assert.IsFalse(KeyRefused(f, "txtNotifyFailTime", '7'));
            TextBox txtTime = Get<TextBox>(f, "txtNotifyFailTime");
            txtTime.Text = "0";
            Assert.AreEqual("0", txtTime.Text);
            txtTime.Text = "";
            Assert.AreEqual("1", txtTime.Text);

            // The name refuses characters that are invalid in file names.
            Assert.IsTrue(KeyRefused(f, "txtName", Path.GetInvalidFileNameChars()[0]));
            // Backspace, character 8, passes so the name can still be edited.
            Assert.IsFalse(KeyRefused(f, "txtName", (char)8));

            // A disabled leaf shows its values greyed.
            Get<CheckBox>(f, "chkEnabled").Checked = false;
            Assert.IsFalse(Get<TextBox>(f, "txtInboxFolder").Enabled);
            Assert.IsFalse(Get<ComboBox>(f, "cmbTemplates").Enabled);

            // A label shows only the folders panel, without Enabled.
            Select(f, "Drop Folders");
            Assert.IsTrue(Get<ExpanderPanel>(f, "expanelFolders").Visible);
            Assert.IsFalse(Get<ExpanderPanel>(f, "expanelUser").Visible);
            Assert.IsFalse(Get<ExpanderPanel>(f, "expanelNotify").Visible);
            Assert.IsFalse(Get<CheckBox>(f, "chkEnabled").Visible);
        }

        /// <summary>
        /// Calls the text box's KeyPress handler directly; a handler that refuses the key sets
        /// Handled, which is what this returns.
        /// </summary>
        private static bool KeyRefused(Form1 _Form, string _sTextBox, char _c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(_c);
            Call(_Form, _sTextBox + "_KeyPress", Get<TextBox>(_Form, _sTextBox), e);
            return e.Handled;
        }
    }
}

/*
 * Starts the manager through its Main entry with given arguments and checks the opened window. The
 * checks cover the title with version, the tree, the first selection, panel values, expander
 * layout and trace lines. They also cover the hidden start for -startup and the message shown when
 * no settings were seeded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Raldator.ClientLibUtils;

namespace DropClientManager.Tests
{
    [TestFixture]
    public class StartTests : FormTestBase
    {
        [Test]
        public void MainOpensTheTreeOnTheFirstConfiguration()
        {
            Seed();
            // RunMain hands the running form to the callback. The trace is read after RunMain
            // returns, so entries from both Main and the form constructor are expected there.
            RunMain(new string[0], f =>
            {
                Assert.IsTrue(f.Visible);
                Assert.AreEqual("Fenvevia Web Client - v" + ClientUtils.VERSION_NUMBER, f.Text);
                TreeView tv = Get<TreeView>(f, "treeConfigs");
                Assert.AreEqual("Drop Folders", tv.Nodes[0].Text);
                Assert.AreEqual("Sample Letters", tv.Nodes[0].Nodes[0].Text);
                // The root configuration is selected first, not the leaf, so the root's values
                // fill the panels.
                Assert.AreSame(tv.Nodes[0], tv.SelectedNode);
                Assert.AreEqual("Drop Folders", Get<TextBox>(f, "txtName").Text);
                Assert.AreEqual(3, Get<ListView>(f, "lstMessages").Columns.Count);

                // Selecting the leaf loads its folder, user, print and notify settings into the
                // panels.
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                Assert.AreEqual(Path.Combine(m_sHome, "DropFolders/Inbox"), Get<TextBox>(f, "txtInboxFolder").Text);
                Assert.AreEqual("demo", Get<TextBox>(f, "txtUsername").Text);
                Assert.IsTrue(Get<CheckBox>(f, "chkSimplex").Checked);
                Assert.AreEqual("5", Get<TextBox>(f, "txtNotifyFailTime").Text);

                ExpanderPanel ep = Get<ExpanderPanel>(f, "expanelFolders");
                Assert.AreEqual("Folders = Sample Letters", ep.Controls[0].Text);
                // Clicking the header expands the panel to 320 and moves the next panel to 4
                // pixels below it. A second click restores the collapsed height and keeps the same
                // gap.
                int iCollapsed = ep.Height;
                Call(ep.Controls[0], "OnClick", EventArgs.Empty);
                Assert.AreEqual(320, ep.Height);
                Assert.AreEqual(ep.Bottom + 4, Get<ExpanderPanel>(f, "expanelUser").Top);
                Call(ep.Controls[0], "OnClick", EventArgs.Empty);
                Assert.AreEqual(iCollapsed, ep.Height);
                Assert.AreEqual(ep.Bottom + 4, Get<ExpanderPanel>(f, "expanelUser").Top);
            });
            string sTrace = File.ReadAllText(Settings["TraceFile-Manager"]);
            StringAssert.Contains("DropClientMgrProgram.Main()", sTrace);
            StringAssert.Contains("Form1..ctor(_bMinimise=False)", sTrace);
        }

        [Test]
        public void StartupSwitchStartsHidden()
        {
            Seed();
            RunMain(new string[] { "-startup" }, f => Assert.IsFalse(f.Visible));
        }

        [Test]
        public void NoSettingsShowsNoConfigLoaded()
        {
            // Without Seed there are no settings, so the form reports that no config is loaded.
            Start();
            CollectionAssert.Contains(Shown, "No Config Loaded");
        }
    }
}

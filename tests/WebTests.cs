/*
 * Checks how the manager form works with the web service. This covers logging in when a leaf is
 * selected, listing templates and enabling options per template, and showing server errors. It
 * also covers hiding panels named in the server file's ClientOptions and changing the server URL
 * and SMTP server from the system menu. Dialogs are answered through the Answers queue, and shown
 * messages are read from Shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Raldator.ClientLibUtils;
using Raldator.LibUtils;

namespace DropClientManager.Tests
{
    [TestFixture]
    public class WebTests : FormTestBase
    {
        /// <summary>
        /// The standard Windows system command message; SysCommand sends it with a menu id as its
        /// wParam.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;

        [Test]
        public void SelectingTheLeafLogsInAndListsTheUsersTemplates()
        {
            Seed();
            Form1 f = Start();
            Select(f, "Sample Letters");
            ComboBox cmb = Get<ComboBox>(f, "cmbTemplates");
            // Items are compared as strings, and the first template is preselected with its
            // details shown.
            Assert.AreEqual(new object[] { "Standard Letter", "Economy Letter" }, Array.ConvertAll(ItemsOf(cmb), o => (object)o.ToString()));
            Assert.AreEqual("Standard Letter", cmb.Text);
            StringAssert.Contains("Plain A4 letter", Get<Label>(f, "txtTemplateDetails").Text);
            Assert.IsTrue(Get<CheckBox>(f, "chkFirst").Enabled);
            Assert.IsTrue(Get<CheckBox>(f, "chkColour").Enabled);
            Assert.IsTrue(Get<CheckBox>(f, "chkSimplex").Enabled);

            // Picking the second template disables the first-class, colour and simplex checkboxes,
            // and no message appears along the way.
            cmb.SelectedIndex = 1;
            StringAssert.Contains("Second class, monochrome and duplex only", Get<Label>(f, "txtTemplateDetails").Text);
            Assert.IsFalse(Get<CheckBox>(f, "chkFirst").Enabled);
            Assert.IsFalse(Get<CheckBox>(f, "chkColour").Enabled);
            Assert.IsFalse(Get<CheckBox>(f, "chkSimplex").Enabled);
            CollectionAssert.IsEmpty(Shown);
        }

        [Test]
        public void AWrongPasswordShowsTheServersMessageAndKeepsTheSavedTemplate()
        {
            // With the login refused, the server's message is shown and the combo holds only the
            // saved template, which saving writes back unchanged.
            Seed()["DropConfig.2.Password"] = "wrong";
            Form1 f = Start();
            Select(f, "Sample Letters");
            CollectionAssert.Contains(Shown, "Login failed: wrong password for user 'demo'");
            ComboBox cmb = Get<ComboBox>(f, "cmbTemplates");
            Assert.AreEqual(new object[] { "Standard Letter" }, Array.ConvertAll(ItemsOf(cmb), o => (object)o.ToString()));
            Get<Button>(f, "btnSave").PerformClick();
            Assert.AreEqual("Standard Letter", Settings["DropConfig.2.TemplateName"]);
        }

        [Test]
        public void ClientOptionsHideTheirPanels()
        {
            FenveviaConfigSettings cs = Seed();
            Form1 f = Start();
            // Records the stack panel's position under the default options, for comparing after
            // the restart.
            Point ptStack = Get<Panel>(f, "pnlStack").Location;
            f.Dispose();
            string sServer = Path.Combine(m_sHome, "server.txt");
            // Copies the seeded server file to the home folder with both HIDE options inserted
            // after ClientOptions=, then points the URL at the copy as a file URI.
            File.WriteAllText(sServer, File.ReadAllText(cs["WebService URL"]).Replace("ClientOptions=", "ClientOptions=HIDE_COLLATE_SPLIT,HIDE_COLLATE_XML"));
            cs["WebService URL"] = new Uri(sServer).AbsoluteUri;
            f = Start();
            Assert.AreEqual(ptStack, Get<Panel>(f, "pnlStack").Location);
            Select(f, "Sample Letters");
            // Only the split and XML panels are hidden. The rest stay visible and close up, so
            // each follows the one above with a 4 pixel gap.
            Assert.IsFalse(Get<ExpanderPanel>(f, "expanelSplit").Visible);
            Assert.IsFalse(Get<ExpanderPanel>(f, "expanelXmlProcess").Visible);
            foreach (string sPanel in new string[] { "expanelFolders", "expanelUser", "expanelTemplate", "expanelPostOpts", "expanelMerge", "expanelNotify" })
                Assert.IsTrue(Get<ExpanderPanel>(f, sPanel).Visible, sPanel);
            ExpanderPanel epMerge = Get<ExpanderPanel>(f, "expanelMerge");
            Assert.AreEqual(Get<ExpanderPanel>(f, "expanelPostOpts").Bottom + 4, epMerge.Top);
            Assert.AreEqual(epMerge.Bottom + 4, Get<ExpanderPanel>(f, "expanelNotify").Top);
        }

        [Test]
        public void AServerThatCannotBeReachedShowsTheErrorAndCloseExits()
        {
            // A plain path to a missing file makes the server unreachable, and closing then
            // disposes the form instead of hiding it.
            Seed()["WebService URL"] = Path.Combine(m_sHome, "nowhere.txt");
            Form1 f = Start();
            StringAssert.EndsWith("cannot be reached", Shown[0]);
            f.Close();
            Pump(200);
            Assert.IsTrue(f.IsDisposed);
        }

        [Test]
        public void SystemMenuChangesTheServerUrlAndTheSmtpServer()
        {
            FenveviaConfigSettings cs = Seed();
            string sUrl = cs["WebService URL"];
            Form1 f = Start();

            string sShownUrl = null;
            // The dialog's second control holds the current URL, so capturing it checks that the
            // dialog opens on the stored value before a new one is typed.
            Answers.Enqueue(dlg => { sShownUrl = dlg.Controls[1].Text; TypeIn("file:///srv/other.txt")(dlg); });
            SysCommand(f, 3);
            Assert.AreEqual(sUrl, sShownUrl);
            Assert.AreEqual("file:///srv/other.txt", Settings["WebService URL"]);
            StringAssert.StartsWith("You must restart", Shown[Shown.Count - 1]);

            // After the URL is restored, typing it again unchanged must add exactly one shown
            // message.
            cs["WebService URL"] = sUrl;
            int iShown = Shown.Count;
            Answers.Enqueue(TypeIn(sUrl));
            SysCommand(f, 3);
            Assert.AreEqual(iShown + 1, Shown.Count);

            Answers.Enqueue(TypeIn("smtp.example.com"));
            // Menu id 4 edits the SMTP server the same way, asking for a restart when the value
            // changes.
            SysCommand(f, 4);
            Assert.AreEqual("smtp.example.com", Settings["SMTP server"]);
            StringAssert.StartsWith("You must restart", Shown[Shown.Count - 1]);
            iShown = Shown.Count;
            Answers.Enqueue(TypeIn("smtp.example.com"));
            SysCommand(f, 4);
            Assert.AreEqual(iShown + 1, Shown.Count);
        }

        private static object[] ItemsOf(ComboBox _cmb)
        {
            object[] a = new object[_cmb.Items.Count];
            _cmb.Items.CopyTo(a, 0);
            return a;
        }

        /// <summary>
        /// Builds the message for the given form's handle and passes it straight to the form's
        /// WndProc.
        /// </summary>
        private static void SysCommand(Form1 _Form, int _iCommand)
        {
            Message m = Message.Create(_Form.Handle, WM_SYSCOMMAND, (IntPtr)_iCommand, IntPtr.Zero);
            Call(_Form, "WndProc", m);
        }
    }
}

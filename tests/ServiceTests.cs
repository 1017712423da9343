/*
 * Exercises the manager form's polling by writing the service's status and message files to the
 * common data folder and running its timer handler directly. Status lines read id~title~flag and
 * message lines read type~time~text. The asserts then check the tree state icons, the message
 * list, tracing, and closing to the tray.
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
    public class ServiceTests : FormTestBase
    {
        /// <summary>
        /// Joins the lines with newlines and adds a trailing one; with no lines it appends a lone
        /// newline, which still creates the file.
        /// </summary>
        private static void Feed(string _sFile, params string[] _aLines)
        {
            File.AppendAllText(Path.Combine(ProductSettings.CommonDataFolder, _sFile), String.Join("\n", _aLines) + "\n");
        }

        /// <summary>
        /// Invokes timer1_Tick directly, so one call is one poll without waiting for a real timer.
        /// </summary>
        private static void Tick(Form1 _Form)
        {
            Call(_Form, "timer1_Tick", null, EventArgs.Empty);
        }

        [Test]
        public void StatusesSetTheStateIcons()
        {
            FenveviaConfigSettings cs = Seed();
            // Config 3 is a disabled second leaf under Drop Folders, and its icon is expected to
            // turn grey.
            cs["DropConfigs"] = "1,2,3";
            cs["DropConfig.3.ParentIndex"] = "1";
            cs["DropConfig.3.Title"] = "Switched Off";
            cs["DropConfig.3.Enabled"] = "False";
            Form1 f = Start();
            TreeNode tn = Select(f, "Sample Letters");
            TreeNode tnOff = tn.Parent.Nodes[1];
            Feed("ServiceMessages.txt");

            // Flag 1 gives Sample Letters index 1 (red), and the disabled config gets index 2
            // (grey) despite flag 0. Id 9 has no node and must not stop the other lines being
            // applied.
            Feed("ServiceStatus.txt", "2~Sample Letters~1", "3~Switched Off~0", "9~Gone~1");
            Tick(f);
            Assert.AreEqual(1, tn.StateImageIndex);
            Assert.AreEqual(2, tnOff.StateImageIndex);
            ImageList il = Get<TreeView>(f, "treeConfigs").StateImageList;
            // Samples pixel (8,8) of each state image, so the drawn colour is checked and not just
            // the index.
            Func<TreeNode, int> Icon = n => ((Bitmap)il.Images[n.StateImageIndex]).GetPixel(8, 8).ToArgb();
            Assert.AreEqual(Color.FromArgb(204, 0, 0).ToArgb(), Icon(tn));
            Assert.AreEqual(Color.FromArgb(153, 153, 153).ToArgb(), Icon(tnOff));

            // The status file is overwritten with a good flag rather than appended to. The leaf is
            // still selected, so its turning good reloads its settings, hence the new username.
            Settings["DropConfig.2.Username"] = "other";
            File.WriteAllText(Path.Combine(ProductSettings.CommonDataFolder, "ServiceStatus.txt"), "2~Sample Letters~0\n");
            Tick(f);
            Assert.AreEqual(Color.FromArgb(0, 153, 0).ToArgb(), Icon(tn));
            Assert.AreEqual("other", Get<TextBox>(f, "txtUsername").Text);

            // A status turning good for a node that is not selected leaves the selected node's panels.
            Select(f, "Drop Folders");
            // The bad-then-good pair resets the leaf to index 0, and saving afterwards checks that
            // nothing from Sample Letters reached Drop Folders.
            File.WriteAllText(Path.Combine(ProductSettings.CommonDataFolder, "ServiceStatus.txt"), "2~Sample Letters~1\n");
            Tick(f);
            File.WriteAllText(Path.Combine(ProductSettings.CommonDataFolder, "ServiceStatus.txt"), "2~Sample Letters~0\n");
            Tick(f);
            Assert.AreEqual(0, tn.StateImageIndex);
            Assert.AreEqual("Drop Folders", Get<TextBox>(f, "txtName").Text);
            Get<Button>(f, "btnSave").PerformClick();
            Assert.AreEqual("Drop Folders", Settings["DropConfig.1.Title"]);
        }

        [Test]
        public void MessagesShowOnceInTheirColours()
        {
            Seed();
            Form1 f = Start();
            ListView lst = Get<ListView>(f, "lstMessages");
            Feed("ServiceStatus.txt");
            // The first text contains a tilde, so only the first two tildes split a line. The two
            // ticks check that nothing is listed twice.
            Feed("ServiceMessages.txt", "E~2026-12-13 10:00~Letter 1 failed ~ no address", "W~2026-12-13 10:01~Slow", "I~2026-12-13 10:02~Posted");
            Tick(f);
            Tick(f);
            Assert.AreEqual(3, lst.Items.Count);
            Assert.AreEqual("E", lst.Items[0].Text);
            Assert.AreEqual("2026-12-13 10:00", lst.Items[0].SubItems[1].Text);
            Assert.AreEqual("Letter 1 failed ~ no address", lst.Items[0].SubItems[2].Text);
            Assert.AreEqual(Color.Red, lst.Items[0].ForeColor);
            Assert.AreEqual(Color.DarkGoldenrod, lst.Items[1].ForeColor);
            Assert.AreEqual(Color.DarkGreen, lst.Items[2].ForeColor);

            // This makes 1003 lines in all, yet the list holds 1000 ending with Message 999, so
            // the oldest three are dropped.
            string[] aMore = new string[1000];
            for (int i = 0; i < aMore.Length; i++)
                aMore[i] = "I~2026-12-13 11:00~Message " + i;
            Feed("ServiceMessages.txt", aMore);
            Tick(f);
            Assert.AreEqual(1000, lst.Items.Count);
            Assert.AreEqual("Message 999", lst.Items[999].SubItems[2].Text);
        }

        [Test]
        public void WithNoServiceNothingShowsAndTheEndpointErrorIsTraced()
        {
            // Tracing goes to the seeded TraceFile-Manager path. With no service files fed in this
            // test, the tick's endpoint failure must be traced there while the leaf turns grey.
            FenveviaTracer.Init(Seed()["TraceFile-Manager"], false);
            Form1 f = Start();
            TreeNode tn = Select(f, "Sample Letters");
            Tick(f);
            Assert.AreEqual(0, Get<ListView>(f, "lstMessages").Items.Count);
            Assert.AreEqual(2, tn.StateImageIndex);
            StringAssert.Contains("ERROR Form1.timer1_Tick System.ServiceModel.EndpointNotFoundException", File.ReadAllText(Settings["TraceFile-Manager"]));
        }

        [Test]
        public void ClosingHidesToTheTrayAndExitEnds()
        {
            Seed();
            Form1 f = Start();
            // Closing only hides the form to the tray, and the tray's Exit disposes it; closing
            // while minimised disposes it at once.
            f.Close();
            Pump(500);
            Assert.IsFalse(f.Visible);
            Assert.IsFalse(f.IsDisposed);
            TrayMenu(f, "Exit").PerformClick();
            Pump(200);
            Assert.IsTrue(f.IsDisposed);

            f = Start();
            f.WindowState = FormWindowState.Minimized;
            Pump(500);
            f.Close();
            Pump(200);
            Assert.IsTrue(f.IsDisposed);
        }
    }
}

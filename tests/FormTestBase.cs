// What the tests share: an isolated settings folder for each test, seeded with the installer's
// sample settings, the program started as Main starts it, reflection into Form1, and an answerer
// for the dialogs that the program opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Raldator.ClientLibUtils;
using Raldator.LibUtils;
using Raldator.ProductSettings;

namespace DropClientManager.Tests
{
    public abstract class FormTestBase
    {
        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        protected string m_sHome;
        /// <summary>The text of each dialog that opened, in turn.</summary>
        protected List<string> Shown = new List<string>();
        /// <summary>How to answer the next dialogs; a dialog with no answer left gets OK.</summary>
        protected Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        private System.Windows.Forms.Timer m_Answerer;
        private List<Form> m_Answered = new List<Form>();

        [SetUp]
        public void IsolateAndAnswer()
        {
            m_sHome = Path.Combine(Path.GetTempPath(), "dcm-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_sHome, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(m_sHome, "data"));
            Shown.Clear();
            Answers.Clear();
            m_Answerer = new System.Windows.Forms.Timer();
            m_Answerer.Interval = 50;
            m_Answerer.Tick += AnswerDialogs;
            m_Answerer.Start();
        }

        [TearDown]
        public void CloseAndClean()
        {
            m_Answerer.Dispose();
            foreach (Form f in OpenForms())
                f.Dispose();
            FenveviaTracer.Init("", false);
            Directory.Delete(m_sHome, true);
        }

        protected static FenveviaConfigSettings Settings
        {
            get { return ClientUtils.OpenClientConfigSettings(Feature.DROP_CLIENT, false); }
        }

        /// <summary>
        /// Puts the installer's sample settings in place, as stubs/installer/start.sh does.
        /// </summary>
        protected FenveviaConfigSettings Seed()
        {
            string sFolders = Path.Combine(m_sHome, "DropFolders");
            string sSample = File.ReadAllText(Path.Combine(TestContext.CurrentContext.TestDirectory, "ClientSettings.cfg"));
            string sServer = Path.Combine(TestContext.CurrentContext.TestDirectory, "WebService.txt");
            Utils.CreateDirectoryIfNotExists(ProductSettings.CommonDataFolder);
            File.WriteAllText(Settings.Filename, sSample.Replace("@COMMON@", ProductSettings.CommonDataFolder)
                                                        .Replace("@FOLDERS@", sFolders).Replace("@SERVER@", sServer));
            return Settings;
        }

        /// <summary>
        /// Starts the form as Main does and shows it.
        /// </summary>
        protected Form1 Start()
        {
            Form1 f = new Form1(false);
            f.Show();
            Pump(300);
            return f;
        }

        /// <summary>
        /// Runs the program's Main with _aArgs; _Check runs once the form is up, then the tray's Exit
        /// ends the program.
        /// </summary>
        protected void RunMain(string[] _aArgs, Action<Form1> _Check)
        {
            Exception xCheck = null;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 1000;
            t.Tick += delegate
            {
                t.Stop();
                Form1 f = (Form1)OpenForms().Find(x => x is Form1);
                try
                {
                    _Check(f);
                }
                catch (Exception x)
                {
                    xCheck = x;
                }
                TrayMenu(f, "Exit").PerformClick();
            };
            t.Start();
            Type tProgram = typeof(Form1).Assembly.GetType("DropClientManager.DropClientMgrProgram");
            tProgram.GetMethod("Main", ANY).Invoke(null, new object[] { _aArgs });
            t.Dispose();
            if (xCheck != null)
                throw new Exception("Check failed while the program ran", xCheck);
        }

        /// <summary>
        /// Selects the tree's node with that text, as a click does.
        /// </summary>
        protected static TreeNode Select(Form1 _Form, string _sText)
        {
            TreeView tv = Get<TreeView>(_Form, "treeConfigs");
            List<TreeNode> lstNodes = new List<TreeNode>();
            _Form.GetAllNodes(tv.Nodes, ref lstNodes);
            TreeNode tn = lstNodes.Find(n => n.Text == _sText);
            tv.SelectedNode = tn;
            return tn;
        }

        /// <summary>
        /// The item of the node's own context menu with that text.
        /// </summary>
        protected static MenuItem NodeMenu(TreeNode _Node, string _sText)
        {
            foreach (MenuItem mi in _Node.ContextMenu.MenuItems)
            {
                if (mi.Text == _sText)
                    return mi;
            }
            return null;
        }

        /// <summary>
        /// An answer that types the values into the dialog's text boxes, in turn, and clicks OK.
        /// </summary>
        protected static Action<Form> TypeIn(params string[] _aValues)
        {
            return f =>
            {
                int i = 0;
                foreach (Control c in f.Controls)
                {
                    if (c is TextBox)
                        c.Text = _aValues[i++];
                }
                f.AcceptButton.PerformClick();
            };
        }

        protected static void Cancel(Form _Dialog)
        {
            _Dialog.DialogResult = DialogResult.Cancel;
        }

        protected static MenuItem TrayMenu(Form1 _Form, string _sText)
        {
            NotifyIcon ni = Get<NotifyIcon>(_Form, "m_NotifyIcon");
            foreach (MenuItem mi in ni.ContextMenu.MenuItems)
            {
                if (mi.Text == _sText)
                    return mi;
            }
            return null;
        }

        protected static T Get<T>(object _o, string _sField)
        {
            return (T)_o.GetType().GetField(_sField, ANY).GetValue(_o);
        }

        protected static object Call(object _o, string _sMethod, params object[] _aArgs)
        {
            return _o.GetType().GetMethod(_sMethod, ANY).Invoke(_o, _aArgs);
        }

        protected static void Pump(int _iMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(_iMilliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < dtEnd);
        }

        private static List<Form> OpenForms()
        {
            List<Form> lst = new List<Form>();
            foreach (Form f in Application.OpenForms)
                lst.Add(f);
            return lst;
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form f in OpenForms())
            {
                if (!f.Modal || m_Answered.Contains(f))
                    continue;
                m_Answered.Add(f);
                FieldInfo fi = f.GetType().GetField("msgbox_text", ANY);
                Shown.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                if (Answers.Count > 0)
                    Answers.Dequeue()(f);
                else
                    f.DialogResult = DialogResult.OK;
            }
        }
    }
}

/*
 * Tests drawing a keyword area on the preview of a leaf's keyword split. Each test writes a PDF or
 * text file, queues an answer that picks it in the file dialog and clicks Draw. For a PDF it then
 * drags on the preview, turning page points into pixels as for a fitted, centred image, and checks
 * the keyword, the area and what Save stores.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using Raldator.LibUtils;

namespace DropClientManager.Tests
{
    [TestFixture]
    public class DrawTests : FormTestBase
    {
        /// <summary>
        /// A one-page PDF of _iWidth x _iHeight points with each word in Helvetica 24 at its
        /// (left, top) place.
        /// </summary>
        private string MakePdf(int _iWidth, int _iHeight, params object[] _aWords)
        {
            StringBuilder sbText = new StringBuilder();
            // _aWords comes in triples of left, top and text, with top an int. PDF y runs up from
            // the bottom and Td sets the baseline, so top 100 on an 842-point page gives a
            // baseline at 842 - 100 - 18 = 724, just under the given top.
            for (int i = 0; i < _aWords.Length; i += 3)
                sbText.AppendFormat("BT /F1 24 Tf {0} {1} Td ({2}) Tj ET\n", _aWords[i], _iHeight - (int)_aWords[i + 1] - 18, _aWords[i + 2]);
            string[] aObjects = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                String.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>", _iWidth, _iHeight),
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                String.Format("<< /Length {0} >>\nstream\n{1}endstream", sbText.Length, sbText) };
            StringBuilder sbPdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder sbXref = new StringBuilder("xref\n0 6\n0000000000 65535 f \n");
            for (int i = 0; i < aObjects.Length; i++)
            {
                // Each entry holds its object's start offset, taken as sbPdf.Length before the
                // object is added; this counts bytes only while all the text is ASCII.
                sbXref.AppendFormat("{0:D10} 00000 n \n", sbPdf.Length);
                sbPdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, aObjects[i]);
            }
            // The startxref argument is read before this append runs, so it is where the xref
            // table begins.
            sbPdf.AppendFormat("{0}trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", sbXref, sbPdf.Length);
            string sFile = Path.Combine(m_sHome, "letter.pdf");
            File.WriteAllText(sFile, sbPdf.ToString());
            return sFile;
        }

        /// <summary>
        /// Answers the file dialog by typing the path into its editable combo box and only then
        /// clicking Open.
        /// </summary>
        private static Action<Form> ChooseFile(string _sFile)
        {
            return dlg =>
            {
                foreach (Control c in dlg.Controls)
                {
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                        c.Text = _sFile;
                }
                foreach (Control c in dlg.Controls)
                {
                    if (c is Button && c.Text == "Open")
                        ((Button)c).PerformClick();
                }
            };
        }

        private Form1 StartOnKeywordSplit()
        {
            Seed();
            Form1 f = Start();
            Select(f, "Sample Letters");
            Get<CheckBox>(f, "chkEnbSplit").Checked = true;
            Get<RadioButton>(f, "rdoSplitKeyword").Checked = true;
            return f;
        }

        private static void ClickDraw(Form1 _Form)
        {
            Call(_Form, "btnSplitKeywordDraw_MouseClick", Get<Button>(_Form, "btnSplitKeywordDraw"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Puts the mouse on the preview where the page point lies, and raises the mouse event.
        /// </summary>
        private static void Mouse(PictureBox _Preview, string _sEvent, SizeF _szPage, PointF _ptPage)
        {
            // For a 400 x 400 client area and a 595 x 842 page the zoom is min(0.672, 0.475) =
            // 0.475, the page is centred about 58.7 pixels from the left, and page point (90, 90)
            // falls at pixel (101, 42).
            float fZoom = Math.Min(_Preview.ClientSize.Width / _szPage.Width, _Preview.ClientSize.Height / _szPage.Height);
            Point pt = new Point((int)((_Preview.ClientSize.Width - _szPage.Width * fZoom) / 2 + _ptPage.X * fZoom),
                                 (int)((_Preview.ClientSize.Height - _szPage.Height * fZoom) / 2 + _ptPage.Y * fZoom));
            Cursor.Position = _Preview.PointToScreen(pt);
            Pump(50);
            Call(_Preview, _sEvent, new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0));
        }

        [Test]
        public void DrawingOverAWordFillsTheKeywordAndItsArea()
        {
            Form1 f = StartOnKeywordSplit();
            // INVOICE sits at (100, 100) and Elsewhere 300 points lower, so the drag from (90, 90)
            // to (300, 130) encloses only INVOICE.
            string sPdf = MakePdf(595, 842, 100, 100, "INVOICE", 100, 400, "Elsewhere");
            Answers.Enqueue(ChooseFile(sPdf));
            ClickDraw(f);
            PictureBox pct = Get<PictureBox>(f, "pctPreview");
            Assert.AreEqual("OK", Get<Button>(f, "btnSplitKeywordDraw").Text);
            Assert.IsTrue(pct.Visible);
            Assert.IsFalse(Get<Panel>(f, "panel1").Visible);

            SizeF szPage = new SizeF(595, 842);
            Mouse(pct, "OnMouseDown", szPage, new PointF(90, 90));
            Mouse(pct, "OnMouseMove", szPage, new PointF(300, 130));
            Mouse(pct, "OnMouseUp", szPage, new PointF(300, 130));
            Assert.AreEqual("INVOICE", Get<TextBox>(f, "txtSplitKeyword").Text);
            Rectangle r = Get<TextBox>(f, "txtSplitCoords").Text.MakeRectangle();
            // Preview pixels are rounded, so the four edges together may be off by less than 8
            // points.
            Assert.That(Math.Abs(r.X - 90) + Math.Abs(r.Y - 90) + Math.Abs(r.Right - 300) + Math.Abs(r.Bottom - 130), Is.LessThan(8), r.ToString());

            // A second Draw click, with the button now reading OK, leaves drawing mode.
            ClickDraw(f);
            Assert.IsTrue(Get<Panel>(f, "panel1").Visible);
            Assert.IsFalse(pct.Visible);
            Get<Button>(f, "btnSave").PerformClick();
            Assert.AreEqual("INVOICE", Settings["DropConfig.2.SplitKeyword"]);
            Assert.AreEqual("KEYWORD", Settings["DropConfig.2.SplitType"]);
            Select(f, "Drop Folders");
            // Leaving the leaf and coming back reloads it from the settings.
            Select(f, "Sample Letters");
            Assert.AreEqual(String.Format("{0},{1},{2},{3}", r.X, r.Y, r.Width, r.Height), Get<TextBox>(f, "txtSplitCoords").Text);
        }

        [Test]
        public void OnlyPdfAndWordFilesCanBeOpened()
        {
            Form1 f = StartOnKeywordSplit();
            string sText = Path.Combine(m_sHome, "letter.txt");
            File.WriteAllText(sText, "INVOICE");
            Answers.Enqueue(ChooseFile(sText));
            ClickDraw(f);
            Assert.AreEqual("Error : Only PDF and WORD files can be opened", Shown[Shown.Count - 1]);
            Assert.IsTrue(Get<Panel>(f, "panel1").Visible);
            Assert.AreEqual("Draw", Get<Button>(f, "btnSplitKeywordDraw").Text);
        }
    }
}

// Stand-in for the maker's area picker (Raldator.LibUtils): a rectangle dragged over the preview
// of a letter's first page, given in page points, and the page's text inside it (Debian's
// poppler-utils, pdftotext).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Raldator.LibUtils
{
    public class FenveviaDrawAndScan
    {
        private readonly string m_sPdfFile;
        private readonly PictureBox m_PictureBox;
        private readonly FenveviaClientLetterInfo m_Letter;
        private Point m_ptAnchor;
        private Point m_ptCurrent;
        private bool m_bDrawing;

        public FenveviaDrawAndScan(string _sPdfFile, PictureBox _PictureBox)
        {
            m_sPdfFile = _sPdfFile;
            m_PictureBox = _PictureBox;
            m_Letter = new FenveviaClientLetterInfo(_sPdfFile);
            ScannedText = "";
        }

        public string ScannedText { get; private set; }

        /// <summary>
        /// Anchors the area at the mouse's place on the picture box, and draws it as the mouse moves.
        /// </summary>
        public void Start()
        {
            m_ptAnchor = m_ptCurrent = MousePoint();
            m_Letter.LoadFromPdfFile(false, null);
            m_bDrawing = true;
            m_PictureBox.MouseMove += PictureBox_MouseMove;
            m_PictureBox.Paint += PictureBox_Paint;
        }

        /// <summary>
        /// Fixes the area at the mouse's place, and reads the page's text inside it.
        /// </summary>
        public void Stop()
        {
            m_ptCurrent = MousePoint();
            m_bDrawing = false;
            m_PictureBox.MouseMove -= PictureBox_MouseMove;
            m_PictureBox.Paint -= PictureBox_Paint;
            m_PictureBox.Invalidate();
            Rectangle r = PageArea();
            ScannedText = Utils.RunTool("pdftotext", "-f", "1", "-l", "1", "-r", "72", "-x", r.X.ToString(), "-y", r.Y.ToString(),
                                        "-W", r.Width.ToString(), "-H", r.Height.ToString(), m_sPdfFile, "-").Trim();
        }

        /// <summary>
        /// The area as "left,top,width,height" in page points, the form MakeRectangle reads.
        /// </summary>
        public string GetCoordinatesText()
        {
            if (m_bDrawing)
                m_ptCurrent = MousePoint();
            Rectangle r = PageArea();
            return String.Format("{0},{1},{2},{3}", r.Left, r.Top, r.Width, r.Height);
        }

        private Point MousePoint()
        {
            return m_PictureBox.PointToClient(Control.MousePosition);
        }

        private Rectangle ClientArea()
        {
            return Rectangle.FromLTRB(Math.Min(m_ptAnchor.X, m_ptCurrent.X), Math.Min(m_ptAnchor.Y, m_ptCurrent.Y),
                                      Math.Max(m_ptAnchor.X, m_ptCurrent.X), Math.Max(m_ptAnchor.Y, m_ptCurrent.Y));
        }

        /// <summary>
        /// The area in page points: the Zoom layout scales the page to fit and centres it.
        /// </summary>
        private Rectangle PageArea()
        {
            Size szClient = m_PictureBox.ClientSize;
            SizeF szPage = new SizeF(m_Letter.Paper.Width, m_Letter.Paper.Height);
            float fZoom = Math.Min(szClient.Width / szPage.Width, szClient.Height / szPage.Height);
            float fLeft = (szClient.Width - szPage.Width * fZoom) / 2;
            float fTop = (szClient.Height - szPage.Height * fZoom) / 2;
            Rectangle r = ClientArea();
            Rectangle rPage = Rectangle.FromLTRB((int)Math.Round((r.Left - fLeft) / fZoom), (int)Math.Round((r.Top - fTop) / fZoom),
                                                 (int)Math.Round((r.Right - fLeft) / fZoom), (int)Math.Round((r.Bottom - fTop) / fZoom));
            return Rectangle.Intersect(rPage, new Rectangle(Point.Empty, Size.Round(szPage)));
        }

        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            m_ptCurrent = e.Location;
            m_PictureBox.Invalidate();
        }

        private void PictureBox_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.Red, 2))
            {
                e.Graphics.DrawRectangle(pen, ClientArea());
            }
        }
    }
}

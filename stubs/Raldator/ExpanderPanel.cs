// Stand-in for the maker's collapsible panel (Raldator.ClientLibUtils.ExpanderPanel): a header
// that reads "BaseTitle = <extra title>" and expands or collapses the panel on a click. Expanded,
// the helper text shows under the header, with the designer's controls below it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Raldator.ClientLibUtils
{
    public class ExpanderPanel : Panel
    {
        private const int HEADER_HEIGHT = 30;
        private const int GAP = 4;

        public static float m_ScaleRatio = 1f;
        public static List<ExpanderPanel> PanelList = new List<ExpanderPanel>();
        private static Point s_Origin;

        private readonly Label m_Header = new Label();
        private readonly Label m_Helper = new Label();
        private Func<string> m_ExtraTitle;
        private int m_iExpandedHeight;
        private bool m_bExpanded;
        private bool m_bShown = true;

        public ExpanderPanel()
        {
            m_Header.TextAlign = ContentAlignment.MiddleLeft;
            m_Header.BackColor = ProductSettings.ThemeColour;
            m_Header.ForeColor = Color.White;
            m_Header.Cursor = Cursors.Hand;
            m_Header.Click += (s, e) => Toggle();
            Controls.Add(m_Header);
            Controls.Add(m_Helper);
        }

        public string BaseTitle { get; private set; }

        public string HelperText
        {
            get { return m_Helper.Text; }
            set { m_Helper.Text = value; }
        }

        /// <summary>
        /// Places the panel, collapsed, in the container and in PanelList; hidden when _bHidden.
        /// </summary>
        public void Init(Control _Container, string _sTitle, Func<string> _ExtraTitle, string _sHelperText, int _iExpandedHeight, bool _bHidden = false)
        {
            int iHeaderHeight = (int)(HEADER_HEIGHT * m_ScaleRatio);
            BaseTitle = _sTitle;
            m_ExtraTitle = _ExtraTitle;
            HelperText = _sHelperText;
            m_iExpandedHeight = (int)(_iExpandedHeight * m_ScaleRatio);
            m_Header.SetBounds(0, 0, Width, iHeaderHeight);
            m_Helper.SetBounds((int)(8 * m_ScaleRatio), iHeaderHeight + (int)(GAP * m_ScaleRatio), Width - (int)(16 * m_ScaleRatio), (int)(50 * m_ScaleRatio));
            m_bExpanded = false;
            Height = iHeaderHeight;
            _Container.Controls.Add(this);
            Visible = !_bHidden;
            PanelList.Add(this);
            SetTitle();
        }

        public void SetTitle()
        {
            m_Header.Text = BaseTitle + " = " + m_ExtraTitle();
        }

        /// <summary>
        /// Stacks the visible panels one under another from _Origin.
        /// </summary>
        public static void ReDraw(Point _Origin)
        {
            s_Origin = _Origin;
            foreach (ExpanderPanel P in PanelList)
            {
                if (!P.m_bShown)
                    continue;
                ScrollableControl sc = P.Parent as ScrollableControl;
                Point ptScroll = sc != null ? sc.AutoScrollPosition : Point.Empty;
                P.Location = new Point(_Origin.X + ptScroll.X, _Origin.Y + ptScroll.Y);
                _Origin.Y += P.Height + (int)(GAP * m_ScaleRatio);
            }
        }

        private void Toggle()
        {
            m_bExpanded = !m_bExpanded;
            Height = m_bExpanded ? m_iExpandedHeight : m_Header.Height;
            ReDraw(s_Origin);
        }

        protected override void SetVisibleCore(bool value)
        {
            // Kept here, since Visible also reads false while the form is not yet shown.
            m_bShown = value;
            base.SetVisibleCore(value);
            if (PanelList.Contains(this))
                ReDraw(s_Origin);
        }

        protected override void Dispose(bool disposing)
        {
            PanelList.Remove(this);
            base.Dispose(disposing);
        }
    }
}

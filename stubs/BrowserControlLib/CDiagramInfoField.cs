// Stand-in for the maker's BrowserControlLib.CDiagramInfoField: a control showing a diagram image
// with an info text below it; a click on the image, when clickable, raises diagramClicked with
// coordinates relative to the image.
using System.Drawing;
using System.Windows.Forms;

namespace BrowserControlLib
{
    public delegate void diagramPictureClickedDelegate(object sender, MouseEventArgs e);

    public class CDiagramInfoField : Control
    {
        private const int INFO_HEIGHT = 48;
        private Image m_image;
        private bool m_clickable = true;

        public event diagramPictureClickedDelegate diagramClicked;

        public CDiagramInfoField()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public bool diagramClickable
        {
            get { return m_clickable; }
            set { m_clickable = value; }
        }

        /// <summary>The diagram image, drawn at the top left.</summary>
        public Image diagramImage
        {
            get { return m_image; }
            set { m_image = value; Invalidate(); }
        }

        /// <summary>Room for the diagram image: the client area less the info text strip.</summary>
        public Size diagramSize
        {
            get { return new Size(ClientSize.Width, System.Math.Max(0, ClientSize.Height - INFO_HEIGHT)); }
        }

        /// <summary>The info text is the control's Text, shown below the diagram.</summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        public void reset()
        {
            m_image = null;
            Text = "";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size ds = diagramSize;
            if (m_image != null)
                e.Graphics.DrawImage(m_image, 0, 0, m_image.Width, m_image.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, ds.Height, ClientSize.Width - 8, INFO_HEIGHT), ForeColor, TextFormatFlags.WordBreak);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (m_clickable && m_image != null && e.X < m_image.Width && e.Y < m_image.Height && diagramClicked != null)
                diagramClicked(this, e);
        }
    }
}

using System;
using System.Windows.Forms;

namespace PDFViewer
{
    /// <summary>
    /// One page box of the viewer's column. The boxes form a chain through NextPic, in page order.
    /// The Virtual values are the true layout in pnlContainer coordinates, which can pass the
    /// 16-bit range of window coordinates in a long book, so the real position is clamped.
    /// Setting a Virtual value on a box applies it to that box and every box after it.
    /// </summary>
    public class PicBox : PictureBox
    {
        private const int Gap = 10;
        private const int MaxRealCoordinate = 30000;

        private int _virtualWidth;
        private int _virtualHeight;
        private int _virtualTop;
        private int _virtualLeft;

        public PicBox NextPic { get; set; }

        /// <summary>
        /// Set once a render of the page was queued, cleared when the image is dropped.
        /// </summary>
        public bool RequestedForLoad { get; set; }

        public int VirtualWidth
        {
            get
            {
                return _virtualWidth;
            }
            set
            {
                for (PicBox p = this; p != null; p = p.NextPic)
                {
                    p._virtualWidth = value;
                    p.Width = value;
                }
            }
        }

        /// <summary>
        /// Also stacks the chain again, each box 10 px below the one before it.
        /// </summary>
        public int VirtualHeight
        {
            get
            {
                return _virtualHeight;
            }
            set
            {
                for (PicBox p = this; p != null; p = p.NextPic)
                {
                    p._virtualHeight = value;
                    p.Height = value;
                }
                VirtualTop = _virtualTop;
            }
        }

        /// <summary>
        /// Moves this box and stacks every box after it. The real Top changes with it, so
        /// LocationChanged fires on each box that moves.
        /// </summary>
        public int VirtualTop
        {
            get
            {
                return _virtualTop;
            }
            set
            {
                int top = value;
                for (PicBox p = this; p != null; p = p.NextPic)
                {
                    p._virtualTop = top;
                    p.Top = top;
                    top += p._virtualHeight + Gap;
                }
            }
        }

        public int VirtualLeft
        {
            get
            {
                return _virtualLeft;
            }
            set
            {
                for (PicBox p = this; p != null; p = p.NextPic)
                {
                    p._virtualLeft = value;
                    p.Left = value;
                }
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            x = Math.Max(-MaxRealCoordinate, Math.Min(MaxRealCoordinate, x));
            y = Math.Max(-MaxRealCoordinate, Math.Min(MaxRealCoordinate, y));
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}

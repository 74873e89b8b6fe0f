/*
 * A Panel that draws through an off-screen buffer and does all its painting in WM_PAINT. It
 * ignores WM_ERASEBKGND, so the background is not cleared before each paint, which is the usual
 * source of visible flicker.
 */
using System.Windows.Forms;

namespace FENDARIA
{
    /// <summary>
    /// 防闪的Panel。
    /// </summary>
    public class NoFlickerPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// 构造。
        /// </summary>
        public NoFlickerPanel
       () : base()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer,
                 true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_ERASEBKGND = 0x14;
            if (m.Msg == WM_ERASEBKGND)
            {
                return; // 阻止背景擦除
            }
            base.WndProc(ref m);
        }
    }
}

/*
 * A double-buffered Panel tuned for scrolling: it does not repaint on resize, keeps its scroll
 * offset when a child control takes focus, and repaints right after each scroll step.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FENDARIA
{
    /// <summary>
    /// 滚动优化的Panel。
    /// </summary>
    public class PanelScroll : System.Windows.Forms.Panel
    {
        /// <summary>
        /// 构造。
        /// </summary>
        public PanelScroll
       () : base()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = false;
            
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer,
                 true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            // 重写避免 Panel 内部出现时自动滚动
            return this.AutoScrollPosition;
        }
        /// <summary>
        /// Layout is suspended during the scroll and resumed without being run. Update then paints
        /// the invalidated area at once instead of waiting for a later WM_PAINT.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            this.SuspendLayout();
            base.OnScroll(se);
            this.ResumeLayout(false);
            this.Update();
        }
    }
}

/*
 * A TableLayoutPanel that paints through an off-screen buffer and never erases its background. It
 * runs the base painting at most once every 1500 ms, and it skips any paint request that arrives
 * sooner or while a paint is still running.
 */
using System;
using System.Windows.Forms;

namespace FENDARIA
{
    public class BufferedTableLayoutPanel : TableLayoutPanel
    {
        private bool _isPainting = false;
        private DateTime _lastPaintTime = DateTime.MinValue;

        public BufferedTableLayoutPanel()
        {
            this.DoubleBuffered = true; // 启用双缓冲
            this.SetStyle(ControlStyles.UserPaint |
                         ControlStyles.AllPaintingInWmPaint |
                         ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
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

        /// <summary>
        /// Example: a paint at 0 ms runs, and requests at 800 ms and 1400 ms are dropped rather
        /// than deferred. The next request at or after 1500 ms runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // 如果正在进行绘制或距离上次绘制时间太短，跳过本次绘制
            if (_isPainting || (DateTime.Now - _lastPaintTime).TotalMilliseconds < 1500)
            {
                return;
            }

            _isPainting = true;
            _lastPaintTime = DateTime.Now;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                _isPainting = false;
            }
        }
    }
}

/*
 * Panel and PictureBox subclasses that differ from the base controls only by turning on double
 * buffering with all painting in WM_PAINT, so that redraws do not flicker.
 */
using System.Windows.Forms;

namespace DC_Controls
{
    /// <summary>
    /// 无闪烁Panel（双缓冲）
    /// </summary>
    public class PanelNF : Panel
    {
        public PanelNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }

    /// <summary>
    /// 无闪烁PictureBox（双缓冲）
    /// </summary>
    public class PictureBoxNF : PictureBox
    {
        public PictureBoxNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}

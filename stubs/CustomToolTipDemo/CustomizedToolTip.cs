// Stand-in for the outside CustomToolTipDemo library, which is not to be had: a small working
// replacement with only what Form1 calls, built on the plain Windows Forms ToolTip.
using System.Drawing;
using System.Windows.Forms;

namespace CustomToolTipDemo
{
    public class CustomizedToolTip : ToolTip
    {
        private Control shownOn = null;

        /// <summary>
        /// Shows the text at the point, given in the control's client coordinates.
        /// </summary>
        public void showTTP(string text, Control control, Point point)
        {
            hideTTP();
            shownOn = control;
            Show(text, control, point);
        }

        /// <summary>
        /// Hides what is shown; does nothing when nothing is.
        /// </summary>
        public void hideTTP()
        {
            if (shownOn != null)
                Hide(shownOn);
            shownOn = null;
        }
    }
}

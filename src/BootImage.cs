/*
 * Defines an empty Windows Forms window whose title bar shows SilencePC.
 */
using System.Windows.Forms;

namespace SilencePC
{
    public class BootImage : Form
    {
        public BootImage()
        {
            Text = "SilencePC";
        }
    }
}

/*
 * A picture box that also stores a physical path and a turn number.
 */
using System.Windows.Forms;
using TD.SandBar;
using HyperCoder.FileSystemControls;
using MyACDSeeShared;
using MagicLibrary;

namespace MyACDSee
{
    public class AdvancedPictureBox:PictureBox
    {
        /// <summary>
        /// No constructor sets this, so it stays null until assigned.
        /// </summary>
        public string PhysicalPath;
        public int Turn;
        public AdvancedPictureBox():base()
        {
        }
        
        public AdvancedPictureBox(int turn):base()
        {
            Turn=turn;
        }
    }
}

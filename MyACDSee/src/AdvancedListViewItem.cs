/*
 * A list view item that also carries an image path and a turn value, both set through the
 * four-argument constructor.
 */
using System.Windows.Forms;
using TD.SandBar;
using HyperCoder.FileSystemControls;
using MyACDSeeShared;

namespace MyACDSee
{
    public class AdvancedListViewItem : ListViewItem
    {
        public string imagePath="";
        public int imageTurn=0;
        /// <summary>
        /// Leaves imagePath empty and imageTurn zero.
        /// </summary>
        public AdvancedListViewItem():base()
        {
        }

        public AdvancedListViewItem(string text, int imgIndex, string path, int turn):base(text,imgIndex)
        {
            imagePath=path;
            imageTurn=turn;
        }
    }
}

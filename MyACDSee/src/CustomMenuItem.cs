/*
 * A SandBar menu button item whose label is set at construction, with an extra string parameter.
 */
using System.Windows.Forms;
using TD.SandBar;
using HyperCoder.FileSystemControls;
using MyACDSeeShared;

namespace MyACDSee
{
    public class CustomMenuItem:MenuButtonItem
    {
        /// <summary>
        /// Empty, not null, until CustomParameter is set.
        /// </summary>
        private string customParameter="";

        public string CustomParameter
        {
            get{return customParameter;}
            set{customParameter=value;}
        }
        public CustomMenuItem(string label)
        {
            Text=label;
        }
    }
}

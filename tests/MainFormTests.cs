using System.Windows.Forms;
using HyperCoder.Win.FileSystemControls;
using MyACDSeeShared;
using Xunit;

namespace MyACDSee.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void MainWindowStartsReady()
		{
			SDK.CheckRegistryKeys();
			using (MainForm form = new MainForm())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal("Ready", form.LoadStatus.Text);
				FolderTree tree = (FolderTree)form.Controls["FolderTree"];
				Assert.Equal("My Computer", tree.Nodes[0].Nodes[0].Text);
				form.Close();
			}
		}
	}
}

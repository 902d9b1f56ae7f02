/*
 * Works the Options dialog, the Help menu items and the About box from the main window. Options
 * stores the save path through ConfigurationManager.Items, which writes the program's
 * configuration file. So Dispose puts C:\ back, and the next test finds the starting value it
 * expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ApplicationBlocks.ConfigurationManagement;
using RSSFeed.UserIF;
using Xunit;

namespace RSSFeed.Tests
{
	/// <summary>
	/// Jobs 13 to 15: Tools > Options, the Help menu and the About box.
	/// </summary>
	public class SettingsTests : IDisposable
	{
		private readonly frmRSSFeedCreator main = new frmRSSFeedCreator();

		public SettingsTests()
		{
			main.Show();
		}

		public void Dispose()
		{
			main.Dispose();
			ConfigurationManager.Items["Path"] = @"C:\";
		}

		[Fact]
		public void OptionsSavesAValidPathForTheNextStart()
		{
			string browsed = null;
			List<string> said = Ui.Answering(() => Ui.Click(main, "menuOptions"), delegate(Form settings)
			{
				Assert.Equal(@"C:\", Ui.Field<TextBox>(settings, "txtFileSavePath").Text);
				Assert.True(Ui.Field<RadioButton>(settings, "radioSixth").Checked);
				// Browse opens the folder picker, which the second handler answers by choosing the
				// tree's first node.
				Ui.Click(settings, "btnBrowse");
				browsed = Ui.Field<TextBox>(settings, "txtFileSavePath").Text;
				Ui.Click(settings, "btnOk");
			}, delegate(Form folders)
			{
				TreeView tree = Ui.All(folders).OfType<TreeView>().First();
				tree.SelectedNode = tree.Nodes[0];
				Ui.Click(folders, "OK");
			}, delegate(Form box)
			{
				// After the refusal is answered, the new path is typed and Ok is pressed again
				// through BeginInvoke, so this runs on the settings window once the box has
				// closed.
				Ui.Click(box, "OK");
				Form settings = (Form)Application.OpenForms["frmSettings"];
				settings.BeginInvoke((MethodInvoker)delegate
				{
					// D:\feeds has a drive letter, so it passes and is saved.
					Ui.Type(settings, "txtFileSavePath", @"D:\feeds");
					Ui.Click(settings, "btnOk");
				});
			});

			Assert.Equal(new[] { "Settings", "Browse For Folder", "The path given is invalid" }, said);
			// Browse fills in the folder picked; a path without a drive or share is refused.
			Assert.True(Path.IsPathRooted(browsed) && browsed != @"C:\");
			// A newly built main window reads the saved path as its open dialog's starting folder.
			using (frmRSSFeedCreator next = new frmRSSFeedCreator())
			{
				Assert.Equal(@"D:\feeds", Ui.Field<OpenFileDialog>(next, "openFileDialog").InitialDirectory);
			}
		}

		[Fact]
		public void HelpOpensNothingHereAndAboutShowsTheLogo()
		{
			Ui.Answering(delegate
			{
				// Contents, Index and Search are clicked with no window expected in return.
				Ui.Click(main, "menuContents");
				Ui.Click(main, "menuIndex");
				Ui.Click(main, "menuSearch");
			});
			Assert.Equal(new[] { "About RSS Feed Creator" }, Ui.Answering(() => Ui.Click(main, "menuAbout"), delegate(Form about)
			{
				Assert.NotNull(Ui.Field<PictureBox>(about, "picLogo").Image);
				Ui.Click(about, "btnOk");
			}));
		}
	}
}

/*
 * Drives the feed editor window through its menus, tree context menu and edit buttons, then checks
 * the tree, the DataSet behind it and the XML files that get saved. Each test gets a newly shown
 * window and two temporary file names made unique by a Guid, and Dispose removes all three. The
 * helpers build on each other: Menu, then AddChannel and AddItem, then NewFeed. As a result, most
 * tests start from one channel, News, holding the items First and Second. Tree, Feed and Root are
 * getters, so they are read again on each use and see the nodes and data set left by New, Open or
 * Close. The assembly attribute makes tests run one at a time, because windows, the configuration
 * file and the generator's static data set are shared.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using RSSFeed.UserIF;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RSSFeed.Tests
{
	/// <summary>
	/// Jobs 1 to 10: the main window, File menu and feed editing, worked as a user works them.
	/// </summary>
	public class EditorTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance of the class for every test, so each test gets its own
		/// window and no editor state carries over between tests.
		/// </summary>
		private readonly frmRSSFeedCreator main = new frmRSSFeedCreator();
		/// <summary>
		/// File.Delete in Dispose does nothing for a file that was never written, so tests that
		/// don't save need no cleanup of their own.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		private readonly string otherFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

		public EditorTests()
		{
			// Showing the window creates the handles that the tree, the Focus calls and the key
			// message in TheCopyAndCutKeysInABoxLeaveTheFeedOpen rely on.
			main.Show();
		}

		public void Dispose()
		{
			main.Dispose();
			File.Delete(file);
			File.Delete(otherFile);
		}

		private TreeView Tree
		{
			get { return Ui.Field<TreeView>(main, "tvRSS"); }
		}

		private DataSet Feed
		{
			get { return Ui.Field<DataSet>(main, "rssDataSet"); }
		}

		private TreeNode Root
		{
			// Root is the top RSS Feed node. Indexing throws when the tree is empty, as it is
			// after Close.
			get { return Tree.Nodes[0]; }
		}

		// Right-clicks the node and picks Add or Remove from the context menu that this opened.
		private void Menu(TreeNode node, string item)
		{
			Ui.RightClick(Tree, node);
			ContextMenu menu = Ui.Field<ContextMenu>(main, "cmenuTV");
			// First throws when no item has that text, so a renamed menu item makes the test fail
			// at this point.
			menu.MenuItems.Cast<MenuItem>().First(m => m.Text == item).PerformClick();
		}

		private void AddChannel(string title)
		{
			// Add on the root starts a new channel. Title, link and description are the fields
			// AddWithoutTheRequiredFieldsIsRefused shows to be required. TTL is set empty instead
			// of being left as it stands.
			Menu(Root, "Add");
			Ui.Type(main, "txtRSSChannelTitle", title);
			Ui.Type(main, "txtRSSChannelLink", "http://127.0.0.1/" + title);
			Ui.Type(main, "txtRSSChannelDescription", "About " + title);
			Ui.Type(main, "txtRSSChannelTTL", "");
			Ui.Click(main, "btnRSSChannelEditUpDate");
		}

		private void AddItem(TreeNode channel, string title)
		{
			Menu(channel, "Add");
			Ui.Type(main, "txtRSSChannelItemTitle", title);
			// Focus moves on before anything else is typed: the new item's boxes stay empty.
			TextBox link = Ui.Field<TextBox>(main, "txtRSSChannelItemLink");
			link.Focus();
			// The two texts are joined so one check covers both boxes. The result is empty only if
			// each box is empty.
			Assert.Equal("", link.Text + Ui.Field<TextBox>(main, "txtRSSChannelItemDescription").Text);
			Ui.Type(main, "txtRSSChannelItemLink", "http://127.0.0.1/" + title);
			Ui.Type(main, "txtRSSChannelItemDescription", "About " + title);
			Ui.Click(main, "btnRSSChannelItemEditUpDate");
		}

		// A new feed with one channel and two items.
		private void NewFeed()
		{
			Ui.Click(main, "menuNew");
			AddChannel("News");
			// Both items go under Root.Nodes[0], the News channel made just above, in the order
			// First, then Second.
			AddItem(Root.Nodes[0], "First");
			AddItem(Root.Nodes[0], "Second");
		}

		// Channel > Edit > Add More: a complete image, and a complete cloud when asked, Ok, UpDate.
		private void AddMore(bool cloud)
		{
			// The channel is selected so its panel shows. The first click on the Edit/UpDate
			// button starts editing and the last one saves, the same pair
			// EditUpdatesTheTreeAndCancelUndoes uses.
			Tree.SelectedNode = Root.Nodes[0];
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Ui.Answering(() => Ui.Click(main, "btnRSSChannelAddMore"), delegate(Form more)
			{
				Ui.Type(more, "txtImageUrl", "http://127.0.0.1/logo.gif");
				Ui.Type(more, "txtImageTitle", "Logo");
				Ui.Type(more, "txtImageLink", "http://127.0.0.1/");
				if (cloud)
				{
					Ui.Type(more, "txtCloudDomain", "127.0.0.1");
					Ui.Type(more, "txtCloudPort", "80");
					Ui.Type(more, "txtCloudProtocol", "xml-rpc");
					Ui.Type(more, "txtCloudPath", "/rpc");
					Ui.Type(more, "txtCloudRegisterProcedure", "notify");
				}
				Ui.Click(more, "btnOk");
			});
			Ui.Click(main, "btnRSSChannelEditUpDate");
		}

		// The new feed saved, closed and opened again from its file.
		private void OpenSavedFeed()
		{
			NewFeed();
			SaveAs(file);
			// Close comes before Open, so the feed that follows is the one read back from the
			// file, not the one still in memory.
			Ui.Click(main, "menuClose");
			Ui.Answering(() => Ui.Click(main, "menuOpen"), Ui.File(file));
		}

		private void SaveAs(string fileName)
		{
			Ui.Answering(() => Ui.Click(main, "menuSaveAs"), Ui.File(fileName));
		}

		private static XmlDocument Read(string fileName)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			return document;
		}

		private static string[] Texts(TreeNodeCollection nodes)
		{
			// Node texts in tree order, so a whole level can be compared with one array.
			return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		[Fact]
		public void StartShowsAboutRssAndTheMenus()
		{
			// On start the About RSS panel is showing, and the menu bar holds exactly these three
			// top menus in this order. The ampersands mark access keys.
			Assert.True(Ui.Field<Panel>(main, "pnlAboutRSS").Visible);
			Assert.Equal(new[] { "&File", "&Tools", "&Help" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
		}

		[Fact]
		public void NewMakesAnEmptyFeedOfTheConfiguredVersion()
		{
			Ui.Click(main, "menuNew");

			// New gives a single root named RSS Feed with no channels, shows the RSS panel and
			// puts version 2.0 in the version box.
			Assert.Equal("RSS Feed", Root.Text);
			Assert.Empty(Root.Nodes);
			Assert.Equal("2.0", Ui.Field<TextBox>(main, "txtRSSVersion").Text);
			Assert.True(Ui.Field<Panel>(main, "pnlRSS").Visible);
		}

		[Fact]
		public void ChannelsAndItemsAreAddedFromTheTreeMenu()
		{
			NewFeed();

			Assert.Equal(new[] { "News" }, Texts(Root.Nodes));
			Assert.Equal(new[] { "First", "Second" }, Texts(Root.Nodes[0].Nodes));
			// Row 0 of the item table is First, the first item added. The data set has to hold
			// what was typed, not only the tree.
			Assert.Equal("About First", Feed.Tables["item"].Rows[0]["description"]);
			Assert.Equal("http://127.0.0.1/News", Feed.Tables["channel"].Rows[0]["link"]);
		}

		[Fact]
		public void AddWithoutTheRequiredFieldsIsRefused()
		{
			Ui.Click(main, "menuNew");
			Menu(Root, "Add");
			Ui.Type(main, "txtRSSChannelTitle", "News");
			Assert.Equal(new[] { "Please fill the required fields" }, Ui.Answering(() => Ui.Click(main, "btnRSSChannelEditUpDate"), Ui.Press("OK")));
			Ui.Type(main, "txtRSSChannelLink", "http://127.0.0.1/");
			Ui.Type(main, "txtRSSChannelDescription", "About");
			Ui.Click(main, "btnRSSChannelEditUpDate");

			Menu(Root.Nodes[0], "Add");
			Ui.Type(main, "txtRSSChannelItemTitle", "First");
			Assert.Equal(new[] { "Please fill the required fields" }, Ui.Answering(() => Ui.Click(main, "btnRSSChannelItemEditUpDate"), Ui.Press("OK")));
			Assert.Equal(0, Feed.Tables["item"].Rows.Count);
		}

		[Fact]
		public void TheVersionIsEditedOnTheRssPanel()
		{
			Ui.Click(main, "menuNew");
			// Edit, clear the box, UpDate is refused. Type 2.1, UpDate saves. Edit again, then
			// Cancel. The saved 2.1 must remain, the button must read Edit again, and Cancel must
			// be hidden.
			Ui.Click(main, "btnRSSEditUpdate");
			Ui.Type(main, "txtRSSVersion", "");
			Assert.Equal(new[] { "Must enter version number" }, Ui.Answering(() => Ui.Click(main, "btnRSSEditUpdate"), Ui.Press("OK")));
			Ui.Type(main, "txtRSSVersion", "2.1");
			Ui.Click(main, "btnRSSEditUpdate");
			Ui.Click(main, "btnRSSEditUpdate");
			Ui.Click(main, "btnRSSCancel");

			Assert.Equal("Edit", Ui.Field<Button>(main, "btnRSSEditUpdate").Text);
			Assert.False(Ui.Field<Button>(main, "btnRSSCancel").Visible);
			Assert.Equal("2.1", Feed.Tables["rss"].Rows[0]["version"]);
		}

		[Fact]
		public void EditUpdatesTheTreeAndCancelUndoes()
		{
			NewFeed();
			// The channel edit is saved with UpDate, but the item edit is dropped with Cancel. So
			// the tree shows Headlines, and the second item row still says Second.
			Tree.SelectedNode = Root.Nodes[0];
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Ui.Type(main, "txtRSSChannelTitle", "Headlines");
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Tree.SelectedNode = Root.Nodes[0].Nodes[1];
			Ui.Click(main, "btnRSSChannelItemEditUpDate");
			Ui.Type(main, "txtRSSChannelItemTitle", "Changed");
			Ui.Click(main, "btnRSSChannelItemCancel");

			Assert.Equal(new[] { "Headlines" }, Texts(Root.Nodes));
			Assert.Equal("Second", Feed.Tables["item"].Rows[1]["title"]);
		}

		[Fact]
		public void AfterACancelledAddAnEditChangesTheRowItself()
		{
			NewFeed();
			// An Add that is begun and then cancelled must leave no pending row. The next edit
			// renames First in place, and the item table still has two rows.
			Menu(Root.Nodes[0], "Add");
			Ui.Click(main, "btnRSSChannelItemCancel");
			Tree.SelectedNode = Root.Nodes[0].Nodes[0];
			Ui.Click(main, "btnRSSChannelItemEditUpDate");
			Ui.Type(main, "txtRSSChannelItemTitle", "Changed");
			Ui.Click(main, "btnRSSChannelItemEditUpDate");

			Assert.Equal(new[] { "Changed", "Second" }, Texts(Root.Nodes[0].Nodes));
			Assert.Equal(2, Feed.Tables["item"].Rows.Count);
		}

		[Fact]
		public void AnItemAddedAfterAnEditOfAnOpenedFeedHoldsWhatWasTyped()
		{
			OpenSavedFeed();
			// The first item of a feed read from a file is edited, then a third item is added, and
			// the result is saved to the other file.
			Tree.SelectedNode = Root.Nodes[0].Nodes[0];
			Ui.Click(main, "btnRSSChannelItemEditUpDate");
			Ui.Type(main, "txtRSSChannelItemTitle", "First now");
			Ui.Click(main, "btnRSSChannelItemEditUpDate");
			AddItem(Root.Nodes[0], "Third");
			SaveAs(otherFile);

			// items[2] is Third: First and Second come from the opened file and Third is added
			// after them. The edited First must keep its link.
			XmlNodeList items = Read(otherFile).SelectNodes("/rss/channel/item");
			Assert.Equal(new[] { "First now", "http://127.0.0.1/First", "Third", "http://127.0.0.1/Third", "About Third" },
				new[] { items[0]["title"].InnerText, items[0]["link"].InnerText, items[2]["title"].InnerText, items[2]["link"].InnerText, items[2]["description"].InnerText });
		}

		[Fact]
		public void ItemsAndChannelsAreRemovedWithAllTheyHold()
		{
			NewFeed();
			// AddMore(true) gives the channel an image and a cloud, so the channel removal below
			// has those to take away too.
			AddMore(true);
			SaveAs(file);
			// Removing First asks once and, on Yes, leaves only Second. Third, added afterwards,
			// goes after it.
			Assert.Equal(new[] { "Do you want to delete this item?" }, Ui.Answering(() => Menu(Root.Nodes[0].Nodes[0], "Remove"), Ui.Press("Yes")));
			Assert.Equal(new[] { "Second" }, Texts(Root.Nodes[0].Nodes));
			AddItem(Root.Nodes[0], "Third");
			Assert.Equal(new[] { "Second", "Third" }, Texts(Root.Nodes[0].Nodes));

			Ui.Answering(() => Menu(Root.Nodes[0], "Remove"), Ui.Press("Yes"));

			Assert.Empty(Root.Nodes);
			Assert.Equal(0, Feed.Tables["channel"].Rows.Count);
			SaveAs(otherFile);
			Assert.Null(Read(otherFile).SelectSingleNode("/rss/*"));
			AddChannel("Other");
			// A channel added after the removal must not inherit the items of the removed one.
			Assert.Empty(Root.Nodes[0].Nodes);
		}

		[Fact]
		public void AddMoreKeepsTheCompletedGroupsOnly()
		{
			NewFeed();
			// Only the image group is filled, so the empty textInput and cloud groups must not be
			// written as elements.
			AddMore(false);
			SaveAs(file);

			XmlDocument saved = Read(file);
			Assert.Equal("Logo", saved.SelectSingleNode("/rss/channel/image/title").InnerText);
			Assert.Null(saved.SelectSingleNode("//textInput"));
			Assert.Null(saved.SelectSingleNode("//cloud"));
			Assert.Equal(2, saved.SelectNodes("/rss/channel/item").Count);
		}

		[Fact]
		public void AddMoreRefusesAHalfFilledGroupAndCancelKeepsNothing()
		{
			NewFeed();
			Tree.SelectedNode = Root.Nodes[0];
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Form more = null;
			bool stillShown = false;
			string stillTyped = null;
			// Two handlers, in order. The first types only the cloud domain in More Info and
			// presses Ok. The second answers the refusal, then checks a moment later that More
			// Info is still open and still holds what was typed.
			System.Collections.Generic.List<string> said = Ui.Answering(() => Ui.Click(main, "btnRSSChannelAddMore"), delegate(Form form)
			{
				more = form;
				Ui.Type(form, "txtCloudDomain", "127.0.0.1");
				Ui.Click(form, "btnOk");
			}, delegate(Form box)
			{
				Ui.Click(box, "OK");
				// Looks again a little later: a More Info that closed on Ok is no longer there.
				Timer later = new Timer();
				later.Interval = 300;
				later.Tick += delegate
				{
					// Disposing the timer at its first tick makes the check run only once.
					later.Dispose();
					stillShown = more.Visible;
					stillTyped = Ui.Field<TextBox>(more, "txtCloudDomain").Text;
					if (stillShown)
						Ui.Click(more, "btnCancel");
				};
				later.Start();
			});

			Assert.Contains("One or more required field in Cloud group is emety", said[1]);
			Assert.True(stillShown);
			Assert.Equal("127.0.0.1", stillTyped);
			// A cancelled More Info adds no cloud row and leaves both items in place.
			Assert.Equal(0, Feed.Tables["cloud"].Rows.Count);
			Assert.Equal(2, Feed.Tables["item"].Rows.Count);
		}

		[Fact]
		public void SaveWritesTheFileItWasOpenedFromAndAsksForANewFeed()
		{
			NewFeed();
			SaveAs(file);
			// The language en is typed after Save As, then Close is answered No, so en never
			// reaches the file. The reopened feed is then edited to fr, and Save must write it
			// back to the same file without asking for a name.
			Tree.SelectedNode = Root.Nodes[0];
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Ui.Type(main, "txtRSSChannelLanguage", "en");
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Ui.Answering(() => Ui.Click(main, "menuClose"), Ui.Press("No"));
			Ui.Answering(() => Ui.Click(main, "menuOpen"), Ui.File(file));
			Tree.SelectedNode = Root.Nodes[0];
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Ui.Type(main, "txtRSSChannelLanguage", "fr");
			Ui.Click(main, "btnRSSChannelEditUpDate");
			Ui.Click(main, "menuSave");
			Assert.Equal("fr", Read(file).SelectSingleNode("/rss/channel/language").InnerText);

			// After New the feed has no file yet, so Save asks for one. Writing Other to the other
			// file must leave the News file as it was.
			Ui.Click(main, "menuNew");
			AddChannel("Other");
			Ui.Answering(() => Ui.Click(main, "menuSave"), Ui.File(otherFile));

			Assert.Equal("News", Read(file).SelectSingleNode("/rss/channel/title").InnerText);
			Assert.Equal("Other", Read(otherFile).SelectSingleNode("/rss/channel/title").InnerText);
		}

		[Fact]
		public void OpenReadsAFeedAndRefusesABadFile()
		{
			OpenSavedFeed();

			Assert.Equal(new[] { "News" }, Texts(Root.Nodes));
			Assert.Equal(new[] { "First", "Second" }, Texts(Root.Nodes[0].Nodes));

			// An rss element that is never closed is not well-formed XML, so the open must fail
			// and leave the tree empty.
			File.WriteAllText(otherFile, "<rss><channel>");
			Ui.Click(main, "menuClose");
			Assert.Equal(new[] { "Open", "There was an error opening the file or user canceled the operation." },
				Ui.Answering(() => Ui.Click(main, "menuOpen"), Ui.File(otherFile), Ui.Press("OK")));
			Assert.Empty(Tree.Nodes);
		}

		[Fact]
		public void EachChannelOfAnOpenedFeedHoldsItsOwnItems()
		{
			// Two channels, each with its own items. Each item must go under the channel it sits
			// in within the file, not all under the first channel.
			File.WriteAllText(file, "<rss version=\"2.0\"><channel><title>Alpha</title><link>http://127.0.0.1/a</link><description>A</description>"
				+ "<item><title>A1</title></item><item><title>A2</title></item></channel>"
				+ "<channel><title>Beta</title><link>http://127.0.0.1/b</link><description>B</description><item><title>B1</title></item></channel></rss>");
			Ui.Answering(() => Ui.Click(main, "menuOpen"), Ui.File(file));

			Assert.Equal(new[] { "A1", "A2" }, Texts(Root.Nodes[0].Nodes));
			Assert.Equal(new[] { "B1" }, Texts(Root.Nodes[1].Nodes));
			Tree.SelectedNode = Root.Nodes[1].Nodes[0];
			// Selecting B1 must fill the item panel from B1's own row.
			Assert.Equal("B1", Ui.Field<TextBox>(main, "txtRSSChannelItemTitle").Text);
			AddItem(Root.Nodes[1], "B2");
			Assert.Equal(new[] { "B1", "B2" }, Texts(Root.Nodes[1].Nodes));
			Ui.Answering(() => Menu(Root.Nodes[1].Nodes[0], "Remove"), Ui.Press("Yes"));
			// The item table holds the rows of both channels in file order. With B1 removed and B2
			// added, this gives A1, A2, B2.
			Assert.Equal(new[] { "A1", "A2", "B2" }, Feed.Tables["item"].Rows.Cast<DataRow>().Select(r => r["title"]));
		}

		[Fact]
		public void TheCopyAndCutKeysInABoxLeaveTheFeedOpen()
		{
			NewFeed();
			Tree.SelectedNode = Root.Nodes[0];
			Ui.Click(main, "btnRSSChannelEditUpDate");
			// The keys go where a key pressed in the box goes first, before the box takes it.
			TextBox box = Ui.Field<TextBox>(main, "txtRSSChannelTitle");
			box.Focus();
			// No window may open: a question to save would be the feed closing.
			foreach (Keys key in new[] { Keys.Control | Keys.C, Keys.Control | Keys.X })
				Ui.Answering(() => typeof(Control).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(box, new object[] { Message.Create(box.Handle, 0x100, (IntPtr)(int)(key & Keys.KeyCode), IntPtr.Zero), key }));

			// The window is still shown and the channel is still there, so neither key closed the
			// feed.
			Assert.True(main.Visible);
			Assert.Equal(new[] { "News" }, Texts(Root.Nodes));
		}

		[Fact]
		public void CloseAndExitAskToSaveAnEditedFeed()
		{
			NewFeed();
			// Close on an edited feed asks to save. No drops the edits, returns to the About panel
			// and empties the tree.
			Assert.Equal(new[] { "Save changes to current feed? " }, Ui.Answering(() => Ui.Click(main, "menuClose"), Ui.Press("No")));
			Assert.True(Ui.Field<Panel>(main, "pnlAboutRSS").Visible);
			Assert.Empty(Tree.Nodes);

			NewFeed();
			// Exit is tried four times. Cancel stays. Yes followed by a cancelled file choice
			// stays. Yes with a path that can't be written shows the save error and keeps the
			// feed. Yes with a good file saves it and closes the window.
			Assert.Equal(new[] { "Save changes to the current file?" }, Ui.Answering(() => Ui.Click(main, "menuExit"), Ui.Press("Cancel")));
			Assert.True(main.Visible);
			Ui.Answering(() => Ui.Click(main, "menuExit"), Ui.Press("Yes"), Ui.Press("Cancel"));
			Assert.True(main.Visible);
			// No file can be made in /proc: the save fails.
			Assert.Equal("Error on saving the file", Ui.Answering(() => Ui.Click(main, "menuExit"), Ui.Press("Yes"), Ui.File("/proc/" + Path.GetFileName(file)), Ui.Press("OK"))[2]);
			Assert.True(main.Visible);
			Assert.Equal(new[] { "First", "Second" }, Texts(Root.Nodes[0].Nodes));
			Ui.Answering(() => Ui.Click(main, "menuExit"), Ui.Press("Yes"), Ui.File(file));
			Assert.False(main.Visible);
			// The file written on Exit holds the News feed.
			Assert.Equal("News", Read(file).SelectSingleNode("/rss/channel/title").InnerText);
		}
	}
}

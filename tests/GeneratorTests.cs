/*
 * Runs the RSS generator window against a small page, either served from a free loopback port by
 * an HttpListener or written to a temporary file, and checks the channel and items that come out.
 * The page has three links. The server answers one.html and two.html, gives 404 for gone.html, and
 * holds each link request until release is set. asked signals that such a request has arrived,
 * which lets a test act while a run is under way. Each test starts with a new empty
 * Generator.RSSDataSet, so its tables show only what that test's run produced.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RSSFeed.RSSClassLib;
using RSSFeed.UserIF;
using Xunit;

namespace RSSFeed.Tests
{
	/// <summary>
	/// Jobs 11 and 12: Tools > Generate from a page served on this machine or from a file.
	/// </summary>
	public class GeneratorTests : IDisposable
	{
		/// <summary>
		/// The é in the title checks that the page's text comes through intact. The links use both
		/// double and single quotes, and both a relative path and a root path.
		/// </summary>
		private const string Page = "<html><head><title>Local Café News</title></head><body>"
			+ "<a href=\"one.html\">First story</a>\n<a href='/two.html'>Second story</a>\n<a href=\"gone.html\">Lost story</a>"
			+ "</body></html>";
		private readonly HttpListener server = new HttpListener();
		private readonly string site;
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
		/// <summary>
		/// release starts set, so links are answered at once. CancelStopsARun resets it to hold a
		/// run part way through.
		/// </summary>
		private readonly ManualResetEvent release = new ManualResetEvent(true);
		/// <summary>
		/// Set on the first request for anything other than the page itself.
		/// </summary>
		private readonly ManualResetEvent asked = new ManualResetEvent(false);

		public GeneratorTests()
		{
			// Port 0 lets the system pick a free port. The probe is stopped straight away so the
			// HttpListener can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			site = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			server.Prefixes.Add(site);
			server.Start();
			// A background thread does not keep the test process alive once the tests finish.
			new Thread(Serve) { IsBackground = true }.Start();
			Generator.RSSDataSet = new DataSet();
			// Windows left by earlier tests are finalized now, not while the generator's worker
			// thread draws: Mono's drawing is not safe across threads.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		public void Dispose()
		{
			server.Close();
			File.Delete(file);
		}

		// Serves the page at /, any other .html but gone.html as an empty page, and 404 else. A link
		// is answered only once release is set.
		private void Serve()
		{
			while (server.IsListening)
			{
				HttpListenerContext context;
				// GetContext throws once Dispose closes the listener, and the return then ends the
				// thread.
				try { context = server.GetContext(); }
				catch { return; }
				string path = context.Request.Url.AbsolutePath;
				if (path != "/")
				{
					asked.Set();
					// Waits at most 20 seconds, so a request held by a failed test does not block
					// the server for good.
					release.WaitOne(20000);
				}
				byte[] body = Encoding.UTF8.GetBytes(path == "/" ? Page : "<html></html>");
				// For example, / gives 200, /one.html 200, /gone.html 404 and /x.txt 404.
				context.Response.StatusCode = path == "/" || (path.EndsWith(".html") && path != "/gone.html") ? 200 : 404;
				// A client that has already gone makes the write throw. That is ignored so the
				// loop goes on serving.
				try { context.Response.OutputStream.Write(body, 0, body.Length); context.Response.Close(); }
				catch { }
			}
		}

		private static string[] Column(DataTable table, string column)
		{
			return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
		}

		// Starts a run with the button and answers the box that ends it.
		private static void Run(frmRSSGenerator generator, string button)
		{
			Assert.Equal(new[] { "RSS Feed Generated" }, Ui.Answering(delegate
			{
				Ui.Click(generator, button);
				Ui.WaitFor(() => Ui.Field<StatusBarPanel>(generator, "statusBarPanel1").Text == "Done");
			}, Ui.Press("OK")));
		}

		private static frmRSSGenerator Open()
		{
			frmRSSGenerator generator = new frmRSSGenerator();
			generator.Show();
			return generator;
		}

		[Fact]
		public void FromUriFillsTheEditorWithTheLinksThatAnswer()
		{
			using (frmRSSFeedCreator main = new frmRSSFeedCreator())
			{
				main.Show();
				Form generator = null;
				Ui.Answering(() => Ui.Click(main, "menuGenerate"), delegate(Form form)
				{
					generator = form;
					Ui.Type(form, "txtUri", site);
					// With checking on, the 404 for gone.html drops the third link, leaving two
					// items.
					Ui.Field<CheckBox>(form, "chkVarifyUri").Checked = true;
					Ui.Click(form, "btnGeneratefromUri");
				}, delegate(Form box)
				{
					Ui.Click(box, "OK");
					// Close is queued with BeginInvoke, so it runs after this handler has
					// returned.
					generator.BeginInvoke((MethodInvoker)(() => Ui.Click(generator, "btnClose")));
				});

				TreeNode channel = Ui.Field<TreeView>(main, "tvRSS").Nodes[0].Nodes[0];
				Assert.Equal("Local Café News", channel.Text);
				Assert.Equal(new[] { "First story", "Second story" }, channel.Nodes.Cast<TreeNode>().Select(n => n.Text));
				// Both one.html and /two.html are joined to the site root, because the page sits
				// at /.
				Assert.Equal(new[] { site + "one.html", site + "two.html" }, Column(Ui.Field<DataSet>(main, "rssDataSet").Tables["item"], "link"));
			}
		}

		[Fact]
		public void FromFileTakesEveryLinkOnTheBaseUri()
		{
			File.WriteAllText(file, Page);
			using (frmRSSGenerator generator = Open())
			{
				Ui.Type(generator, "txtFile", file);
				// The base is a page under /news/, so one.html and gone.html resolve into /news/
				// while /two.html resolves to the root. With no check, all three links are kept.
				Ui.Type(generator, "txtFileUri", "http://127.0.0.1/news/index.html");
				Run(generator, "btnGeneratefromFile");
			}

			Assert.Equal(new[] { "Local Café News" }, Column(Generator.RSSDataSet.Tables["channel"], "title"));
			Assert.Equal(new[] { "http://127.0.0.1/news/one.html", "http://127.0.0.1/two.html", "http://127.0.0.1/news/gone.html" },
				Column(Generator.RSSDataSet.Tables["item"], "link"));
		}

		[Fact]
		public void CancelStopsARun()
		{
			// Held link requests keep the run busy, so Close is pressed while it is still working.
			release.Reset();
			using (frmRSSGenerator generator = Open())
			{
				Ui.Type(generator, "txtUri", site);
				Ui.Field<CheckBox>(generator, "chkVarifyUri").Checked = true;
				Ui.Click(generator, "btnGeneratefromUri");
				Ui.WaitFor(() => asked.WaitOne(0));
				Assert.Equal(new[] { "Do you really want to cancel the operation?" }, Ui.Answering(() => Ui.Click(generator, "btnClose"), Ui.Press("Yes")));
				// Releasing the held request lets the cancelled run finish, and the button then
				// returns to Close.
				release.Set();
				Ui.WaitFor(() => Ui.Field<Button>(generator, "btnClose").Text == "Close");
			}

			// A cancelled run adds no tables to the data set.
			Assert.Equal(0, Generator.RSSDataSet.Tables.Count);
		}

		[Fact]
		public void APageOrFileThatCannotBeReadIsAnErrorAndMakesNoFeed()
		{
			using (frmRSSGenerator generator = Open())
			{
				// gone.html answers 404 and the temporary file was never written, so both runs
				// fail.
				Ui.Type(generator, "txtUri", site + "gone.html");
				Ui.Type(generator, "txtFile", file);
				foreach (string button in new[] { "btnGeneratefromUri", "btnGeneratefromFile" })
				{
					bool answered = false;
					string said = Ui.Answering(delegate
					{
						Ui.Click(generator, button);
						Ui.WaitFor(() => answered);
					}, delegate(Form box)
					{
						Ui.Click(box, "OK");
						answered = true;
					})[0];
					Ui.WaitFor(() => Ui.Field<Button>(generator, "btnClose").Text == "Close");
					// The page error must name the status code, and the file error must name the
					// file.
					Assert.Contains(button == "btnGeneratefromUri" ? "404" : Path.GetFileName(file), said);
				}
			}

			Assert.Empty(Generator.RSSDataSet.Tables);
		}

		[Fact]
		public void InputErrorsAreShownAndLeaveTheCloseButtonAsItWas()
		{
			using (frmRSSGenerator generator = Open())
			{
				Assert.Equal(new[] { "Give a Uri to generate RSS" }, Ui.Answering(() => Ui.Click(generator, "btnGeneratefromUri"), Ui.Press("OK")));
				// A text with no scheme is not an address to IsUri, as LibraryTests also shows.
				Ui.Type(generator, "txtUri", "127.0.0.1/news");
				Assert.Equal(new[] { "This Uri is invalid" }, Ui.Answering(() => Ui.Click(generator, "btnGeneratefromUri"), Ui.Press("OK")));
				Assert.Equal(new[] { "Selete a file to generate RSS" }, Ui.Answering(() => Ui.Click(generator, "btnGeneratefromFile"), Ui.Press("OK")));

				// Input errors come before any run starts, so the button still reads Close and
				// closes the window.
				Assert.Equal("Close", Ui.Field<Button>(generator, "btnClose").Text);
				Ui.Click(generator, "btnClose");
				Assert.False(generator.Visible);
			}
		}
	}
}

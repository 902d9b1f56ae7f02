using System;
using System.IO;
using System.Net;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;

using RSSFeed.CustomControl;

namespace RSSFeed.RSSClassLib
{
	public class Generator
	{
		/// <summary>
		/// Static, so the caller and the generator share it; the loops read it after each step to
		/// see a cancel or a finished run.
		/// </summary>
		public static ButtonCloseCancelState State;
		private StatusBarPanel _statusBarPanel1;
		private StatusBarProgressPanel _statusBarPanel2;
		/// <summary>
		/// Holds a copy of the last fully generated feed; a cancelled run leaves it unchanged.
		/// </summary>
		public static DataSet RSSDataSet = new DataSet();

		public Generator()
		{
		}

		/// <summary>
		/// itemsSoFar is the zero-based index of the item just done, so it is raised by one before
		/// the percentage: item 4 of 10 gives 5/10, which is 50%.
		/// </summary>
		private void ShowProgress(int itemsSoFar, int totalItems, out bool cancel)
		{
			// if user cancelled, the state is set back to Close and no progress is shown.
			cancel = (State == ButtonCloseCancelState.Cancel); 

			if(cancel)
			{
				// Resetting to Close is what makes the caller stop, reset the panels and return.
				State = ButtonCloseCancelState.Close;
				return;
			}
			_statusBarPanel2.Step();
			_statusBarPanel1.Text = "Getting Items (" + 
				(Convert.ToInt32(((float)++itemsSoFar/totalItems) * 100).ToString()) + 
				"% done)...";
		}

		/// <summary>
		/// A source that can't be read ends the run with its error, and no feed is made.
		/// </summary>
		private void StopOnError(Exception ex)
		{
			_statusBarPanel2.Reset();
			_statusBarPanel1.Text = "";
			State = ButtonCloseCancelState.Close;
			System.Windows.Forms.MessageBox.Show(ex.Message, "RSS Feed Generator", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void DataSetWithData(string bulkPage, DataSet _dataSet, bool isChecked, string webUri)
		{
			_statusBarPanel1.Text = "Gathering Items info...";
			// A placeholder base is used so relative links still produce a string when no address
			// was given.
			if(webUri == "") 
				webUri = "Uri comes here";
			// A null collection here, from a failed match, would throw on Count.
			MatchCollection aElements = PatternMatchers.MatchUri(bulkPage);
			_statusBarPanel2.StepSize = 1;
			_statusBarPanel2.EndPoint = aElements.Count;
			_statusBarPanel2.ShowText = false;
			// Adding the version of the Feed
			_dataSet.Tables["rss"].Rows.Add(new object[] {"2.0"});
			// Adding the Channel info
			string title = PatternMatchers.TitleString(bulkPage);
			if(title == "") title = "Title of the RSS Feed";
			DataRow channelRow = _dataSet.Tables["channel"].Rows.Add(new object[] {title, webUri, "Description comes here",
																 DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value});
			// Adding <a></a> Elements one by one
			for(int i=0; i<aElements.Count; ++i)
			{
				Match m = aElements[i];
				GroupCollection g = m.Groups;
				string link = PatternMatchers.Url(g[1].Value, webUri);
				// When links are checked, only the ones that respond are added, with the address
				// that was asked. Any failed request drops the link without notice.
				if(isChecked)
				{
					HttpWebResponse response = null;
					try  
					{
						HttpWebRequest request=
							(HttpWebRequest) WebRequest.Create(link);
						response= (HttpWebResponse)request.GetResponse();
							
						_dataSet.Tables["item"].Rows.Add(new object[] {g[2].Value, link, "Description comes here",
																		DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value}).SetParentRow(channelRow);
					}
					catch  {}
					finally
					{
						if(response != null)
							response.Close();
					}
				}
				else
				{
					// Without checking, every link is added, with the href combined with the base
					// address.
					_dataSet.Tables["item"].Rows.Add(new object[] {g[2].Value, link, "This one must be added",
						DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value}).SetParentRow(channelRow);
				}
				
				bool cancel;
				ShowProgress(i, aElements.Count, out cancel);
				if (State == ButtonCloseCancelState.Close)
				{
					_statusBarPanel2.Reset();
					_statusBarPanel1.Text = "";
					return;
				}
			}
			_statusBarPanel1.Text = "Getting Items (100% done)...";
			State = ButtonCloseCancelState.Close;
			// Copied so the shared feed does not change if the caller goes on to alter its own
			// DataSet.
			RSSDataSet = _dataSet.Copy();
			Thread.Sleep(1000);
			System.Windows.Forms.MessageBox.Show("RSS Feed Generated", "RSS Feed Generator", MessageBoxButtons.OK, MessageBoxIcon.Information);
			_statusBarPanel1.Text = "Done";
		}

		public void SourceFromUri(string webUri, DataSet _dataSet, bool isChecked,
			StatusBarPanel statusBarPanel1, StatusBarProgressPanel statusBarPanel2)
		{
			_statusBarPanel1 = statusBarPanel1;
			_statusBarPanel2 = statusBarPanel2;

			_statusBarPanel2.StepSize = 1;
			_statusBarPanel2.EndPoint = 1;
			_statusBarPanel2.ShowText = false;

			_statusBarPanel1.Text = "Getting Channel...";
			_statusBarPanel2.Step();
			// A run started while State is Close stops here with nothing fetched; the caller must
			// set another state first.
			if (State == ButtonCloseCancelState.Close)
			{
				_statusBarPanel2.Reset();
				_statusBarPanel1.Text = "";
				return;
			}
			
			StringBuilder _stringBuilder = new StringBuilder();
			string data = "";
			HttpWebResponse response = null;
			try  
			{
				HttpWebRequest request= (HttpWebRequest) WebRequest.Create(webUri);
				
				response= (HttpWebResponse)request.GetResponse();
							
				// Lines are joined with no separator, so tags that span lines end up joined with
				// nothing between them.
				StreamReader reader=new StreamReader(response.GetResponseStream(), Encoding.UTF8);

				while((data = reader.ReadLine()) != null)
				{
					_stringBuilder.Append(data);
				}
						
				reader.Close();
			}
			catch(Exception ex)
			{
				StopOnError(ex);
				return;
			}
			finally
			{
				if(response != null)
					response.Close();
			}
			

			_statusBarPanel2.Reset();
			DataSetWithData(_stringBuilder.ToString(), _dataSet, isChecked, webUri);
		}
		public void SourceFromFile(string file, string webUri, DataSet _dataSet, bool isChecked,
			StatusBarPanel statusBarPanel1, StatusBarProgressPanel statusBarPanel2)
		{
			_statusBarPanel1 = statusBarPanel1;
			_statusBarPanel2 = statusBarPanel2;
			
			_statusBarPanel2.ShowText = false;
			_statusBarPanel2.StepSize = 1;
			_statusBarPanel2.EndPoint = 1;

			_statusBarPanel1.Text = "Getting Channel...";
			_statusBarPanel2.Step();
			if (State == ButtonCloseCancelState.Close)
			{
				_statusBarPanel2.Reset();
				_statusBarPanel1.Text = "";
				return;
			}
			
			StringBuilder _stringBuilder = new StringBuilder();
			string data = "";
			try  
			{				
				// The final argument lets a byte order mark override UTF-8.
				StreamReader reader=new StreamReader(file, Encoding.UTF8, true);

				while((data = reader.ReadLine()) != null)
				{
					_stringBuilder.Append(data);
				}
						
				reader.Close();
			}
			catch(Exception ex)
			{
				StopOnError(ex);
				return;
			}
			

			_statusBarPanel2.Reset();
			DataSetWithData(_stringBuilder.ToString(), _dataSet, isChecked, webUri);
		}
	}
}

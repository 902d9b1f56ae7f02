/*
 * Declares delegate signatures for reporting progress with a cancel flag, and for building a feed
 * from a file or URI into a DataSet while updating two status bar panels.
 */
using System.Windows.Forms;
using System.Data;
using RSSFeed.CustomControl;

namespace RSSFeed.UserIF{
	//***********************************
	internal delegate void ShowProgressDelegate(int totalItems, int itemsSoFar, out bool cancel);
	internal delegate void CreateFeedFromFileDelegate(string file, string webUri, DataSet _dataSet, bool isChecked,  StatusBarPanel statusBarPanel1, StatusBarProgressPanel statusBarPanel2);
	internal delegate void CreateFeedFromUriDelegate(string webUri, DataSet _dataSet, bool isChecked,  StatusBarPanel statusBarPanel1, StatusBarProgressPanel statusBarPanel2); 
	//***********************************
}

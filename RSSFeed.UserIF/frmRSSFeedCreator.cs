/*
 * Lets a user build and edit an RSS feed held in one DataSet, whose "rss", "channel" and "item"
 * tables are bound to three stacked panels and mirrored as a three-level tree. New, Open and
 * Generate first call SaveAndCloseFile. They then load a schema and data and call
 * SetUpDataBinding, which binds the text boxes through DataViews and CurrencyManagers and builds
 * the tree. Selecting a node moves the matching CurrencyManager so the visible panel shows that
 * row. Each panel's button text and flag pair decide whether Update edits the bound row or adds a
 * new one. ReSetBinding must run after the DataSet is cleared or reset, so that binding can be set
 * up again.
 */
namespace RSSFeed.UserIF
{
	#region using declarations
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using System.Data;
	using System.IO;
	using RSSFeed.CustomControl;
	using RSSFeed.RSSClassLib;
	using Microsoft.ApplicationBlocks.ConfigurationManagement;

	#endregion

	/// <summary>
	/// The tree is docked left, and the four right-hand panels are all docked Fill over the same
	/// area. Visible and BringToFront decide which panel the user sees.
	/// </summary>
	public class frmRSSFeedCreator : System.Windows.Forms.Form
	{
		#region Designer controls

		#region User declarations

		//Declarations
		private string version					= "2.0";		//Version Number
		/// <summary>
		/// Set by New, Open and Generate, and cleared by SaveAndCloseFile. Together with isEdited
		/// it decides whether closing asks to save. Options uses it to decide between reloading the
		/// configuration now or later.
		/// </summary>
		private bool isFileOpened				= false;		//Is any file opened at the moment
		/// <summary>
		/// Set by every Update, Remove and Generate, and cleared after a successful save. A feed
		/// that has only been opened or created is not counted as edited.
		/// </summary>
		private bool isEdited					= false;		//Is the in-memory DataSet edited
		/// <summary>
		/// True only for a feed opened from a file. Save then writes to savedName without showing
		/// the save dialog. New and Generate set it to false.
		/// </summary>
		private bool isSaved					= false;		//Is current file saved
		/// <summary>
		/// Set by OpenXML to the path the current feed was read from.
		/// </summary>
		private string savedName				= "";			//Name frm which current file was opened
		/// <summary>
		/// Set by the context menu's Add. It makes the next Update build a new row from the text
		/// boxes instead of keeping the edits made to the bound row. A successful add or a Cancel
		/// clears it.
		/// </summary>
		private bool addClicked					= false;		//For adding new tree nodes

		//flags for collapsing and expanding panels
		private bool rssEnabled					= false;						
		/// <summary>
		/// These three flags work like rssEnabled. Each Enable* method reads its flag: true means
		/// the fields are enabled, so the call disables them, and false means the call enables
		/// them. The method then flips the flag.
		/// </summary>
		private bool rssChannelEnabled			= false;						
		private bool rssChannelItemEnabled		= false;

		/// <summary>
		/// Set when Options returns OK while a file is open. New, Open and Generate then call
		/// LoadConfig before starting a feed.
		/// </summary>
		private bool isConfigChanged			= false;		//Has the configuration settings changed
		#endregion

		#region Constructor, Clean up, 
		/// <summary>
		/// InitializeComponent must run before LoadConfig, because LoadConfig writes into the
		/// dialogs it creates. ContextMenuInit only creates the Add and Remove items. They are put
		/// on cmenuTV at each right-click.
		/// </summary>
		public frmRSSFeedCreator()
		{

			// Required for Windows Form Designer support
			InitializeComponent();

			LoadConfig();

			//Initialize context menu
			ContextMenuInit();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitalizeComponent
		/// <summary>
		/// Builds the menus, the tree, the splitter and the four panels, and wires the handlers.
		/// These include the tree's MouseDown, MouseUp and AfterSelect events and the form's Load
		/// and Closing events. The panels all share location (203,64) and size 589x457.
		/// </summary>
		private void InitializeComponent() 
		{ 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRSSFeedCreator));
			//menu and 
			this.menuRSS = new System.Windows.Forms.MainMenu(); 
			this.menuFile = new System.Windows.Forms.MenuItem();      
			this.menuNew = new System.Windows.Forms.MenuItem();      
			this.menuOpen = new System.Windows.Forms.MenuItem();      
			this.menuClose = new System.Windows.Forms.MenuItem();     
			this.menuSeparator1 = new System.Windows.Forms.MenuItem();      
			this.menuSave = new System.Windows.Forms.MenuItem();      
			this.menuSaveAs = new System.Windows.Forms.MenuItem();      
			this.menuSeparator2 = new System.Windows.Forms.MenuItem();      
			this.menuExit = new System.Windows.Forms.MenuItem();		
			this.menuTools = new System.Windows.Forms.MenuItem(); 
			this.menuGenerate = new System.Windows.Forms.MenuItem(); 
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem(); 
			this.menuHelp = new System.Windows.Forms.MenuItem();      
			this.menuContents = new System.Windows.Forms.MenuItem();
			this.menuIndex = new System.Windows.Forms.MenuItem();
			this.menuSearch = new System.Windows.Forms.MenuItem();     
			this.menuItem1 = new System.Windows.Forms.MenuItem();     
			this.menuAbout = new System.Windows.Forms.MenuItem(); 
			this.pnlTop = new System.Windows.Forms.Panel(); 
			this.lblTop = new System.Windows.Forms.Label(); 
			this.tvRSS = new System.Windows.Forms.TreeView(); 
			this.splitter1 = new System.Windows.Forms.Splitter(); 
			this.cmenuTV = new System.Windows.Forms.ContextMenu(); 
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog(); 
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog(); 
			this.pnlAboutRSS = new System.Windows.Forms.Panel(); 
			this.lblAboutRSSFrom = new System.Windows.Forms.Label(); 
			this.lblAboutRSSText = new System.Windows.Forms.Label(); 
			this.lblAboutRSSHeading = new System.Windows.Forms.Label(); 
			this.pnlRSSChannelItem = new System.Windows.Forms.Panel(); 
			this.txtRSSChannelItemGuid = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelItemGuid = new System.Windows.Forms.Label(); 
			this.txtRSSChannelItemComments = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelItemComments = new System.Windows.Forms.Label(); 
			this.txtRSSChannelItemCategory = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelItemCategory = new System.Windows.Forms.Label(); 
			this.txtRSSChannelItemAuthor = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelItemAuthor = new System.Windows.Forms.Label(); 
			this.lblRSSChannelItemReqField = new System.Windows.Forms.Label(); 
			this.txtRSSChannelItemLink = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelItemLink = new System.Windows.Forms.Label(); 
			this.lblRSSChannelItemHeading = new System.Windows.Forms.Label(); 
			this.btnRSSChannelItemCancel = new System.Windows.Forms.Button(); 
			this.btnRSSChannelItemEditUpDate = new System.Windows.Forms.Button(); 
			this.txtRSSChannelItemDescription = new System.Windows.Forms.TextBox(); 
			this.txtRSSChannelItemPubDate = new System.Windows.Forms.TextBox(); 
			this.txtRSSChannelItemTitle = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelItemDescription = new System.Windows.Forms.Label(); 
			this.lblRSSChannelItemPubDate = new System.Windows.Forms.Label(); 
			this.lblRSSChannelItemTitle = new System.Windows.Forms.Label(); 
			this.pnlRSSChannel = new System.Windows.Forms.Panel(); 
			this.btnRSSChannelAddMore = new System.Windows.Forms.Button();
			this.lblRSSChannelReqField = new System.Windows.Forms.Label(); 
			this.txtRSSChannelCategory = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelCategory = new System.Windows.Forms.Label(); 
			this.txtRSSChannelWebMaster = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelWebMaster = new System.Windows.Forms.Label(); 
			this.txtRSSChannelCopyright = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelCopyright = new System.Windows.Forms.Label(); 
			this.lblRSSChannelHeading = new System.Windows.Forms.Label(); 
			this.btnRSSChannelCancel = new System.Windows.Forms.Button(); 
			this.btnRSSChannelEditUpDate = new System.Windows.Forms.Button(); 
			this.txtRSSChannelTTL = new System.Windows.Forms.TextBox(); 
			this.txtRSSChannelLanguage = new System.Windows.Forms.TextBox(); 
			this.txtRSSChannelDescription = new System.Windows.Forms.TextBox(); 
			this.txtRSSChannelLink = new System.Windows.Forms.TextBox(); 
			this.txtRSSChannelTitle = new System.Windows.Forms.TextBox(); 
			this.lblRSSChannelTTL = new System.Windows.Forms.Label(); 
			this.lblRSSChannelLanguage = new System.Windows.Forms.Label(); 
			this.lblRSSChannelDescription = new System.Windows.Forms.Label(); 
			this.lblRSSChannelLink = new System.Windows.Forms.Label(); 
			this.lblRSSChannelTitle = new System.Windows.Forms.Label(); 
			this.pnlRSS = new System.Windows.Forms.Panel(); 
			this.btnRSSCancel = new System.Windows.Forms.Button(); 
			this.btnRSSEditUpdate = new System.Windows.Forms.Button(); 
			this.lblRSSHeading = new System.Windows.Forms.Label(); 
			this.txtRSSVersion = new System.Windows.Forms.TextBox(); 
			this.cmbRSSChannels = new System.Windows.Forms.ComboBox(); 
			this.lblRSSChannels = new System.Windows.Forms.Label(); 
			this.lblRSSVersion = new System.Windows.Forms.Label(); 
			this.pnlTop.SuspendLayout(); 
			this.pnlAboutRSS.SuspendLayout(); 
			this.pnlRSSChannelItem.SuspendLayout(); 
			this.pnlRSSChannel.SuspendLayout(); 
			this.pnlRSS.SuspendLayout(); 
			this.SuspendLayout(); 

			// 
			// menuRSS 
			// 
			this.menuRSS.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { 
																					 this.menuFile, this.menuTools, this.menuHelp}); 
			// 
			// menuFile 
			// 
			this.menuFile.Index = 0; 
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { 
																					  this.menuNew, this.menuOpen, this.menuClose, this.menuSeparator1, this.menuSave, this.menuSaveAs, this.menuSeparator2, this.menuExit}); 
			this.menuFile.Text = "&File"; 
			// 
			// menuNew 
			// 
			this.menuNew.Index = 0; 
			this.menuNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN; 
			this.menuNew.Text = "&New"; 
			this.menuNew.Click += new System.EventHandler(this.menuNew_Click); 
			// 
			// menuOpen 
			// 
			this.menuOpen.Index = 1; 
			this.menuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO; 
			this.menuOpen.Text = "&Open"; 
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click); 
			// 
			// menuClose 
			// 
			this.menuClose.Index = 2; 
			this.menuClose.Shortcut = System.Windows.Forms.Shortcut.CtrlF4; 
			this.menuClose.Text = "&Close"; 
			this.menuClose.Click += new System.EventHandler(this.menuClose_Click); 
			// 
			// menuSeparator1 
			// 
			this.menuSeparator1.Index = 3; 
			this.menuSeparator1.Text = "-"; 
			// 
			// menuSave 
			// 
			this.menuSave.Index = 4; 
			this.menuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS; 
			this.menuSave.Text = "&Save"; 
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click); 
			// 
			// menuSaveAs 
			// 
			this.menuSaveAs.Index = 5; 
			this.menuSaveAs.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS; 
			this.menuSaveAs.Text = "Save &As"; 
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click); 
			// 
			// menuSeparator2 
			// 
			this.menuSeparator2.Index = 6; 
			this.menuSeparator2.Text = "-"; 
			// 
			// menuExit 
			// 
			this.menuExit.Index = 7; 
			this.menuExit.Shortcut = System.Windows.Forms.Shortcut.CtrlQ; 
			this.menuExit.Text = "E&xit"; 
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click); 
			// 
			// menuTools 
			// 
			this.menuTools.Index = 1; 
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { 
																					   this.menuGenerate, this.menuItem2, this.menuOptions});
			this.menuTools.Shortcut = System.Windows.Forms.Shortcut.CtrlG; 
			this.menuTools.Text = "&Tools"; 
			this.menuTools.Click += new System.EventHandler(this.menuGenerate_Click); 

			// 
			// menuGenerate 
			// 
			this.menuGenerate.Index = 0; 
			this.menuGenerate.Shortcut = System.Windows.Forms.Shortcut.CtrlG; 
			this.menuGenerate.Text = "&Generate"; 
			this.menuGenerate.Click += new System.EventHandler(this.menuGenerate_Click); 

			// 
			// menuItem2 
			// 
			this.menuItem2.Index = 1; 
			this.menuItem2.Text = "-"; 
			// 
			// menuOptions 
			// 
			this.menuOptions.Index = 2; 
			this.menuOptions.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO; 
			this.menuOptions.Text = "&Options"; 
			this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click); 
			// 
			// menuHelp 
			// 
			this.menuHelp.Index = 2; 
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { 
																					   menuContents, menuIndex, menuSearch,this.menuItem1, this.menuAbout}); 
			this.menuHelp.Text = "&Help"; 
			// 
			// menuContents 
			// 
			menuContents.Index = 0;
			menuContents.Shortcut = Shortcut.F1;
			menuContents.Text = "&Contents...";
			menuContents.Click+=new EventHandler(menuContents_Click);
			// 
			// menuIndex 
			// 
			menuIndex.Index = 1;
			menuIndex.Shortcut = Shortcut.CtrlI;
			menuIndex.Text = "&Index...";
			menuIndex.Click+=new EventHandler(menuIndex_Click);
			// 
			// menuSearch 
			// 
			menuSearch.Index = 2;
			menuSearch.Shortcut = Shortcut.CtrlShiftF1;
			menuSearch.Text = "&Search...";
			menuSearch.Click+=new EventHandler(menuSearch_Click);

			// 
			// menuItem1 
			// 
			this.menuItem1.Index = 3; 
			this.menuItem1.Text = "-"; 
			// 
			// menuAbout 
			// 
			this.menuAbout.Index = 4; 
			this.menuAbout.Shortcut = System.Windows.Forms.Shortcut.CtrlA; 
			this.menuAbout.Text = "&About"; 
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click); 
			// 
			// pnlTop 
			// 
			this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { 
																				  this.lblTop});
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top; 
			this.pnlTop.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.pnlTop.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192))); 
			this.pnlTop.Location = new System.Drawing.Point(0, 0); 
			this.pnlTop.Name = "pnlTop"; 
			this.pnlTop.Size = new System.Drawing.Size(792, 64); 
			this.pnlTop.TabIndex = 7; 
			// 
			// lblTop 
			// 
			this.lblTop.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.lblTop.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblTop.Location = new System.Drawing.Point(0, 0); 
			this.lblTop.Name = "lblTop"; 
			this.lblTop.Size = new System.Drawing.Size(792, 64); 
			this.lblTop.TabIndex = 0; 
			this.lblTop.Text = "RSS Feed Creater for Web Pages"; 
			this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// tvRSS 
			// 
			this.tvRSS.Dock = System.Windows.Forms.DockStyle.Left; 
			this.tvRSS.ImageIndex = -1; 
			this.tvRSS.Location = new System.Drawing.Point(0, 64); 
			this.tvRSS.Name = "tvRSS"; 
			this.tvRSS.SelectedImageIndex = -1; 
			this.tvRSS.Size = new System.Drawing.Size(200, 457); 
			this.tvRSS.TabIndex = 21; 
			this.tvRSS.MouseDown+=new MouseEventHandler(tvRSS_MouseDown);
			this.tvRSS.MouseUp+=new MouseEventHandler(tvRSS_MouseUp);
			this.tvRSS.AfterSelect += new TreeViewEventHandler(this.tvRSS_AfterSelect);    
			// 
			// splitter1 
			// 
			this.splitter1.Location = new System.Drawing.Point(200, 64); 
			this.splitter1.Name = "splitter1"; 
			this.splitter1.Size = new System.Drawing.Size(3, 457); 
			this.splitter1.TabIndex = 23; 
			this.splitter1.TabStop = false; 

			// 
			// openFileDialog 
			// 
			this.openFileDialog.Filter = "XML files|*.xml"; 
			this.openFileDialog.InitialDirectory = "c:\\"; 
			// 
			// saveFileDialog 
			// 
			this.saveFileDialog.FileName = "rss.xml"; 
			this.saveFileDialog.Filter = "XML files|*.xml"; 
			this.saveFileDialog.InitialDirectory = "c:\\"; 
			// 
			// pnlAboutRSS 
			// 
			this.pnlAboutRSS.Controls.AddRange(new System.Windows.Forms.Control[] { 
																					   this.lblAboutRSSFrom, this.lblAboutRSSText, this.lblAboutRSSHeading});
			this.pnlAboutRSS.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.pnlAboutRSS.Location = new System.Drawing.Point(203, 64); 
			this.pnlAboutRSS.Name = "pnlAboutRSS"; 
			this.pnlAboutRSS.Size = new System.Drawing.Size(589, 457); 
			this.pnlAboutRSS.TabIndex = 48; 
			// 
			// lblAboutRSSFrom 
			// 
			this.lblAboutRSSFrom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblAboutRSSFrom.Location = new System.Drawing.Point(384, 328); 
			this.lblAboutRSSFrom.Name = "lblAboutRSSFrom"; 
			this.lblAboutRSSFrom.Size = new System.Drawing.Size(160, 23); 
			this.lblAboutRSSFrom.TabIndex = 2; 
			this.lblAboutRSSFrom.Text = "Words from www.xml.com"; 
			// 
			// lblAboutRSSText 
			// 
			this.lblAboutRSSText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblAboutRSSText.Location = new System.Drawing.Point(144, 136); 
			this.lblAboutRSSText.Name = "lblAboutRSSText"; 
			this.lblAboutRSSText.Size = new System.Drawing.Size(328, 152); 
			this.lblAboutRSSText.TabIndex = 1; 
			this.lblAboutRSSText.Text = "RSS is a format for syndicating news and the content of news-like sites, including" +
				" major news sites like Wired, news-oriented community sites like Slashdot, and " +
				"personal weblogs. But it's not just for news. Pretty much anything that can be " +
				"broken down into discrete items can be syndicated via RSS: the \"recent changes" +
				"\" page of a wiki, a changelog of CVS checkins, even the revision history of a b" +
				"ook. Once information about each item is in RSS format, an RSS-aware program ca" +
				"n check the feed for changes and react to the changes in an appropriate way."; 
			this.lblAboutRSSText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
			// 
			// lblAboutRSSHeading 
			// 
			this.lblAboutRSSHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblAboutRSSHeading.Location = new System.Drawing.Point(224, 72); 
			this.lblAboutRSSHeading.Name = "lblAboutRSSHeading"; 
			this.lblAboutRSSHeading.Size = new System.Drawing.Size(144, 40); 
			this.lblAboutRSSHeading.TabIndex = 0; 
			this.lblAboutRSSHeading.Text = "About RSS"; 
			// 
			// pnlRSSChannelItem 
			// 
			this.pnlRSSChannelItem.Controls.AddRange(new System.Windows.Forms.Control[] { 
																							  this.txtRSSChannelItemGuid, this.lblRSSChannelItemGuid, this.txtRSSChannelItemComments, this.lblRSSChannelItemComments, this.txtRSSChannelItemCategory, this.lblRSSChannelItemCategory, this.txtRSSChannelItemAuthor, this.lblRSSChannelItemAuthor, this.lblRSSChannelItemReqField, this.txtRSSChannelItemLink, this.lblRSSChannelItemLink, this.lblRSSChannelItemHeading, this.btnRSSChannelItemCancel, this.btnRSSChannelItemEditUpDate, this.txtRSSChannelItemDescription, this.txtRSSChannelItemPubDate, this.txtRSSChannelItemTitle, this.lblRSSChannelItemDescription, this.lblRSSChannelItemPubDate, this.lblRSSChannelItemTitle});
			this.pnlRSSChannelItem.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.pnlRSSChannelItem.Location = new System.Drawing.Point(203, 64); 
			this.pnlRSSChannelItem.Name = "pnlRSSChannelItem"; 
			this.pnlRSSChannelItem.Size = new System.Drawing.Size(589, 457); 
			this.pnlRSSChannelItem.TabIndex = 50; 
			// 
			// txtRSSChannelItemGuid 
			// 
			this.txtRSSChannelItemGuid.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemGuid.Location = new System.Drawing.Point(424, 296); 
			this.txtRSSChannelItemGuid.Name = "txtRSSChannelItemGuid"; 
			this.txtRSSChannelItemGuid.Size = new System.Drawing.Size(144, 21); 
			this.txtRSSChannelItemGuid.TabIndex = 306; 
			this.txtRSSChannelItemGuid.Text = ""; 
			// 
			// lblRSSChannelItemGuid 
			// 
			this.lblRSSChannelItemGuid.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemGuid.Location = new System.Drawing.Point(328, 296); 
			this.lblRSSChannelItemGuid.Name = "lblRSSChannelItemGuid"; 
			this.lblRSSChannelItemGuid.TabIndex = 47; 
			this.lblRSSChannelItemGuid.Text = "Guid"; 
			// 
			// txtRSSChannelItemComments 
			// 
			this.txtRSSChannelItemComments.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemComments.Location = new System.Drawing.Point(152, 344); 
			this.txtRSSChannelItemComments.Multiline = true; 
			this.txtRSSChannelItemComments.Name = "txtRSSChannelItemComments"; 
			this.txtRSSChannelItemComments.Size = new System.Drawing.Size(424, 48); 
			this.txtRSSChannelItemComments.TabIndex = 307; 
			this.txtRSSChannelItemComments.Text = ""; 
			// 
			// lblRSSChannelItemComments 
			// 
			this.lblRSSChannelItemComments.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemComments.Location = new System.Drawing.Point(24, 344); 
			this.lblRSSChannelItemComments.Name = "lblRSSChannelItemComments"; 
			this.lblRSSChannelItemComments.TabIndex = 45; 
			this.lblRSSChannelItemComments.Text = "Comments"; 
			// 
			// txtRSSChannelItemCategory 
			// 
			this.txtRSSChannelItemCategory.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemCategory.Location = new System.Drawing.Point(152, 296); 
			this.txtRSSChannelItemCategory.Name = "txtRSSChannelItemCategory"; 
			this.txtRSSChannelItemCategory.Size = new System.Drawing.Size(128, 21); 
			this.txtRSSChannelItemCategory.TabIndex = 305; 
			this.txtRSSChannelItemCategory.Text = ""; 
			// 
			// lblRSSChannelItemCategory 
			// 
			this.lblRSSChannelItemCategory.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemCategory.Location = new System.Drawing.Point(24, 296); 
			this.lblRSSChannelItemCategory.Name = "lblRSSChannelItemCategory"; 
			this.lblRSSChannelItemCategory.TabIndex = 43; 
			this.lblRSSChannelItemCategory.Text = "Category"; 
			// 
			// txtRSSChannelItemAuthor 
			// 
			this.txtRSSChannelItemAuthor.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemAuthor.Location = new System.Drawing.Point(424, 248); 
			this.txtRSSChannelItemAuthor.Name = "txtRSSChannelItemAuthor"; 
			this.txtRSSChannelItemAuthor.Size = new System.Drawing.Size(144, 21); 
			this.txtRSSChannelItemAuthor.TabIndex = 304; 
			this.txtRSSChannelItemAuthor.Text = ""; 
			// 
			// lblRSSChannelItemAuthor 
			// 
			this.lblRSSChannelItemAuthor.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemAuthor.Location = new System.Drawing.Point(328, 248); 
			this.lblRSSChannelItemAuthor.Name = "lblRSSChannelItemAuthor"; 
			this.lblRSSChannelItemAuthor.TabIndex = 41; 
			this.lblRSSChannelItemAuthor.Text = "Author"; 
			// 
			// lblRSSChannelItemReqField 
			// 
			this.lblRSSChannelItemReqField.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemReqField.Location = new System.Drawing.Point(24, 432); 
			this.lblRSSChannelItemReqField.Name = "lblRSSChannelItemReqField"; 
			this.lblRSSChannelItemReqField.Size = new System.Drawing.Size(144, 23); 
			this.lblRSSChannelItemReqField.TabIndex = 40; 
			this.lblRSSChannelItemReqField.Text = "* - This field is required"; 
			// 
			// txtRSSChannelItemLink 
			// 
			this.txtRSSChannelItemLink.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemLink.Location = new System.Drawing.Point(152, 104); 
			this.txtRSSChannelItemLink.Name = "txtRSSChannelItemLink"; 
			this.txtRSSChannelItemLink.Size = new System.Drawing.Size(424, 21); 
			this.txtRSSChannelItemLink.TabIndex = 301; 
			this.txtRSSChannelItemLink.Text = ""; 
			// 
			// lblRSSChannelItemLink 
			// 
			this.lblRSSChannelItemLink.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemLink.Location = new System.Drawing.Point(24, 104); 
			this.lblRSSChannelItemLink.Name = "lblRSSChannelItemLink"; 
			this.lblRSSChannelItemLink.TabIndex = 25; 
			this.lblRSSChannelItemLink.Text = "*Link"; 
			// 
			// lblRSSChannelItemHeading 
			// 
			this.lblRSSChannelItemHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblRSSChannelItemHeading.Location = new System.Drawing.Point(200, 16); 
			this.lblRSSChannelItemHeading.Name = "lblRSSChannelItemHeading"; 
			this.lblRSSChannelItemHeading.Size = new System.Drawing.Size(240, 23); 
			this.lblRSSChannelItemHeading.TabIndex = 24; 
			this.lblRSSChannelItemHeading.Text = "RSS Channel Items"; 
			// 
			// btnRSSChannelItemCancel 
			// 
			this.btnRSSChannelItemCancel.Font = new System.Drawing.Font("Arial", 9F); 
			this.btnRSSChannelItemCancel.Location = new System.Drawing.Point(368, 408); 
			this.btnRSSChannelItemCancel.Name = "btnRSSChannelItemCancel"; 
			this.btnRSSChannelItemCancel.Size = new System.Drawing.Size(80, 23); 
			this.btnRSSChannelItemCancel.TabIndex = 309; 
			this.btnRSSChannelItemCancel.Text = "Cancel"; 
			this.btnRSSChannelItemCancel.Click += new System.EventHandler(this.btnRSSChannelItemCancel_Click); 

			this.btnRSSChannelItemEditUpDate.Font = new System.Drawing.Font("Arial", 9F); 
			this.btnRSSChannelItemEditUpDate.Location = new System.Drawing.Point(240, 408); 
			this.btnRSSChannelItemEditUpDate.Name = "btnRSSChannelItemEditUpDate"; 
			this.btnRSSChannelItemEditUpDate.Size = new System.Drawing.Size(88, 23); 
			this.btnRSSChannelItemEditUpDate.TabIndex = 308; 
			this.btnRSSChannelItemEditUpDate.Text = "Edit"; 
			this.btnRSSChannelItemEditUpDate.Click += new System.EventHandler(this.btnRSSChannelItemEditUpDate_Click); 
			// 
			// txtRSSChannelItemDescription 
			// 
			this.txtRSSChannelItemDescription.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemDescription.Location = new System.Drawing.Point(152, 144); 
			this.txtRSSChannelItemDescription.Multiline = true; 
			this.txtRSSChannelItemDescription.Name = "txtRSSChannelItemDescription"; 
			this.txtRSSChannelItemDescription.Size = new System.Drawing.Size(424, 88); 
			this.txtRSSChannelItemDescription.TabIndex = 302; 
			this.txtRSSChannelItemDescription.Text = ""; 
			// 
			// txtRSSChannelItemPubDate 
			// 
			this.txtRSSChannelItemPubDate.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemPubDate.Location = new System.Drawing.Point(152, 248); 
			this.txtRSSChannelItemPubDate.Name = "txtRSSChannelItemPubDate"; 
			this.txtRSSChannelItemPubDate.Size = new System.Drawing.Size(168, 21); 
			this.txtRSSChannelItemPubDate.TabIndex = 303; 
			this.txtRSSChannelItemPubDate.Text = ""; 
			// 
			// txtRSSChannelItemTitle 
			// 
			this.txtRSSChannelItemTitle.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSChannelItemTitle.Location = new System.Drawing.Point(152, 64); 
			this.txtRSSChannelItemTitle.Name = "txtRSSChannelItemTitle"; 
			this.txtRSSChannelItemTitle.Size = new System.Drawing.Size(424, 21); 
			this.txtRSSChannelItemTitle.TabIndex = 300; 
			this.txtRSSChannelItemTitle.Text = ""; 
			// 
			// lblRSSChannelItemDescription 
			// 
			this.lblRSSChannelItemDescription.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemDescription.Location = new System.Drawing.Point(24, 160); 
			this.lblRSSChannelItemDescription.Name = "lblRSSChannelItemDescription"; 
			this.lblRSSChannelItemDescription.TabIndex = 16; 
			this.lblRSSChannelItemDescription.Text = "*Description"; 
			// 
			// lblRSSChannelItemPubDate 
			// 
			this.lblRSSChannelItemPubDate.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemPubDate.Location = new System.Drawing.Point(24, 248); 
			this.lblRSSChannelItemPubDate.Name = "lblRSSChannelItemPubDate"; 
			this.lblRSSChannelItemPubDate.TabIndex = 15; 
			this.lblRSSChannelItemPubDate.Text = "Publication Date"; 
			// 
			// lblRSSChannelItemTitle 
			// 
			this.lblRSSChannelItemTitle.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannelItemTitle.Location = new System.Drawing.Point(24, 64); 
			this.lblRSSChannelItemTitle.Name = "lblRSSChannelItemTitle"; 
			this.lblRSSChannelItemTitle.TabIndex = 14; 
			this.lblRSSChannelItemTitle.Text = "*Title"; 
			// 
			// pnlRSSChannel 
			// 
			this.pnlRSSChannel.Controls.AddRange(new System.Windows.Forms.Control[] { 
																						 this.btnRSSChannelAddMore, this.lblRSSChannelReqField, this.txtRSSChannelCategory, this.lblRSSChannelCategory, this.txtRSSChannelWebMaster, this.lblRSSChannelWebMaster, this.txtRSSChannelCopyright, this.lblRSSChannelCopyright, this.lblRSSChannelHeading, this.btnRSSChannelCancel, this.btnRSSChannelEditUpDate, this.txtRSSChannelTTL, this.txtRSSChannelLanguage, this.txtRSSChannelDescription, this.txtRSSChannelLink, this.txtRSSChannelTitle, this.lblRSSChannelTTL, this.lblRSSChannelLanguage, this.lblRSSChannelDescription, this.lblRSSChannelLink, this.lblRSSChannelTitle});
			this.pnlRSSChannel.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.pnlRSSChannel.Location = new System.Drawing.Point(203, 64); 
			this.pnlRSSChannel.Name = "pnlRSSChannel"; 
			this.pnlRSSChannel.Size = new System.Drawing.Size(589, 457); 
			this.pnlRSSChannel.TabIndex = 61; 
			// 
			// btnRSSChannelAddMore 
			// 
			this.btnRSSChannelAddMore.Location = new System.Drawing.Point(432, 384); 
			this.btnRSSChannelAddMore.Name = "btnRSSChannelAddMore"; 
			this.btnRSSChannelAddMore.TabIndex = 210; 
			this.btnRSSChannelAddMore.Text = "Add More"; 
			this.btnRSSChannelAddMore.Visible = false;  
			this.btnRSSChannelAddMore.Click += new System.EventHandler(this.btnRSSChannelAddMore_Click); 
			// 
			// lblRSSChannelReqField 
			// 
			this.lblRSSChannelReqField.Location = new System.Drawing.Point(48, 424); 
			this.lblRSSChannelReqField.Name = "lblRSSChannelReqField"; 
			this.lblRSSChannelReqField.Size = new System.Drawing.Size(144, 23); 
			this.lblRSSChannelReqField.TabIndex = 39; 
			this.lblRSSChannelReqField.Text = "* - This field is required"; 
			// 
			// txtRSSChannelCategory 
			// 
			this.txtRSSChannelCategory.Location = new System.Drawing.Point(408, 280); 
			this.txtRSSChannelCategory.Name = "txtRSSChannelCategory"; 
			this.txtRSSChannelCategory.Size = new System.Drawing.Size(160, 21); 
			this.txtRSSChannelCategory.TabIndex = 206; 
			this.txtRSSChannelCategory.Text = ""; 
			// 
			// lblRSSChannelCategory 
			// 
			this.lblRSSChannelCategory.Location = new System.Drawing.Point(320, 280); 
			this.lblRSSChannelCategory.Name = "lblRSSChannelCategory"; 
			this.lblRSSChannelCategory.TabIndex = 37; 
			this.lblRSSChannelCategory.Text = "Category"; 
			// 
			// txtRSSChannelWebMaster 
			// 
			this.txtRSSChannelWebMaster.Location = new System.Drawing.Point(152, 280); 
			this.txtRSSChannelWebMaster.Name = "txtRSSChannelWebMaster"; 
			this.txtRSSChannelWebMaster.Size = new System.Drawing.Size(152, 21); 
			this.txtRSSChannelWebMaster.TabIndex = 205; 
			this.txtRSSChannelWebMaster.Text = ""; 
			// 
			// lblRSSChannelWebMaster 
			// 
			this.lblRSSChannelWebMaster.Location = new System.Drawing.Point(40, 280); 
			this.lblRSSChannelWebMaster.Name = "lblRSSChannelWebMaster"; 
			this.lblRSSChannelWebMaster.TabIndex = 31; 
			this.lblRSSChannelWebMaster.Text = "Web Master"; 
			// 
			// txtRSSChannelCopyright 
			// 
			this.txtRSSChannelCopyright.Location = new System.Drawing.Point(152, 328); 
			this.txtRSSChannelCopyright.Name = "txtRSSChannelCopyright"; 
			this.txtRSSChannelCopyright.Size = new System.Drawing.Size(416, 21); 
			this.txtRSSChannelCopyright.TabIndex = 207; 
			this.txtRSSChannelCopyright.Text = ""; 
			// 
			// lblRSSChannelCopyright 
			// 
			this.lblRSSChannelCopyright.Location = new System.Drawing.Point(40, 328); 
			this.lblRSSChannelCopyright.Name = "lblRSSChannelCopyright"; 
			this.lblRSSChannelCopyright.TabIndex = 27; 
			this.lblRSSChannelCopyright.Text = "Copyright"; 
			// 
			// lblRSSChannelHeading 
			// 
			this.lblRSSChannelHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblRSSChannelHeading.Location = new System.Drawing.Point(232, 16); 
			this.lblRSSChannelHeading.Name = "lblRSSChannelHeading"; 
			this.lblRSSChannelHeading.Size = new System.Drawing.Size(144, 23); 
			this.lblRSSChannelHeading.TabIndex = 26; 
			this.lblRSSChannelHeading.Text = "RSS Channel"; 
			// 
			// btnRSSChannelCancel 
			// 
			this.btnRSSChannelCancel.Location = new System.Drawing.Point(320, 384); 
			this.btnRSSChannelCancel.Name = "btnRSSChannelCancel"; 
			this.btnRSSChannelCancel.Size = new System.Drawing.Size(88, 23); 
			this.btnRSSChannelCancel.TabIndex = 209; 
			this.btnRSSChannelCancel.Text = "Cancel"; 
			this.btnRSSChannelCancel.Click += new System.EventHandler(this.btnRSSChannelCancel_Click); 

			this.btnRSSChannelEditUpDate.Location = new System.Drawing.Point(208, 384); 
			this.btnRSSChannelEditUpDate.Name = "btnRSSChannelEditUpDate"; 
			this.btnRSSChannelEditUpDate.Size = new System.Drawing.Size(88, 23); 
			this.btnRSSChannelEditUpDate.TabIndex = 208; 
			this.btnRSSChannelEditUpDate.Text = "Edit"; 
			this.btnRSSChannelEditUpDate.Click += new System.EventHandler(this.btnRSSChannelEditUpDate_Click); 
			// 
			// txtRSSChannelTTL 
			// 
			this.txtRSSChannelTTL.Location = new System.Drawing.Point(408, 232); 
			this.txtRSSChannelTTL.Name = "txtRSSChannelTTL"; 
			this.txtRSSChannelTTL.Size = new System.Drawing.Size(160, 21); 
			this.txtRSSChannelTTL.TabIndex = 204; 
			this.txtRSSChannelTTL.Text = ""; 
			// 
			// txtRSSChannelLanguage 
			// 
			this.txtRSSChannelLanguage.Location = new System.Drawing.Point(152, 232); 
			this.txtRSSChannelLanguage.Name = "txtRSSChannelLanguage"; 
			this.txtRSSChannelLanguage.Size = new System.Drawing.Size(136, 21); 
			this.txtRSSChannelLanguage.TabIndex = 203; 
			this.txtRSSChannelLanguage.Text = ""; 
			// 
			// txtRSSChannelDescription 
			// 
			this.txtRSSChannelDescription.Location = new System.Drawing.Point(152, 152); 
			this.txtRSSChannelDescription.Multiline = true; 
			this.txtRSSChannelDescription.Name = "txtRSSChannelDescription"; 
			this.txtRSSChannelDescription.Size = new System.Drawing.Size(416, 56); 
			this.txtRSSChannelDescription.TabIndex = 202; 
			this.txtRSSChannelDescription.Text = ""; 
			// 
			// txtRSSChannelLink 
			// 
			this.txtRSSChannelLink.Location = new System.Drawing.Point(152, 104); 
			this.txtRSSChannelLink.Name = "txtRSSChannelLink"; 
			this.txtRSSChannelLink.Size = new System.Drawing.Size(416, 21); 
			this.txtRSSChannelLink.TabIndex = 201; 
			this.txtRSSChannelLink.Text = ""; 
			// 
			// txtRSSChannelTitle 
			// 
			this.txtRSSChannelTitle.Location = new System.Drawing.Point(152, 56); 
			this.txtRSSChannelTitle.Name = "txtRSSChannelTitle"; 
			this.txtRSSChannelTitle.Size = new System.Drawing.Size(416, 21); 
			this.txtRSSChannelTitle.TabIndex = 200; 
			this.txtRSSChannelTitle.Text = ""; 
			// 
			// lblRSSChannelTTL 
			// 
			this.lblRSSChannelTTL.Location = new System.Drawing.Point(320, 232); 
			this.lblRSSChannelTTL.Name = "lblRSSChannelTTL"; 
			this.lblRSSChannelTTL.TabIndex = 16; 
			this.lblRSSChannelTTL.Text = "Time to Live"; 
			// 
			// lblRSSChannelLanguage 
			// 
			this.lblRSSChannelLanguage.Location = new System.Drawing.Point(40, 232); 
			this.lblRSSChannelLanguage.Name = "lblRSSChannelLanguage"; 
			this.lblRSSChannelLanguage.TabIndex = 15; 
			this.lblRSSChannelLanguage.Text = "Language"; 
			// 
			// lblRSSChannelDescription 
			// 
			this.lblRSSChannelDescription.Location = new System.Drawing.Point(40, 160); 
			this.lblRSSChannelDescription.Name = "lblRSSChannelDescription"; 
			this.lblRSSChannelDescription.TabIndex = 14; 
			this.lblRSSChannelDescription.Text = "*Description"; 
			// 
			// lblRSSChannelLink 
			// 
			this.lblRSSChannelLink.Location = new System.Drawing.Point(40, 104); 
			this.lblRSSChannelLink.Name = "lblRSSChannelLink"; 
			this.lblRSSChannelLink.TabIndex = 13; 
			this.lblRSSChannelLink.Text = "*Link"; 
			// 
			// lblRSSChannelTitle 
			// 
			this.lblRSSChannelTitle.Location = new System.Drawing.Point(40, 56); 
			this.lblRSSChannelTitle.Name = "lblRSSChannelTitle"; 
			this.lblRSSChannelTitle.TabIndex = 12; 
			this.lblRSSChannelTitle.Text = "*Title"; 
			// 
			// pnlRSS 
			// 
			this.pnlRSS.Controls.AddRange(new System.Windows.Forms.Control[] { 
																				  this.btnRSSCancel, this.btnRSSEditUpdate, this.lblRSSHeading, this.txtRSSVersion, this.cmbRSSChannels, this.lblRSSChannels, this.lblRSSVersion});
			this.pnlRSS.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.pnlRSS.Location = new System.Drawing.Point(203, 64); 
			this.pnlRSS.Name = "pnlRSS"; 
			this.pnlRSS.Size = new System.Drawing.Size(589, 457); 
			this.pnlRSS.TabIndex = 64; 
			// 
			// btnRSSCancel 
			// 
			this.btnRSSCancel.Location = new System.Drawing.Point(296, 296); 
			this.btnRSSCancel.Name = "btnRSSCancel"; 
			this.btnRSSCancel.TabIndex = 103; 
			this.btnRSSCancel.Text = "Cancel"; 
			this.btnRSSCancel.Click += new System.EventHandler(this.btnRSSCancel_Click); 
			// 
			// btnRSSEditUpdate 
			// 
			this.btnRSSEditUpdate.Location = new System.Drawing.Point(184, 296); 
			this.btnRSSEditUpdate.Name = "btnRSSEditUpdate"; 
			this.btnRSSEditUpdate.TabIndex = 102; 
			this.btnRSSEditUpdate.Text = "Edit"; 
			this.btnRSSEditUpdate.Click += new System.EventHandler(this.btnRSSEditUpdate_Click); 
			// 
			// lblRSSHeading 
			// 
			this.lblRSSHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblRSSHeading.Location = new System.Drawing.Point(200, 24); 
			this.lblRSSHeading.Name = "lblRSSHeading"; 
			this.lblRSSHeading.TabIndex = 8; 
			this.lblRSSHeading.Text = "RSS Feed"; 
			// 
			// txtRSSVersion 
			// 
			this.txtRSSVersion.Font = new System.Drawing.Font("Arial", 9F); 
			this.txtRSSVersion.Location = new System.Drawing.Point(144, 88); 
			this.txtRSSVersion.Name = "txtRSSVersion"; 
			this.txtRSSVersion.TabIndex = 100; 
			this.txtRSSVersion.Text = ""; 
			// 
			// cmbRSSChannels 
			// 
			this.cmbRSSChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
			this.cmbRSSChannels.Font = new System.Drawing.Font("Arial", 9F); 
			this.cmbRSSChannels.Location = new System.Drawing.Point(144, 152); 
			this.cmbRSSChannels.Name = "cmbRSSChannels"; 
			this.cmbRSSChannels.Size = new System.Drawing.Size(416, 23); 
			this.cmbRSSChannels.TabIndex = 101; 
			// 
			// lblRSSChannels 
			// 
			this.lblRSSChannels.Font = new System.Drawing.Font("Arial", 9F); 
			this.lblRSSChannels.Location = new System.Drawing.Point(40, 152); 
			this.lblRSSChannels.Name = "lblRSSChannels"; 
			this.lblRSSChannels.Size = new System.Drawing.Size(160, 23); 
			this.lblRSSChannels.TabIndex = 5; 
			this.lblRSSChannels.Text = "RSS Channels"; 
			// 
			// lblRSSVersion 
			// 
			this.lblRSSVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))); 
			this.lblRSSVersion.Location = new System.Drawing.Point(48, 88); 
			this.lblRSSVersion.Name = "lblRSSVersion"; 
			this.lblRSSVersion.Size = new System.Drawing.Size(64, 23); 
			this.lblRSSVersion.TabIndex = 4; 
			this.lblRSSVersion.Text = "Version"; 
			// 
			// frmRSSFeedCreator 
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14); 
			this.ClientSize = new System.Drawing.Size(792, 521); 
			this.Controls.AddRange(new System.Windows.Forms.Control[] { 
																		   this.pnlRSS, this.pnlRSSChannel, this.pnlRSSChannelItem, this.pnlAboutRSS, this.splitter1, this.tvRSS, this.pnlTop});
			this.Font = new System.Drawing.Font("Arial", 9F); 
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon"))); 
			this.MaximizeBox = false; 
			this.Menu = this.menuRSS; 
			this.Name = "frmRSSFeedCreator"; 
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; 
			this.Text = "RSS Feed Creator"; 
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRSSFeedCreator_Closing); 
			this.Load += new System.EventHandler(this.frmRSSFeedCreator_Load); 
			
			this.pnlTop.ResumeLayout(false); 
			this.pnlAboutRSS.ResumeLayout(false); 
			this.pnlRSSChannelItem.ResumeLayout(false); 
			this.pnlRSSChannel.ResumeLayout(false); 
			this.pnlRSS.ResumeLayout(false); 
			this.ResumeLayout(false); 

		} 
		#endregion

		#region controls declarations 
		private System.Windows.Forms.Panel pnlRSSChannelItem; 
		private System.Windows.Forms.TextBox txtRSSChannelItemGuid; 
		private System.Windows.Forms.Label lblRSSChannelItemGuid; 
		private System.Windows.Forms.TextBox txtRSSChannelItemComments; 
		private System.Windows.Forms.Label lblRSSChannelItemComments; 
		private System.Windows.Forms.TextBox txtRSSChannelItemCategory; 
		private System.Windows.Forms.Label lblRSSChannelItemCategory; 
		private System.Windows.Forms.TextBox txtRSSChannelItemAuthor; 
		private System.Windows.Forms.Label lblRSSChannelItemAuthor; 
		private System.Windows.Forms.Label lblRSSChannelItemReqField; 
		private System.Windows.Forms.TextBox txtRSSChannelItemLink; 
		private System.Windows.Forms.Label lblRSSChannelItemLink; 
		private System.Windows.Forms.Label lblRSSChannelItemHeading; 
		private System.Windows.Forms.Button btnRSSChannelItemCancel; 
		private System.Windows.Forms.Button btnRSSChannelItemEditUpDate; 
		private System.Windows.Forms.TextBox txtRSSChannelItemDescription; 
		private System.Windows.Forms.TextBox txtRSSChannelItemPubDate;
		private System.Windows.Forms.TextBox txtRSSChannelItemTitle; 
		private System.Windows.Forms.Label lblRSSChannelItemDescription; 
		private System.Windows.Forms.Label lblRSSChannelItemPubDate; 
		private System.Windows.Forms.Label lblRSSChannelItemTitle; 
		private System.Windows.Forms.Panel pnlRSSChannel; 
		private System.Windows.Forms.Label lblRSSChannelReqField; 
		private System.Windows.Forms.TextBox txtRSSChannelCategory; 
		private System.Windows.Forms.Label lblRSSChannelCategory; 
		private System.Windows.Forms.TextBox txtRSSChannelWebMaster; 
		private System.Windows.Forms.Label lblRSSChannelWebMaster; 
		private System.Windows.Forms.TextBox txtRSSChannelCopyright; 
		private System.Windows.Forms.Label lblRSSChannelCopyright; 
		private System.Windows.Forms.Label lblRSSChannelHeading; 
		private System.Windows.Forms.Button btnRSSChannelCancel; 
		private System.Windows.Forms.Button btnRSSChannelEditUpDate; 
		private System.Windows.Forms.TextBox txtRSSChannelTTL; 
		private System.Windows.Forms.TextBox txtRSSChannelLanguage; 
		private System.Windows.Forms.TextBox txtRSSChannelDescription; 
		private System.Windows.Forms.TextBox txtRSSChannelLink; 
		private System.Windows.Forms.TextBox txtRSSChannelTitle; 
		private System.Windows.Forms.Label lblRSSChannelTTL; 
		private System.Windows.Forms.Label lblRSSChannelLanguage; 
		private System.Windows.Forms.Label lblRSSChannelDescription; 
		private System.Windows.Forms.Label lblRSSChannelLink; 
		private System.Windows.Forms.Label lblRSSChannelTitle; 
		private System.Windows.Forms.MainMenu menuRSS; 
		private System.Windows.Forms.MenuItem menuFile; 
		private System.Windows.Forms.MenuItem menuNew; 
		private System.Windows.Forms.MenuItem menuOpen; 
		private System.Windows.Forms.MenuItem menuExit; 
		private System.Windows.Forms.MenuItem menuHelp; 
		private System.Windows.Forms.MenuItem menuAbout; 
		private System.Windows.Forms.Panel pnlTop; 
		private System.Windows.Forms.Label lblTop; 
		private System.Windows.Forms.MenuItem menuSeparator1; 
		private System.Windows.Forms.MenuItem menuSave; 
		private System.Windows.Forms.MenuItem menuSeparator2; 
		private System.Windows.Forms.TreeView tvRSS; 
		private System.Windows.Forms.Splitter splitter1; 
		private System.Windows.Forms.MenuItem menuClose; 
		private System.Windows.Forms.ContextMenu cmenuTV; 
		/// <summary>
		/// Created in ContextMenuInit and reused. tvRSS_MouseDown adds them to cmenuTV at each
		/// right-click.
		/// </summary>
		private System.Windows.Forms.MenuItem menuAdd; 
		private System.Windows.Forms.MenuItem menuRemove; 
		private System.Windows.Forms.OpenFileDialog openFileDialog; 
		/// <summary>
		/// The node under the last right-click, written by MouseDown and MouseUp. Add, Remove and
		/// the item path of Update read it. The tree is disabled during an add, which keeps this
		/// node fixed until Update or Cancel.
		/// </summary>
		private System.Windows.Forms.TreeNode selectedNode; 
		private System.Windows.Forms.MenuItem menuTools; 
		private System.Windows.Forms.MenuItem menuOptions; 
		private System.Windows.Forms.MenuItem menuGenerate; 
		private System.Windows.Forms.MenuItem menuItem2; 
		private System.Windows.Forms.SaveFileDialog saveFileDialog; 
		private System.Windows.Forms.Panel pnlAboutRSS; 
		private System.Windows.Forms.Label lblAboutRSSFrom; 
		private System.Windows.Forms.Label lblAboutRSSText; 
		private System.Windows.Forms.Label lblAboutRSSHeading; 
		private System.Windows.Forms.MenuItem menuSaveAs; 
		private System.Windows.Forms.MenuItem menuItem1; 
		private System.Windows.Forms.Button btnRSSChannelAddMore; 
		private System.Windows.Forms.Panel pnlRSS; 
		private System.Windows.Forms.Button btnRSSCancel; 
		private System.Windows.Forms.Button btnRSSEditUpdate; 
		private System.Windows.Forms.Label lblRSSHeading; 
		private System.Windows.Forms.TextBox txtRSSVersion; 
		private System.Windows.Forms.ComboBox cmbRSSChannels; 
		private System.Windows.Forms.Label lblRSSChannels; 
		private System.Windows.Forms.Label lblRSSVersion; 
		/// <summary>
		/// Holds the whole feed. It is created in InitializeControls and replaced by a copy in
		/// menuGenerate_Click.
		/// </summary>
		private System.Data.DataSet rssDataSet;
		/// <summary>
		/// Taken from BindingContext in SetUpDataBinding and set to null by ReSetBinding. Moving
		/// Position moves every control bound to the same view.
		/// </summary>
		private System.Windows.Forms.CurrencyManager channelCurrencyManager;
		private System.Windows.Forms.CurrencyManager itemCurrencyManager;
		private System.Windows.Forms.CurrencyManager rssCurrencyManager;
		/// <summary>
		/// These are the tables' DefaultViews, with no sort. Row order in a view therefore equals
		/// row order in its table, which MoveToData relies on.
		/// </summary>
		private System.Data.DataView rssItemDataView;
		private System.Data.DataView rssChannelDataView;
		private System.Data.DataView rssDataView;
		/// <summary>
		/// Looked up by name in BuildTree and set to null by ReSetBinding.
		/// </summary>
		private DataRelation rssChannelRelation;
		private DataRelation rsschannelItemRelation;
		private System.Windows.Forms.MenuItem menuContents;
		private System.Windows.Forms.MenuItem menuIndex;
		private System.Windows.Forms.MenuItem menuSearch;
		private System.ComponentModel.Container components = null;
		#endregion
		#endregion 

		#region run-time functions
		/// <summary>
		/// Runs after the constructor, so rssDataSet exists before any menu can be used.
		/// </summary>
		private void frmRSSFeedCreator_Load(object sender, System.EventArgs e)
		{
			InitializeControls();
		}

		//Initialize context menu (for tvRSS)
		private void ContextMenuInit()
		{
			menuAdd=new MenuItem("Add");
			menuRemove=new MenuItem("Remove");
			menuAdd.Click+=new EventHandler(menuAdd_Click);
			menuRemove.Click+=new EventHandler(menuRemove_Click);
		}

		//Load configuration settings
		private void LoadConfig() 
		{
			// Any exception from the three reads falls to the catch. The catch resets only the
			// dialog folders, so version keeps its previous value, or the new one if that read
			// succeeded before a later one failed.
			try
			{
				version=ConfigurationManager.Items["Version"].ToString(); 
				openFileDialog.InitialDirectory=(ConfigurationManager.Items["Path"]).ToString();
				saveFileDialog.InitialDirectory=(ConfigurationManager.Items["Path"]).ToString();
			}
			catch
			{
				openFileDialog.InitialDirectory="C:\\";
				saveFileDialog.InitialDirectory="C:\\";
			}
		}

		/// <summary>
		/// Hides the data panels and shows the About panel. Each flag is set to true and its
		/// Enable* method called once, which leaves every field read-only and every flag false.
		/// Edit and Add depend on this starting state.
		/// </summary>
		private void InitializeControls()
		{
			pnlRSS.Visible=false;
			pnlRSSChannel.Visible=false;
			pnlRSSChannelItem.Visible=false;
			pnlAboutRSS.BringToFront();
			menuSave.Enabled=false;
			menuSaveAs.Enabled=false;
			menuClose.Enabled=false;
			btnRSSChannelCancel.Visible=false;
			btnRSSChannelAddMore.Visible=false;
			btnRSSCancel.Visible=false;
			btnRSSChannelItemCancel.Visible=false;
			rssEnabled=true;
			rssChannelEnabled=true;
			rssChannelItemEnabled=true;
			EnableRSS();
			EnableRSSChannel();
			EnableRSSChannelItem();
			rssDataSet=new DataSet();
		}

		/// <summary>
		/// Expects tables named "item", "channel" and "rss". A missing table makes Tables[name]
		/// null and throws here, which OpenXML catches. DataBindings.Add throws if the same
		/// property is already bound, so this must only run on controls freed by ReSetBinding or on
		/// controls never bound.
		/// </summary>
		private void SetUpDataBinding()
		{
			switch(version)
			{
				case "2.0":
					rssItemDataView=rssDataSet.Tables["item"].DefaultView;
					rssChannelDataView=rssDataSet.Tables["channel"].DefaultView;
					rssDataView=rssDataSet.Tables["rss"].DefaultView;
					//Data Binding for rss version 2.0
					txtRSSVersion.DataBindings.Add("Text",rssDataView,"version");
					//Data Binding for Channels
					cmbRSSChannels.DataSource=rssChannelDataView;
					// The combo and the channel boxes bind to the same view under the form's
					// BindingContext. Picking the second title in the combo therefore sets the
					// channel position to 1 and fills the boxes from that row.
					cmbRSSChannels.DisplayMember="title";
					txtRSSChannelTitle.DataBindings.Add("Text",rssChannelDataView,"title");
					txtRSSChannelLink.DataBindings.Add("Text",rssChannelDataView,"link");
					txtRSSChannelTTL.DataBindings.Add("Text",rssChannelDataView,"ttl");
					txtRSSChannelLanguage.DataBindings.Add("Text",rssChannelDataView,"language");
					txtRSSChannelDescription.DataBindings.Add("Text",rssChannelDataView,"description");
					txtRSSChannelCategory.DataBindings.Add("Text",rssChannelDataView,"category");
					txtRSSChannelWebMaster.DataBindings.Add("Text",rssChannelDataView,"webMaster");
					txtRSSChannelCopyright.DataBindings.Add("Text",rssChannelDataView,"copyright");

					//Data Binding for channel items
					txtRSSChannelItemTitle.DataBindings.Add("Text",rssItemDataView,"title");
					txtRSSChannelItemPubDate.DataBindings.Add("Text",rssItemDataView,"pubDate");
					txtRSSChannelItemDescription.DataBindings.Add("Text",rssItemDataView,"description");
					txtRSSChannelItemLink.DataBindings.Add("Text",rssItemDataView,"link");
					txtRSSChannelItemAuthor.DataBindings.Add("Text",rssItemDataView,"author");
					txtRSSChannelItemCategory.DataBindings.Add("Text",rssItemDataView,"category");
					txtRSSChannelItemComments.DataBindings.Add("Text",rssItemDataView,"comments");
					txtRSSChannelItemGuid.DataBindings.Add("Text",rssItemDataView,"guid");

					//Currency Manager
					itemCurrencyManager=(CurrencyManager)this.BindingContext[rssItemDataView];
					channelCurrencyManager=(CurrencyManager)this.BindingContext[rssChannelDataView];
					rssCurrencyManager=(CurrencyManager)this.BindingContext[rssDataView];
					
					// Runs last, because it needs the relations of the DataSet that was just
					// bound.
					BuildTree();

					break;
			}
		}

		/// <summary>
		/// Undoes SetUpDataBinding, so it can run again on a new or reloaded DataSet. The relations
		/// are set to null here and are looked up again by BuildTree.
		/// </summary>
		private void ReSetBinding()
		{
			//ReSet Data Binding for rss version 2.0
			txtRSSVersion.DataBindings.Clear();
			//Data Binding for Channels
			cmbRSSChannels.DataSource=null;
			rssChannelRelation=null;
			rsschannelItemRelation=null;

			txtRSSChannelTitle.DataBindings.Clear();
			txtRSSChannelLink.DataBindings.Clear();
			txtRSSChannelCategory.DataBindings.Clear();
			txtRSSChannelCopyright.DataBindings.Clear();
			txtRSSChannelWebMaster.DataBindings.Clear();
			txtRSSChannelTTL.DataBindings.Clear();
			txtRSSChannelLanguage.DataBindings.Clear();
			txtRSSChannelDescription.DataBindings.Clear();

			//Data Binding for channel items
			txtRSSChannelItemAuthor.DataBindings.Clear();
			txtRSSChannelItemCategory.DataBindings.Clear();
			txtRSSChannelItemComments.DataBindings.Clear();
			txtRSSChannelItemGuid.DataBindings.Clear();
			txtRSSChannelItemTitle.DataBindings.Clear();
			txtRSSChannelItemPubDate.DataBindings.Clear();
			txtRSSChannelItemDescription.DataBindings.Clear();
			txtRSSChannelItemLink.DataBindings.Clear();

			//Currency Managers
			itemCurrencyManager=null;
			channelCurrencyManager=null;
			rssCurrencyManager=null;
		}
		
		#region Collabsing panels
		/// <summary>
		/// Example: InitializeControls sets rssEnabled to true, and this call disables
		/// txtRSSVersion and sets the flag to false. The next call, from Edit, enables the box
		/// again and sets the flag to true.
		/// </summary>
		private void EnableRSS()
		{
			if (rssEnabled)
			{
				txtRSSVersion.Enabled=false;
				rssEnabled=false;
			}
			else
			{
				txtRSSVersion.Enabled=true;
				rssEnabled=true;
			}
		}

		private void EnableRSSChannel()
		{
			if (rssChannelEnabled)
			{
				txtRSSChannelDescription.Enabled=false;
				txtRSSChannelLanguage.Enabled=false;
				txtRSSChannelLink.Enabled=false;
				txtRSSChannelTitle.Enabled=false;
				txtRSSChannelTTL.Enabled=false;
				txtRSSChannelCategory.Enabled=false;
				txtRSSChannelCopyright.Enabled=false;
				txtRSSChannelWebMaster.Enabled=false;
				rssChannelEnabled=false;
			}
			else
			{
				txtRSSChannelDescription.Enabled=true;
				txtRSSChannelLanguage.Enabled=true;
				txtRSSChannelLink.Enabled=true;
				txtRSSChannelTitle.Enabled=true;
				txtRSSChannelTTL.Enabled=true;
				txtRSSChannelCategory.Enabled=true;
				txtRSSChannelCopyright.Enabled=true;
				txtRSSChannelWebMaster.Enabled=true;
				rssChannelEnabled=true;
			}
		}

		private void EnableRSSChannelItem()
		{
			if (rssChannelItemEnabled)
			{
				txtRSSChannelItemDescription.Enabled=false;
				txtRSSChannelItemLink.Enabled=false;
				txtRSSChannelItemPubDate.Enabled=false;
				txtRSSChannelItemTitle.Enabled=false;
				txtRSSChannelItemAuthor.Enabled=false;
				txtRSSChannelItemCategory.Enabled=false;
				txtRSSChannelItemComments.Enabled=false;
				txtRSSChannelItemGuid.Enabled=false;
				rssChannelItemEnabled=false;
			}
			else
			{
				txtRSSChannelItemDescription.Enabled=true;
				txtRSSChannelItemLink.Enabled=true;
				txtRSSChannelItemPubDate.Enabled=true;
				txtRSSChannelItemTitle.Enabled=true;
				txtRSSChannelItemAuthor.Enabled=true;
				txtRSSChannelItemCategory.Enabled=true;
				txtRSSChannelItemComments.Enabled=true;
				txtRSSChannelItemGuid.Enabled=true;
				rssChannelItemEnabled=true;
			}
		}


		#endregion

		/// <summary>
		/// The root node stands for the feed. Each channel row becomes a child showing its column
		/// 0, and each of that channel's items becomes a grandchild. Example: channels with 3 and 1
		/// items give a root with two children, the first holding three nodes. A deleted, not yet
		/// accepted row would throw when dr[0] is read, so callers accept deletions first.
		/// </summary>
		private void BuildTree()
		{
			rssChannelRelation=rssDataSet.Relations["rss_channel"];						
			rsschannelItemRelation=rssDataSet.Relations["channel_item"];

			tvRSS.Nodes.Clear();

			TreeNode tnRoot=new TreeNode("RSS Feed");
			tvRSS.Nodes.Add(tnRoot);
			TreeNode tnLast;
			// The rows come from the channel table in row order. This is the order MoveToData
			// turns into positions through the node's Index.
			foreach(DataRow dr in rssChannelRelation.ChildTable.Rows)
			{
				tnLast=tnRoot.Nodes.Add(dr[0].ToString());
				// Each channel node gets the items of its own row, in table row order.
				foreach(DataRow dr1 in dr.GetChildRows(rsschannelItemRelation))
				{
					tnLast.Nodes.Add(dr1[0].ToString());
				}
			}

		}

		/// <summary>
		/// level 1 means a channel node and level 2 an item node. A channel node's Index is used
		/// directly as the CurrencyManager position; an item node's row is found by ItemRow. This
		/// is correct only while the tree order matches the DataView order. After rows are added
		/// or deleted, BuildTree must run again to keep them in step.
		/// </summary>
		private void MoveToData(TreeNode currentNode, int level)
		{
			switch(level)
			{
				case 1:
					channelCurrencyManager.Position=currentNode.Index;
					break;
				case 2:
					// IndexOf gives the row's place in the whole item table, which equals its
					// position in the unsorted view. Example: the first item of the second
					// channel, stored after three items of the first channel, gives position 3.
					itemCurrencyManager.Position=rssItemDataView.Table.Rows.IndexOf(ItemRow(currentNode));
					break;
			}
		}

		/// <summary>
		/// The row of an item node: its Index counts within its channel, so the row is found
		/// through the channel's row.
		/// </summary>
		private DataRow ItemRow(TreeNode itemNode)
		{
			return rssChannelDataView.Table.Rows[itemNode.Parent.Index].GetChildRows(rsschannelItemRelation)[itemNode.Index];
		}

		//To create the sample RSS feed
		private void menuGenerate_Click(object sender, System.EventArgs e)
		{
			// Settings changed while a file was open take effect here, before the next feed
			// starts.
			if (isConfigChanged)
			{
				LoadConfig();
			}

			bool isSavedOK=false;

			// Clearing the shared DataSet first means that HasChanges afterwards reflects only
			// what this run of the generator dialog added.
			Generator.RSSDataSet.Reset();

			//Creating the sample RSS feed
			frmRSSGenerator frmGenerator=new frmRSSGenerator();
			frmGenerator.ShowDialog();
			frmGenerator.Dispose();
			// If the dialog left no changes, the open feed stays as it was and no prompt appears.
			if (Generator.RSSDataSet.HasChanges())
			{
				// SaveAndCloseFile may ask the user to save. If it returns false (Cancel or a
				// failed save), the generated data is not taken.
				isSavedOK=SaveAndCloseFile();
				if (isSavedOK)
				{
					// The copy becomes the feed, and the shared DataSet is left for the next
					// dialog. isEdited is set to true and isSaved to false, so closing prompts and
					// Save asks for a file name.
					rssDataSet=Generator.RSSDataSet.Copy();
					isSaved=false;
					pnlAboutRSS.Visible=false;
					menuClose.Enabled=true;
					tvRSS.ContextMenu=cmenuTV;
					isFileOpened=true;
					isEdited=true;
					menuSave.Enabled=true;
					menuSaveAs.Enabled=true;
					// Binding must follow the assignment above, so that the views come from the
					// new DataSet.
					SetUpDataBinding();
					pnlAboutRSS.Visible=false;
					pnlRSS.Visible=true;
					pnlRSSChannel.Visible=true;
					pnlRSSChannelItem.Visible=true;
					pnlRSS.BringToFront();
				}
			}
		}

		//To set up the configuration setting for application
		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			frmSettings frmSet=new frmSettings();
			DialogResult result=frmSet.ShowDialog();
			frmSet.Dispose();
			// With a file open, only isConfigChanged is set. Otherwise the configuration is
			// reloaded at once.
			if(result==DialogResult.OK)
			{
				if(isFileOpened)
				{
					isConfigChanged=true;
					MessageBox.Show("New settings will take effect from the next feed","RSS Feed Creator");
				}
				else
					LoadConfig();
			}
		}

		//Menu About RSS Feed Creator
		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form frmAbout=new frmAbout();
			frmAbout.ShowDialog();
			frmAbout.Dispose();
		}

		//Menu Help Contents, search and Index
		private void menuContents_Click(object sender, EventArgs e)
		{
			try
			{
				// The help file path is built from the current working directory. Any exception
				// from ShowHelp is reported as a missing help file. The Index and Search handlers
				// follow the same pattern.
				Help.ShowHelp(this,Environment.CurrentDirectory+"\\RSSFC.chm",HelpNavigator.TableOfContents);
			}
			catch
			{
				MessageBox.Show("Help file does not exist","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void menuIndex_Click(object sender, EventArgs e)
		{
			try
			{
				Help.ShowHelp(this,Environment.CurrentDirectory+"\\RSSFC.chm",HelpNavigator.Index);
			}
			catch
			{
				MessageBox.Show("Help file does not exist","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void menuSearch_Click(object sender, EventArgs e)
		{
			try
			{
				Help.ShowHelp(this,Environment.CurrentDirectory+"\\RSSFC.chm",HelpNavigator.Find,"");
			}
			catch
			{
				MessageBox.Show("Help file does not exist","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//To move to respective panel depending on the level of node
		private void tvRSS_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Depth comes from the Parent chain: a node with no parent is the root, a node whose
			// parent is the root is a channel, and anything deeper is an item. Selecting the root
			// shows the rss panel without moving any position.
			TreeNode currentNode=e.Node;
			if (currentNode.Parent==null)
			{
				pnlRSS.Visible=true;
				pnlRSSChannel.Visible=false;
				pnlRSSChannelItem.Visible=false;
			}
			else
			{
				if (currentNode.Parent.Parent==null)
				{
					pnlRSS.Visible=false;
					pnlRSSChannel.Visible=true;
					pnlRSSChannelItem.Visible=false;
					MoveToData(currentNode,1);
				}
				else
				{
					pnlRSS.Visible=false;
					pnlRSSChannel.Visible=false;
					pnlRSSChannelItem.Visible=true;
					MoveToData(currentNode,2);
				}
			}
		}

		/// <summary>
		/// Fills the context menu before it pops up and stores the node it was opened on, since
		/// MouseUp may arrive only after the menu has closed. Depth decides what is offered.
		/// The root offers Add only while it has no children at all. A channel offers Add (a new
		/// item) and Remove. An item offers Remove only. A click on empty space leaves the menu
		/// empty.
		/// </summary>
		private void tvRSS_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Right)
			{
				selectedNode=tvRSS.GetNodeAt(e.X,e.Y);
				cmenuTV.MenuItems.Clear();
				if (selectedNode!=null)
				{
					if (selectedNode.Parent==null)
					{
						if (selectedNode.GetNodeCount(true)<1)
							cmenuTV.MenuItems.Add(menuAdd);
					}
					else
					{
						if (selectedNode.Parent.Parent==null)
						{
							cmenuTV.MenuItems.Add(menuAdd);
							cmenuTV.MenuItems.Add(menuRemove);
						}
						else
						{
							if (selectedNode.Parent.Parent.Parent==null)
								cmenuTV.MenuItems.Add(menuRemove);
						}
					}
				}
			}
		}
		private void tvRSS_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Right)
			{
				// Reads the node again at the release point. If the release is over empty space,
				// selectedNode becomes null, and Add and Remove then do nothing.
				selectedNode=tvRSS.GetNodeAt(e.X,e.Y);
			}
		}
		
		//To create new RSS feed
		private void menuNew_Click(object sender, System.EventArgs e)
		{
			if (isConfigChanged)
			{
				LoadConfig();
			}

			bool isSavedOK=false;

			//Save and close current file if open
			isSavedOK=SaveAndCloseFile();

			if (isSavedOK)
			{
				// Gives the DataSet the tables, columns and relations for the configured version
				// before any row is added.
				rssDataSet.ReadXmlSchema(ResourceCollection.XSDFromResource(version));

				//UserInterface things
				menuClose.Enabled=true;
				tvRSS.ContextMenu=cmenuTV;
				isFileOpened=true;
				isSaved=false;
				SetUpDataBinding();
				// Adds the single rss row, whose first column gets the version text.
				// SetUpDataBinding has already built the tree by this point, so Nodes[0] below
				// exists.
				rssDataView.Table.Rows.Add(new object[]{version});
				// Selecting the root raises AfterSelect. The lines after it make all three panels
				// visible and bring pnlRSS to the top of the stacked panels.
				tvRSS.SelectedNode=tvRSS.Nodes[0];
				pnlAboutRSS.Visible=false;
				pnlRSS.Visible=true;
				pnlRSSChannel.Visible=true;
				pnlRSSChannelItem.Visible=true;
				menuSaveAs.Enabled=true;
				menuSave.Enabled=true;
				pnlRSS.BringToFront();
			}
		}

		//To open existing XML feed
		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			if (isConfigChanged)
			{
				LoadConfig();
			}

			bool isSavedOK=false;

			//Save and close current file if open
			isSavedOK=SaveAndCloseFile();

			if (isSavedOK)
			{
				// The schema is loaded before the data. ReadXml with InferSchema then extends this
				// schema instead of replacing it, which keeps the column order and the relation
				// names that the rest of the form uses.
				rssDataSet.ReadXmlSchema(ResourceCollection.XSDFromResource(version));
				bool isOpenedOK=OpenXML();

				if (isOpenedOK)
				{
					pnlAboutRSS.Visible=false;
					menuClose.Enabled=true;
					tvRSS.ContextMenu=cmenuTV;
					isFileOpened=true;
					menuSaveAs.Enabled=true;
					// isSaved is true, so Save writes back to the opened file. Save stays disabled
					// until the first edit.
					isSaved=true;
				}
				else
				{
					// OpenXML also returns false when the dialog is cancelled, so the same message
					// covers both cases.
					MessageBox.Show("There was an error opening the file or user canceled the operation.","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Returns true only if the dialog returns OK and the file is read, bound and shown in the
		/// tree. Any other dialog result returns false without touching the DataSet.
		/// </summary>
		public bool OpenXML()
		{
			FileStream fileStream=null;
			XmlTextReader xmlReader=null;
			bool isOK=false;
			DialogResult result=openFileDialog.ShowDialog();
			switch(result)
			{
				case DialogResult.OK:
					try
					{
						fileStream=new FileStream(openFileDialog.FileName,FileMode.Open);
						xmlReader=new XmlTextReader(fileStream);
						// With no resolver, the reader does not fetch external resources that the
						// file refers to.
						xmlReader.XmlResolver=null;
						rssDataSet.ReadXml(xmlReader,XmlReadMode.InferSchema);
						xmlReader.Close();
						fileStream.Close();
						SetUpDataBinding();
						tvRSS.SelectedNode=tvRSS.Nodes[0];
						isOK=true;
						isFileOpened=true;
						
						//to save the name for incase of Menu Save
						savedName=openFileDialog.FileName;
					}
					catch
					{
						// Reset also removes the schema loaded by the caller. ReSetBinding frees
						// any bindings that were already added, so the next SetUpDataBinding does
						// not find properties already bound.
						rssDataSet.Reset();
						ReSetBinding();
						if (xmlReader!=null)
							xmlReader.Close();
						if (fileStream!=null)
							fileStream.Close();
						isOK=false;
						break;
					}
					break;
			}
			return isOK;
		}

		//Menu Save
		private void menuSave_Click(object sender, System.EventArgs e)
		{
			if(!isSaved)
			{
				DialogResult result=saveFileDialog.ShowDialog();
				
				switch(result)
				{
					case DialogResult.OK:
						try
						{
							// AcceptChanges commits the edits before the write. It also moves the
							// baseline that a later Cancel's RejectChanges returns to.
							rssDataSet.AcceptChanges();
							DataSetToXML.CreateTwoZero(rssDataSet,saveFileDialog.FileName);
							menuSave.Enabled=false;
							isEdited=false;
						}
						catch
						{
							MessageBox.Show("Error on saving the file","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						break;
				}
			}
			else
			{
				try
				{
					rssDataSet.AcceptChanges();
					DataSetToXML.CreateTwoZero(rssDataSet,savedName);
					menuSave.Enabled=false;
					isEdited=false;
				}
				catch
				{
					MessageBox.Show("Error on saving the file ","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		//Menu Save As
		private void menuSaveAs_Click(object sender, System.EventArgs e)
		{
			DialogResult result=saveFileDialog.ShowDialog();
			switch(result)
			{
				case DialogResult.OK:
					try
					{
						// Always asks for a name, then commits and writes the same way as Save.
						rssDataSet.AcceptChanges();
						DataSetToXML.CreateTwoZero(rssDataSet,saveFileDialog.FileName);
						menuSave.Enabled=false;
						isEdited=false;
					}
					catch
					{
						MessageBox.Show("Error on saving the file ","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
			}
		}

		//Context menu click for creating new channel/item
		private void menuAdd_Click(object sender, System.EventArgs e)
		{
			if (selectedNode!=null)
			{
				if (selectedNode.Parent==null)
				{
					// Marks the baseline. The text boxes are still bound to the current channel,
					// so blanking them below can push empty values into that row. Update and
					// Cancel undo those values with RejectChanges.
					rssChannelDataView.Table.AcceptChanges();
					// A disabled tree cannot move the position or selectedNode while the new
					// channel is being typed.
					tvRSS.Enabled=false;
					btnRSSChannelEditUpDate.Text="Update";
					btnRSSChannelAddMore.Visible=true;
					btnRSSChannelCancel.Visible=true;
					pnlRSS.Visible=false;
					pnlRSSChannel.Visible=true;
					pnlRSSChannelItem.Visible=false;
					addClicked=true;
					// Toggles the fields to editable. This relies on the panel being read-only at
					// this point.
					EnableRSSChannel();
					txtRSSChannelTitle.Text="";
					txtRSSChannelLink.Text="";
					txtRSSChannelDescription.Text="";
					txtRSSChannelLanguage.Text="";
					txtRSSChannelTTL.Text="";
					txtRSSChannelWebMaster.Text="";	
					txtRSSChannelCopyright.Text="";
					txtRSSChannelCategory.Text="";
					txtRSSChannelTitle.Focus();
				}
				else
				{
					if (selectedNode.Parent.Parent==null)
					{

						// Marks the baseline for the item table, which Cancel returns to.
						rssItemDataView.Table.AcceptChanges();
						// The boxes let go of the current item while the new one is typed.
						itemCurrencyManager.SuspendBinding();
						btnRSSChannelItemEditUpDate.Text="Update";
						btnRSSChannelItemCancel.Visible=true;
						tvRSS.Enabled=false;
						pnlRSS.Visible=false;
						pnlRSSChannel.Visible=false;
						pnlRSSChannelItem.Visible=true;
						addClicked=true;
						EnableRSSChannelItem();
						txtRSSChannelItemTitle.Text="";
						txtRSSChannelItemPubDate.Text="";
						txtRSSChannelItemDescription.Text="";
						txtRSSChannelItemLink.Text="";
						txtRSSChannelItemAuthor.Text="";
						txtRSSChannelItemCategory.Text="";
						txtRSSChannelItemComments.Text="";
						txtRSSChannelItemGuid.Text="";
						txtRSSChannelItemTitle.Focus();
					}
				}
			}
		}
		
		//Context menu click for removing channel/item
		private void menuRemove_Click(object sender, System.EventArgs e)
		{
			if (selectedNode!=null)
			{
				DialogResult result;
				// Remove is only offered on channel and item nodes, so Parent is never null here.
				if (selectedNode.Parent.Parent==null)
				{
					result=MessageBox.Show("Do you want to delete this channel?","Delete",MessageBoxButtons.YesNo);
					switch(result)
					{
						case DialogResult.Yes:
							// The node's Index is used as the row index. This holds only while the
							// tree was built from the table in its current order.
							rssChannelDataView.Table.Rows[selectedNode.Index].Delete();
							// Rows made in More Info carry no channel key, so the cascade misses them.
							foreach(DataRelation channelRelation in rssDataSet.Tables["channel"].ChildRelations)
								foreach(DataRow drOrphan in channelRelation.ChildTable.Select())
									if (drOrphan.GetParentRow(channelRelation)==null)
										drOrphan.Delete();
							// Accepting removes the deleted rows from the tables, which BuildTree
							// needs because it reads column 0 of each row.
							rssDataSet.AcceptChanges();
							// Refreshing makes the bound controls show the rows that remain.
							channelCurrencyManager.Refresh();
							rssCurrencyManager.Refresh();
							itemCurrencyManager.Refresh();
							isEdited=true;
							menuSave.Enabled=true;
							BuildTree();
							tvRSS.ExpandAll();
							break;
					}
				}
				else
				{
					if (selectedNode.Parent.Parent.Parent==null)
					{

						result=MessageBox.Show("Do you want to delete this item?","Delete",MessageBoxButtons.YesNo);
						switch(result)
						{
							case DialogResult.Yes:
								// ItemRow must run before the node is removed, because it reads
								// the node's Parent and Index. The later item nodes and their rows
								// keep the same relative order, so the node Indexes stay aligned
								// without rebuilding the tree.
								ItemRow(selectedNode).Delete();
								rssDataSet.AcceptChanges();
								selectedNode.Remove();
								itemCurrencyManager.Refresh();
								isEdited=true;
								menuSave.Enabled=true;
								break;
						}
					}
				}
			}
		}

		private void btnRSSEditUpdate_Click(object sender, System.EventArgs e)
		{
			// The button text holds the state. "Edit" means read-only, and any other text means
			// the next click is an update.
			if (btnRSSEditUpdate.Text=="Edit")
			{
				// Edits made from here on can be told apart from the accepted state.
				rssDataView.Table.AcceptChanges();
				btnRSSEditUpdate.Text="UpDate";
				btnRSSCancel.Visible=true;
				tvRSS.Enabled=false;
				EnableRSS();
				txtRSSVersion.Focus();
			}
			else
			{

				// An empty version keeps the panel in edit mode and shows a message.
				if (txtRSSVersion.Text!="")
				{
					EnableRSS();
					btnRSSCancel.Visible=false;
					btnRSSEditUpdate.Text="Edit";
					isEdited=true;
					menuSave.Enabled=true;
					menuSaveAs.Enabled=true;
					tvRSS.Enabled=true;
				}
				else
				{
					MessageBox.Show("Must enter version number","Data needed");
				}
			}
		}

		//To edit, update or add channels
		private void btnRSSChannelEditUpDate_Click(object sender, System.EventArgs e)
		{
			// Same Edit/UpDate text protocol as the rss panel. During an edit, Add More is offered
			// as well as Cancel.
			if (btnRSSChannelEditUpDate.Text=="Edit")
			{
				rssChannelDataView.Table.AcceptChanges();
				btnRSSChannelEditUpDate.Text="UpDate";
				btnRSSChannelCancel.Visible=true;
				btnRSSChannelAddMore.Visible=true;
				tvRSS.Enabled=false;
				EnableRSSChannel();
			}
			else
			{
				if (addClicked)
				{
					// A new channel needs a title, a link and a description. An edit of an
					// existing channel needs only a title and a link.
					if (txtRSSChannelTitle.Text!=""&&txtRSSChannelLink.Text!=""&&txtRSSChannelDescription.Text!="")
					{
						try
						{
							DataRow drNewChannel=rssDataSet.Tables["channel"].NewRow();
							drNewChannel[0]=txtRSSChannelTitle.Text;
							drNewChannel[1]=txtRSSChannelLink.Text;
							drNewChannel[2]=txtRSSChannelDescription.Text;
							drNewChannel[3]=txtRSSChannelCategory.Text;
							drNewChannel[4]=txtRSSChannelCopyright.Text;
							drNewChannel[5]=txtRSSChannelWebMaster.Text;
							drNewChannel[6]=txtRSSChannelLanguage.Text;
							drNewChannel[7]=txtRSSChannelTTL.Text;
							// Undoes the edits the blanked, bound text boxes pushed into the
							// current row, once the new row has taken their text.
							rssChannelDataView.Table.RejectChanges();
							// The row is added after RejectChanges. Added the other way round,
							// RejectChanges would remove it again, because it is a row added since
							// the baseline.
							rssDataSet.Tables["channel"].Rows.Add(drNewChannel);
							EnableRSSChannel();
							
							// Rebuilding shows the new channel and keeps node Indexes aligned with
							// row positions.
							BuildTree();
							tvRSS.ExpandAll();
							btnRSSChannelCancel.Visible=false;
							btnRSSChannelAddMore.Visible=false;
							btnRSSChannelEditUpDate.Text="Edit";
							isEdited=true;
							menuSave.Enabled=true;
							menuSaveAs.Enabled=true;
							tvRSS.Enabled=true;
							addClicked=false;
							pnlRSS.Visible=true;
							pnlRSSChannel.Visible=false;
							pnlRSSChannelItem.Visible=false;
						}
						catch
						{
							MessageBox.Show("Input type error","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					else
					{
						MessageBox.Show("Please fill the required fields","More Data needed");
						txtRSSChannelTitle.Focus();
					}
				}
				else
				{
					// In an edit, the bound boxes have already written into the current row.
					// Rebuilding the tree picks up a changed title.
					if (txtRSSChannelTitle.Text!=""&&txtRSSChannelLink.Text!="")
					{
						EnableRSSChannel();
						BuildTree();
						tvRSS.ExpandAll();
						btnRSSChannelCancel.Visible=false;
						btnRSSChannelAddMore.Visible=false;
						btnRSSChannelEditUpDate.Text="Edit";
						isEdited=true;
						menuSave.Enabled=true;
						menuSaveAs.Enabled=true;
						tvRSS.Enabled=true;
						addClicked=false;
					}
					else
					{
						MessageBox.Show("Please fill the required fields","More Data needed");
						txtRSSChannelTitle.Focus();
					}
				}
			}
		}

		//To edit, update or add items
		private void btnRSSChannelItemEditUpDate_Click(object sender, System.EventArgs e)
		{
			if (btnRSSChannelItemEditUpDate.Text=="Edit")
			{
				rssItemDataView.Table.AcceptChanges();
				btnRSSChannelItemEditUpDate.Text="UpDate";
				btnRSSChannelItemCancel.Visible=true;
				tvRSS.Enabled=false;
				EnableRSSChannelItem();
			}
			else
			{
				if (addClicked)
				{
					// A new item needs a title, a link and a description, like a new channel. Its
					// columns are filled by position in the order title, link, description,
					// category, comments, author, pubDate, guid.
					if (txtRSSChannelItemTitle.Text!=""&&txtRSSChannelItemLink.Text!=""&&txtRSSChannelItemDescription.Text!="")
					{
						try
						{
							DataRow drNewItem=rssDataSet.Tables["item"].NewRow();
							drNewItem[0]=txtRSSChannelItemTitle.Text;
							drNewItem[1]=txtRSSChannelItemLink.Text;
							drNewItem[2]=txtRSSChannelItemDescription.Text;
							drNewItem[3]=txtRSSChannelItemCategory.Text;
							drNewItem[4]=txtRSSChannelItemComments.Text;
							drNewItem[5]=txtRSSChannelItemAuthor.Text;
							drNewItem[6]=txtRSSChannelItemPubDate.Text;
							drNewItem[7]=txtRSSChannelItemGuid.Text;
							// The new item belongs to the channel whose Add was chosen.
							drNewItem.SetParentRow(rssChannelDataView.Table.Rows[selectedNode.Index]);
							// Binding resumes before the row is added, so the item view and its
							// boxes follow the table again from here on.
							itemCurrencyManager.ResumeBinding();
							rssDataSet.Tables["item"].Rows.Add(drNewItem);
							btnRSSChannelItemCancel.Visible=false;
							btnRSSChannelItemEditUpDate.Text="Edit";
							BuildTree();
							tvRSS.ExpandAll();
							isEdited=true;
							menuSave.Enabled=true;
							menuSaveAs.Enabled=true;
							tvRSS.Enabled=true;
							addClicked=false;
							EnableRSSChannelItem();
							pnlRSS.Visible=true;
							pnlRSSChannel.Visible=false;
							pnlRSSChannelItem.Visible=false;
						}
						catch
						{
							MessageBox.Show("Input type error","Error");
						}
					}
					else
					{
						MessageBox.Show("Please fill the required fields","More Data needed");
						txtRSSChannelItemTitle.Focus();
					}
				}
				else
				{
					// An edited item needs only a title and a link. The tree is rebuilt so a
					// changed title shows.
					if (txtRSSChannelItemTitle.Text!=""&&txtRSSChannelItemLink.Text!="")
					{
						EnableRSSChannelItem();
						btnRSSChannelItemCancel.Visible=false;
						btnRSSChannelItemEditUpDate.Text="Edit";
						isEdited=true;
						tvRSS.Enabled=true;
						menuSave.Enabled=true;
						menuSave.Enabled=true;
						BuildTree();
						tvRSS.ExpandAll();
					}
					else
					{
						MessageBox.Show("Please fill the required fields","More Data needed");
						txtRSSChannelItemTitle.Focus();
					}
				}
			}
		}

		//To add more items
		private void btnRSSChannelAddMore_Click(object sender, System.EventArgs e)
		{
			// The More Info dialog works on a copy that includes every accepted edit. The feed
			// itself is untouched until the merge below.
			rssDataSet.AcceptChanges();
			Generator.RSSDataSet=rssDataSet.Copy();
			frmMoreInfo frmMore=new frmMoreInfo();
			frmMore.ShowDialog();
			frmMore.Dispose();
			// Ok leaves the blank rows of the groups left empty pending: they are dropped, and the
			// copy, holding the completed groups, replaces the feed.
			Generator.RSSDataSet.RejectChanges();
			// Clear keeps the tables, relations and bindings. The merge then refills them from the
			// copy, so the feed ends up with the copy's rows.
			rssDataSet.Clear();
			rssDataSet.Merge(Generator.RSSDataSet);
			// Emptying the shared DataSet leaves no rows behind for the next dialog that uses it.
			Generator.RSSDataSet.Clear();
		}

		private void btnRSSCancel_Click(object sender, System.EventArgs e)
		{
			// Restores the button state and unlocks the tree.
			btnRSSCancel.Visible=false;
			btnRSSEditUpdate.Text="Edit";
			cmbRSSChannels.Refresh();
			tvRSS.Enabled=true;
		}

		private void btnRSSChannelCancel_Click(object sender, System.EventArgs e)
		{
			EnableRSSChannel();
			btnRSSChannelCancel.Visible=false;
			btnRSSChannelAddMore.Visible=false;
			btnRSSChannelEditUpDate.Text="Edit";
			// RejectChanges returns the table to the baseline set by Edit or Add.
			// CancelCurrentEdit drops any value a box has not yet pushed into the row.
			rssChannelDataView.Table.RejectChanges();
			channelCurrencyManager.CancelCurrentEdit();
			tvRSS.Enabled=true;
			addClicked=false;
			// After the revert, an empty title means there is no channel row to show. Example: Add
			// is cancelled on a feed with no channels, so the rss panel is shown instead.
			if (txtRSSChannelTitle.Text=="")
			{
				pnlRSS.Visible=true;
				pnlRSSChannel.Visible=false;
				pnlRSSChannelItem.Visible=false;
			}
		}

		private void btnRSSChannelItemCancel_Click(object sender, System.EventArgs e)
		{
			EnableRSSChannelItem();
			btnRSSChannelItemCancel.Visible=false;
			btnRSSChannelItemEditUpDate.Text="Edit";
			// Binding is resumed before the rollback, so the boxes show the restored item. In the
			// Edit path binding was never suspended.
			itemCurrencyManager.ResumeBinding();
			rssItemDataView.Table.RejectChanges();
			itemCurrencyManager.CancelCurrentEdit();
			tvRSS.Enabled=true;
			addClicked=false;
			// If no item is left to show after the revert, the channel panel is shown instead.
			if (txtRSSChannelItemTitle.Text=="")
			{
				pnlRSS.Visible=false;
				pnlRSSChannel.Visible=true;
				pnlRSSChannelItem.Visible=false;
			}
		}
	
		//To save, close and reset everything
		private bool SaveAndCloseFile()
		{
			// Returns true when the caller may go on to a new feed. It returns false when the user
			// chooses Cancel, cancels the save dialog, or the save fails, and in those cases the
			// current feed stays open.
			bool isOK=false;
			if (isFileOpened&&isEdited)
			{
				DialogResult result=MessageBox.Show("Save changes to current feed? ","RSS Feed Creator",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
				switch(result)
				{
					case DialogResult.Yes:
						if (!isSaved)
						{
							DialogResult saveResult=saveFileDialog.ShowDialog();
							switch(saveResult)
							{
								case DialogResult.OK:
									try
									{
										DataSetToXML.CreateTwoZero(rssDataSet,saveFileDialog.FileName);
										tvRSS.Nodes.Clear();
										tvRSS.ContextMenu=null;
										pnlRSS.Visible=false;
										pnlRSSChannel.Visible=false;
										pnlRSSChannelItem.Visible=false;
										pnlAboutRSS.Visible=true;
										menuClose.Enabled=false;
										menuSave.Enabled=false;
										menuSaveAs.Enabled=false;
										// Clear keeps the schema, whereas the No branch and the
										// unedited branch use Reset, which removes it.
										rssDataSet.Clear();
										ReSetBinding();
										isFileOpened=false;
										isEdited=false;
										isOK=true;
									}
									catch
									{
										MessageBox.Show("Error on saving the file","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);										
									}
									break;
							}
						}
						else
						{
							try
							{
								DataSetToXML.CreateTwoZero(rssDataSet,savedName);
								tvRSS.Nodes.Clear();
								tvRSS.ContextMenu=null;
								pnlRSS.Visible=false;
								pnlRSSChannel.Visible=false;
								pnlRSSChannelItem.Visible=false;
								pnlAboutRSS.Visible=true;
								menuClose.Enabled=false;
								menuSave.Enabled=false;
								menuSaveAs.Enabled=false;
								rssDataSet.Clear();
								ReSetBinding();
								isFileOpened=false;
								isEdited=false;
								isOK=true;
							}
							catch
							{
								MessageBox.Show("Error on saving the file","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);										
							}
						}
						break;
					case DialogResult.No:
						tvRSS.Nodes.Clear();
						tvRSS.ContextMenu=null;
						pnlRSS.Visible=false;
						pnlRSSChannel.Visible=false;
						pnlRSSChannelItem.Visible=false;
						pnlAboutRSS.Visible=true;
						menuClose.Enabled=false;
						menuSave.Enabled=false;
						menuSaveAs.Enabled=false;
						rssDataSet.Reset();
						ReSetBinding();
						isFileOpened=false;
						isEdited=false;
						isOK=true;
						break;
					case DialogResult.Cancel:
						isOK=false;
						break;
				}
			}
			else
			{
				// A feed that is open but not edited is closed without a prompt.
				if (isFileOpened)
				{
					tvRSS.Nodes.Clear();
					tvRSS.ContextMenu=null;
					pnlRSS.Visible=false;
					pnlRSSChannel.Visible=false;
					pnlRSSChannelItem.Visible=false;
					pnlAboutRSS.Visible=true;
					menuClose.Enabled=false;
					menuSave.Enabled=false;
					menuSaveAs.Enabled=false;
					rssDataSet.Reset();
					ReSetBinding();
					isFileOpened=false;
					isOK=true;
				}
				else
					isOK=true;
			}
			return isOK;
		}

		//When close button(X) is clicked at system menu: to ask to save 
		private void frmRSSFeedCreator_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an edited, open feed prompts. Yes always asks for a file name, and cancelling
			// that dialog or failing the save keeps the form open. No closes without saving.
			if (isFileOpened&&isEdited)
			{
				DialogResult result=MessageBox.Show("Save changes to the current file?","RSS Feed Creator",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Information);
				switch(result)
				{
					case DialogResult.Yes:
						DialogResult SaveResult=saveFileDialog.ShowDialog();
						switch(SaveResult)
						{
							case DialogResult.OK:
								try
								{
									DataSetToXML.CreateTwoZero(rssDataSet,saveFileDialog.FileName);
								}
								catch
								{
									MessageBox.Show("Error on saving the file","RSS Feed Creator",MessageBoxButtons.OK,MessageBoxIcon.Error);
									e.Cancel=true;
								}
								break;
							case DialogResult.Cancel:
								e.Cancel=true;
								break;
						}
						break;
					case DialogResult.Cancel:
						e.Cancel=true;
						break;
				}
			}
		}

		//To close file
		private void menuClose_Click(object sender, EventArgs e)
		{
			// The result is not used. If the user cancels, the feed simply stays open.
			SaveAndCloseFile();
		}

		//When user forces to exit
		private void menuExit_Click(object sender, System.EventArgs e)
		{
			// Close raises the Closing event, so the save prompt applies here too.
			this.Close();
		}

		#endregion

		#region Resources function
		/// <summary>
		/// Windows Forms dialogs need a single-threaded apartment. Run keeps the message loop going
		/// until the form closes.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmRSSFeedCreator());
		} 
		#endregion
	}
}

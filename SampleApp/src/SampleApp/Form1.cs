/*
 * Hosts the main window, which reads connection settings from the application config, logs in
 * through a ClientSession (either a host login or an interactive LoginForm), and draws the file
 * plan into the tree view. The tree and list context menus drive add, edit, view, delete, search,
 * life cycle query and container moves. Each calls a session controller and then redraws the
 * affected tree node or list through CommonTasks. Tree nodes carry an IRMComponent in their Tag,
 * and a node whose only child has a null Tag counts as not yet loaded and is filled on expand. The
 * Life Cycle Reports tab lists the user's tasks for viewing, deletion or transition, and the Tools
 * menu rewrites a local attribute type XML file from a master description file in a folder the
 * user picks.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using com.ibm.gre;
using System.IO;
using System.Web.Services.Protocols;
using System.Net;

namespace SampleApp
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Folder chosen through the folder browser, holding the Resources subfolder. It stays null
		/// until selectAPIRefLocation succeeds, and loadMasterDescription asks for it on first use.
		/// </summary>
		private String m_apiRefLocation;
		/// <summary>
		/// Full path of the master description XML, rebuilt from m_apiRefLocation every time
		/// loadMasterDescription runs.
		/// </summary>
		private String m_masterDescFile;			// fully qualifie file path
		/// <summary>
		/// Parsed master description; null means it has not been loaded yet, which
		/// updateXSDAttributeXML checks before loading.
		/// </summary>
		private XmlDocument m_masterDescriptionDoc;
		/// <summary>
		/// Document element of the master description, the context node for the XPath queries in
		/// findTypeForFlPlnCmpntAttrDefColNm.
		/// </summary>
		private XmlElement m_masterDescriptionRoot;
		/// <summary>
		/// Every Component element of the master description, captured when the file is loaded.
		/// </summary>
		private XmlNodeList m_masterDescriptionComponentList;
		/// <summary>
		/// Full path of the attribute type XML. It is set on first load and reused by Save, so the
		/// file is written back in place.
		/// </summary>
		private String m_AttributeTypeFile;			// fully qualifie file path
		/// <summary>
		/// Attribute type document, loaded once and then kept. A later change of m_apiRefLocation
		/// does not reload it.
		/// </summary>
		private XmlDocument m_attributeTypeDoc;
		/// <summary>
		/// Item elements of the attribute type document; each one gets a Type attribute in
		/// updateXSDAttributeXML.
		/// </summary>
		private XmlNodeList m_attributeTypeItemList;

        /// <summary>
        /// Lookup dialog for the target container. It is created on the first "Put in Container"
        /// and reused afterwards, so it keeps its state between uses.
        /// </summary>
        private LookUpForm m_LookUp;                            // LookUpForm
        /// <summary>
        /// Logging and error-display helper bound to this form; all web and SOAP failures are
        /// routed through it.
        /// </summary>
        private Util util;                                      // Utility object

        /*---this are--added--so--the--soapExceptions--can--be--displayed--correctly---*/
        private ClientSession m_session;                        // ClientSession
        /// <summary>
        /// Read from the config key Form1.m_isHostLogin; it chooses whether the login at form load
        /// is a host login or an interactive one.
        /// </summary>
        private bool m_isHostLogin;
        /// <summary>
        /// Server address handed to the ClientSession constructor.
        /// </summary>
        private String m_serverNamePort;
        /// <summary>
        /// Preferred database name. initClientSession replaces it with the first available database
        /// when it is not in the server's list.
        /// </summary>
        private String m_databaseName;
        /// <summary>
        /// JNDI name of the chosen database, resolved from the server's data source list on each
        /// login attempt.
        /// </summary>
        private String m_databaseJNDIName;
        /// <summary>
        /// Language passed to both login paths.
        /// </summary>
        private String m_language;
        /// <summary>
        /// External user id sent with a host login and shown in the status bar.
        /// </summary>
        private string m_extUserId;
        /// <summary>
        /// User name preset in the interactive LoginForm.
        /// </summary>
        private string m_userName;
        /// <summary>
        /// True after a successful login. While it is true, initClientSession reuses the existing
        /// session, and the life cycle tab only draws when it is set. doLogin clears it on failure.
        /// </summary>
        private bool m_bLoggedIn = false;
        /// <summary>
        /// Tree node last selected by the user. List view edits, removals from a container and the
        /// test menu use it as the container whose contents the list shows.
        /// </summary>
        private TreeNode m_lastSelectedNode = null;
        /*-------------------------------------------------------------------------*/
		
		#region Designer Code

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ContextMenu cntxtMnuListView;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem mnuEditListItem;
        private System.Windows.Forms.MenuItem mnuViewListItem;
        private System.Windows.Forms.MenuItem mnuDeleteListItem;
        private System.Windows.Forms.ContextMenu cntxtMnuTreeView;
        private System.Windows.Forms.MenuItem mnuEditTreeItem;
        private System.Windows.Forms.MenuItem mnuViewTreeItem;
        private System.Windows.Forms.MenuItem mnuDeleteTreeItem;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem mnuSearchTreeItem;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem mnuAutoGen;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabFilePlanExplorer;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TabPage tabTextPage;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TreeView tvFilePlan;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderComponent;
        private System.Windows.Forms.ColumnHeader columnHeaderTitle;
        private System.Windows.Forms.ListView lvComponents;
        private System.Windows.Forms.MenuItem mnuTestCode;
        private System.Windows.Forms.MenuItem menuLifeCycleQuery;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuItem mnuAddTreeItemTarget;
        private System.Windows.Forms.MenuItem mnuAddListItemTarget;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuItem mnuRefreshTreeItem;
        private System.Windows.Forms.TabPage tabLifeCycleReports;
        private System.Windows.Forms.ListView lvLifeCycleReports;
        private System.Windows.Forms.ContextMenu cntxtMnuBatchList;
        private System.Windows.Forms.MenuItem mnuViewLifeCycleResults;
        private System.Windows.Forms.MenuItem mnuDeleteLifeCycleResults;
        private System.Windows.Forms.MenuItem mnuTransitionLifeCycleResults;
        private System.Windows.Forms.MenuItem menuViewTransitionResults;
        private System.Windows.Forms.MenuItem mnuMigrateLitsItems;
        private System.Windows.Forms.MenuItem mnuUnMigrateListItems;
        private System.Windows.Forms.MenuItem mnuLogin;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuJavadocsLocation;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.MenuItem mnuUpdateAttributeTypeFile;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem mnuAttrCntrlMaskInterigator;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem mnuMetadataTreeItem;
        private System.Windows.Forms.MenuItem mnuUserPermissionsTreeItem;
        private System.Windows.Forms.MenuItem mnuExtendedPermissionsTreeItem;
        private System.Windows.Forms.MenuItem mnuMetadaPlus;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem mnuTemplNoneTreeItem;
        private System.Windows.Forms.MenuItem mnuTemplExpandLstTreeItem;
        private System.Windows.Forms.MenuItem mnuTemplProfilesTreeItem;
        private System.Windows.Forms.MenuItem mnuTemplListsProfilesTreeItem;
        private System.Windows.Forms.MenuItem mnuHostLogin;

		/// <summary>
		/// Clears the reference state, builds the controls, creates the Util helper and reads the
		/// session settings from the config file. AppSettingsReader.GetValue throws when a key is
		/// missing, so every key read below must exist in the config.
		/// </summary>
		public Form1()
		{
            // A null location makes the first reference-file action prompt for the folder.
            m_apiRefLocation = null;
			m_masterDescriptionDoc = null;
			m_masterDescriptionRoot = null;
			m_masterDescriptionComponentList = null;
			m_attributeTypeDoc = null;
			m_attributeTypeItemList = null;
            m_LookUp = null;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // initialize the utility object
            util = new Util(this, this);


            //
            // Fill in the parameters for the session in the application config file
            //
            System.Configuration.AppSettingsReader _configReader = new System.Configuration.AppSettingsReader();
            // The cast follows the typeof(bool) request, so the config value must convert to a
            // boolean.
            m_isHostLogin = (bool)_configReader.GetValue("Form1.m_isHostLogin", typeof(bool));
            m_serverNamePort = (string)_configReader.GetValue("Form1.m_serverNamePort", typeof(string));
            m_databaseName = (string)_configReader.GetValue("Form1.m_databaseName", typeof(string));
            m_language = (string)_configReader.GetValue("Form1.m_language", typeof(string));
            m_userName = (string)_configReader.GetValue("Form1.m_userName", typeof(string));

            //
            // HL7 USER ID
            //
            System.Security.Principal.WindowsIdentity loNetUser = System.Security.Principal.WindowsIdentity.GetCurrent();
            // The current Windows identity read above is not used; this fixed value becomes the
            // external user id for host login.
            m_extUserId = "extuser01";
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer container; a finalizer call goes
			// straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuLogin = new System.Windows.Forms.MenuItem();
            this.mnuHostLogin = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuTestCode = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuJavadocsLocation = new System.Windows.Forms.MenuItem();
            this.mnuUpdateAttributeTypeFile = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuAttrCntrlMaskInterigator = new System.Windows.Forms.MenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cntxtMnuTreeView = new System.Windows.Forms.ContextMenu();
            this.mnuAddTreeItemTarget = new System.Windows.Forms.MenuItem();
            this.mnuEditTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuViewTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuDeleteTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuRefreshTreeItem = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mnuMetadataTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuUserPermissionsTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuExtendedPermissionsTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuMetadaPlus = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.mnuSearchTreeItem = new System.Windows.Forms.MenuItem();
            this.menuLifeCycleQuery = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuAutoGen = new System.Windows.Forms.MenuItem();
            this.cntxtMnuListView = new System.Windows.Forms.ContextMenu();
            this.mnuAddListItemTarget = new System.Windows.Forms.MenuItem();
            this.mnuEditListItem = new System.Windows.Forms.MenuItem();
            this.mnuViewListItem = new System.Windows.Forms.MenuItem();
            this.mnuDeleteListItem = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.mnuMigrateLitsItems = new System.Windows.Forms.MenuItem();
            this.mnuUnMigrateListItems = new System.Windows.Forms.MenuItem();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabFilePlanExplorer = new System.Windows.Forms.TabPage();
            this.lvComponents = new System.Windows.Forms.ListView();
            this.columnHeaderComponent = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tvFilePlan = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabLifeCycleReports = new System.Windows.Forms.TabPage();
            this.lvLifeCycleReports = new System.Windows.Forms.ListView();
            this.cntxtMnuBatchList = new System.Windows.Forms.ContextMenu();
            this.mnuViewLifeCycleResults = new System.Windows.Forms.MenuItem();
            this.mnuTransitionLifeCycleResults = new System.Windows.Forms.MenuItem();
            this.menuViewTransitionResults = new System.Windows.Forms.MenuItem();
            this.mnuDeleteLifeCycleResults = new System.Windows.Forms.MenuItem();
            this.tabTextPage = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.mnuTemplNoneTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuTemplExpandLstTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuTemplProfilesTreeItem = new System.Windows.Forms.MenuItem();
            this.mnuTemplListsProfilesTreeItem = new System.Windows.Forms.MenuItem();
            this.tabControl2.SuspendLayout();
            this.tabFilePlanExplorer.SuspendLayout();
            this.tabLifeCycleReports.SuspendLayout();
            this.tabTextPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItem1,
                                                                                      this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mnuLogin,
                                                                                      this.mnuHostLogin});
            this.menuItem1.Text = "File";
            // 
            // mnuLogin
            // 
            this.mnuLogin.Index = 0;
            this.mnuLogin.Text = "Login";
            this.mnuLogin.Click += new System.EventHandler(this.mnuLogin_Click);
            // 
            // mnuHostLogin
            // 
            this.mnuHostLogin.Index = 1;
            this.mnuHostLogin.Text = "Host Login";
            this.mnuHostLogin.Click += new System.EventHandler(this.mnuHostLogin_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mnuTestCode,
                                                                                      this.menuItem2,
                                                                                      this.mnuJavadocsLocation,
                                                                                      this.mnuUpdateAttributeTypeFile,
                                                                                      this.menuItem4,
                                                                                      this.mnuAttrCntrlMaskInterigator});
            this.menuItem3.Text = "Tools";
            // 
            // mnuTestCode
            // 
            this.mnuTestCode.Index = 0;
            this.mnuTestCode.Text = "TestCode";
            this.mnuTestCode.Click += new System.EventHandler(this.mnuTestCode_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // mnuJavadocsLocation
            // 
            this.mnuJavadocsLocation.Index = 2;
            this.mnuJavadocsLocation.Text = "Javadocs Location";
            this.mnuJavadocsLocation.Click += new System.EventHandler(this.mnuJavadocsLocation_Click);
            // 
            // mnuUpdateAttributeTypeFile
            // 
            this.mnuUpdateAttributeTypeFile.Index = 3;
            this.mnuUpdateAttributeTypeFile.Text = "Update Attribute Type File";
            this.mnuUpdateAttributeTypeFile.Click += new System.EventHandler(this.mnuUpdateAttributeTypeFile_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 4;
            this.menuItem4.Text = "-";
            // 
            // mnuAttrCntrlMaskInterigator
            // 
            this.mnuAttrCntrlMaskInterigator.Index = 5;
            this.mnuAttrCntrlMaskInterigator.Text = "AttrCntrlMask Interigator";
            this.mnuAttrCntrlMaskInterigator.Click += new System.EventHandler(this.mnuAttrCntrlMaskInterigator_Click);
            // 
            // cntxtMnuTreeView
            // 
            this.cntxtMnuTreeView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.mnuAddTreeItemTarget,
                                                                                             this.mnuEditTreeItem,
                                                                                             this.mnuViewTreeItem,
                                                                                             this.mnuDeleteTreeItem,
                                                                                             this.mnuRefreshTreeItem,
                                                                                             this.menuItem5,
                                                                                             this.menuItem7,
                                                                                             this.menuItem8,
                                                                                             this.mnuSearchTreeItem,
                                                                                             this.menuLifeCycleQuery,
                                                                                             this.menuItem6,
                                                                                             this.mnuAutoGen});
            this.cntxtMnuTreeView.Popup += new System.EventHandler(this.cntxtMnuTreeView_Popup);
            // 
            // mnuAddTreeItemTarget
            // 
            this.mnuAddTreeItemTarget.Index = 0;
            this.mnuAddTreeItemTarget.Text = "Add";
            this.mnuAddTreeItemTarget.Click += new System.EventHandler(this.mnuAddTreeItemTarget_Click);
            // 
            // mnuEditTreeItem
            // 
            this.mnuEditTreeItem.Index = 1;
            this.mnuEditTreeItem.Text = "Edit";
            this.mnuEditTreeItem.Click += new System.EventHandler(this.mnuEditTreeItem_Click);
            // 
            // mnuViewTreeItem
            // 
            this.mnuViewTreeItem.Index = 2;
            this.mnuViewTreeItem.Text = "View";
            this.mnuViewTreeItem.Click += new System.EventHandler(this.mnuViewTreeItem_Click);
            // 
            // mnuDeleteTreeItem
            // 
            this.mnuDeleteTreeItem.Index = 3;
            this.mnuDeleteTreeItem.Text = "Delete";
            this.mnuDeleteTreeItem.Click += new System.EventHandler(this.mnuDeleteTreeItem_Click);
            // 
            // mnuRefreshTreeItem
            // 
            this.mnuRefreshTreeItem.Index = 4;
            this.mnuRefreshTreeItem.Text = "Refresh";
            this.mnuRefreshTreeItem.Click += new System.EventHandler(this.mnuRefreshTreeItem_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 5;
            this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mnuMetadataTreeItem,
                                                                                      this.mnuUserPermissionsTreeItem,
                                                                                      this.mnuExtendedPermissionsTreeItem,
                                                                                      this.mnuMetadaPlus});
            this.menuItem5.Text = "XML";
            // 
            // mnuMetadataTreeItem
            // 
            this.mnuMetadataTreeItem.Index = 0;
            this.mnuMetadataTreeItem.Text = "Metadata";
            this.mnuMetadataTreeItem.Click += new System.EventHandler(this.mnuMetadataTreeItem_Click);
            // 
            // mnuUserPermissionsTreeItem
            // 
            this.mnuUserPermissionsTreeItem.Index = 1;
            this.mnuUserPermissionsTreeItem.Text = "User Permissions";
            this.mnuUserPermissionsTreeItem.Click += new System.EventHandler(this.mnuUserPermissionsTreeItem_Click);
            // 
            // mnuExtendedPermissionsTreeItem
            // 
            this.mnuExtendedPermissionsTreeItem.Index = 2;
            this.mnuExtendedPermissionsTreeItem.Text = "Extended Permissions";
            this.mnuExtendedPermissionsTreeItem.Click += new System.EventHandler(this.mnuExtendedPermissionsTreeItem_Click);
            // 
            // mnuMetadaPlus
            // 
            this.mnuMetadaPlus.Index = 3;
            this.mnuMetadaPlus.Text = "MetadataPlus";
            this.mnuMetadaPlus.Click += new System.EventHandler(this.mnuMetadaPlus_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 7;
            this.menuItem8.Text = "-";
            // 
            // mnuSearchTreeItem
            // 
            this.mnuSearchTreeItem.Index = 8;
            this.mnuSearchTreeItem.Text = "Search...";
            this.mnuSearchTreeItem.Click += new System.EventHandler(this.mnuSearchTreeItem_Click);
            // 
            // menuLifeCycleQuery
            // 
            this.menuLifeCycleQuery.Index = 9;
            this.menuLifeCycleQuery.Text = "Life Cycle Query...";
            this.menuLifeCycleQuery.Click += new System.EventHandler(this.menuLifeCycleQuery_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 10;
            this.menuItem6.Text = "-";
            // 
            // mnuAutoGen
            // 
            this.mnuAutoGen.Index = 11;
            this.mnuAutoGen.Text = "AutoGen";
            this.mnuAutoGen.Click += new System.EventHandler(this.mnuAutoGen_Click);
            // 
            // cntxtMnuListView
            // 
            this.cntxtMnuListView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.mnuAddListItemTarget,
                                                                                             this.mnuEditListItem,
                                                                                             this.mnuViewListItem,
                                                                                             this.mnuDeleteListItem,
                                                                                             this.menuItem9,
                                                                                             this.mnuMigrateLitsItems,
                                                                                             this.mnuUnMigrateListItems});
            this.cntxtMnuListView.Popup += new System.EventHandler(this.cntxtMnuListView_Popup);
            // 
            // mnuAddListItemTarget
            // 
            this.mnuAddListItemTarget.Index = 0;
            this.mnuAddListItemTarget.Text = "Add";
            // 
            // mnuEditListItem
            // 
            this.mnuEditListItem.Index = 1;
            this.mnuEditListItem.Text = "Edit";
            this.mnuEditListItem.Click += new System.EventHandler(this.mnuEditListItem_Click);
            // 
            // mnuViewListItem
            // 
            this.mnuViewListItem.Index = 2;
            this.mnuViewListItem.Text = "View";
            this.mnuViewListItem.Click += new System.EventHandler(this.mnuViewListItem_Click);
            // 
            // mnuDeleteListItem
            // 
            this.mnuDeleteListItem.Index = 3;
            this.mnuDeleteListItem.Text = "Delete";
            this.mnuDeleteListItem.Click += new System.EventHandler(this.mnuDeleteListItem_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 4;
            this.menuItem9.Text = "-";
            // 
            // mnuMigrateLitsItems
            // 
            this.mnuMigrateLitsItems.Index = 5;
            this.mnuMigrateLitsItems.Text = "Put in Container";
            this.mnuMigrateLitsItems.Click += new System.EventHandler(this.mnuMigrateListItems_Click);
            // 
            // mnuUnMigrateListItems
            // 
            this.mnuUnMigrateListItems.Index = 6;
            this.mnuUnMigrateListItems.Text = "Remove from Container";
            this.mnuUnMigrateListItems.Click += new System.EventHandler(this.mnuUnMigrateListItems_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabFilePlanExplorer);
            this.tabControl2.Controls.Add(this.tabLifeCycleReports);
            this.tabControl2.Controls.Add(this.tabTextPage);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(792, 585);
            this.tabControl2.TabIndex = 8;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabFilePlanExplorer
            // 
            this.tabFilePlanExplorer.Controls.Add(this.lvComponents);
            this.tabFilePlanExplorer.Controls.Add(this.splitter2);
            this.tabFilePlanExplorer.Controls.Add(this.tvFilePlan);
            this.tabFilePlanExplorer.Controls.Add(this.splitter1);
            this.tabFilePlanExplorer.Location = new System.Drawing.Point(4, 22);
            this.tabFilePlanExplorer.Name = "tabFilePlanExplorer";
            this.tabFilePlanExplorer.Size = new System.Drawing.Size(784, 559);
            this.tabFilePlanExplorer.TabIndex = 0;
            this.tabFilePlanExplorer.Text = "File Plan Explorer";
            // 
            // lvComponents
            // 
            this.lvComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                           this.columnHeaderComponent,
                                                                                           this.columnHeaderName,
                                                                                           this.columnHeaderTitle});
            this.lvComponents.ContextMenu = this.cntxtMnuListView;
            this.lvComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvComponents.FullRowSelect = true;
            this.lvComponents.Location = new System.Drawing.Point(198, 0);
            this.lvComponents.Name = "lvComponents";
            this.lvComponents.Size = new System.Drawing.Size(586, 559);
            this.lvComponents.SmallImageList = this.imageList1;
            this.lvComponents.TabIndex = 3;
            this.lvComponents.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderComponent
            // 
            this.columnHeaderComponent.Text = "Component";
            this.columnHeaderComponent.Width = 100;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 100;
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.Text = "Title";
            this.columnHeaderTitle.Width = 500;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(195, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 559);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // tvFilePlan
            // 
            this.tvFilePlan.ContextMenu = this.cntxtMnuTreeView;
            this.tvFilePlan.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvFilePlan.ImageList = this.imageList1;
            this.tvFilePlan.Location = new System.Drawing.Point(3, 0);
            this.tvFilePlan.Name = "tvFilePlan";
            this.tvFilePlan.Size = new System.Drawing.Size(192, 559);
            this.tvFilePlan.TabIndex = 1;
            this.tvFilePlan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFilePlan_AfterSelect);
            this.tvFilePlan.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFilePlan_BeforeExpand);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 559);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // tabLifeCycleReports
            // 
            this.tabLifeCycleReports.Controls.Add(this.lvLifeCycleReports);
            this.tabLifeCycleReports.Location = new System.Drawing.Point(4, 22);
            this.tabLifeCycleReports.Name = "tabLifeCycleReports";
            this.tabLifeCycleReports.Size = new System.Drawing.Size(784, 559);
            this.tabLifeCycleReports.TabIndex = 2;
            this.tabLifeCycleReports.Text = "Life Cycle Reports";
            // 
            // lvLifeCycleReports
            // 
            this.lvLifeCycleReports.ContextMenu = this.cntxtMnuBatchList;
            this.lvLifeCycleReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLifeCycleReports.FullRowSelect = true;
            this.lvLifeCycleReports.Location = new System.Drawing.Point(0, 0);
            this.lvLifeCycleReports.Name = "lvLifeCycleReports";
            this.lvLifeCycleReports.Size = new System.Drawing.Size(784, 559);
            this.lvLifeCycleReports.TabIndex = 0;
            this.lvLifeCycleReports.View = System.Windows.Forms.View.Details;
            // 
            // cntxtMnuBatchList
            // 
            this.cntxtMnuBatchList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                              this.mnuViewLifeCycleResults,
                                                                                              this.mnuTransitionLifeCycleResults,
                                                                                              this.menuViewTransitionResults,
                                                                                              this.mnuDeleteLifeCycleResults});
            // 
            // mnuViewLifeCycleResults
            // 
            this.mnuViewLifeCycleResults.Index = 0;
            this.mnuViewLifeCycleResults.Text = "View Results";
            this.mnuViewLifeCycleResults.Click += new System.EventHandler(this.mnuViewLifeCycleResults_Click);
            // 
            // mnuTransitionLifeCycleResults
            // 
            this.mnuTransitionLifeCycleResults.Index = 1;
            this.mnuTransitionLifeCycleResults.Text = "Transition";
            this.mnuTransitionLifeCycleResults.Click += new System.EventHandler(this.mnuTransitionLifeCycleResults_Click);
            // 
            // menuViewTransitionResults
            // 
            this.menuViewTransitionResults.Index = 2;
            this.menuViewTransitionResults.Text = "Show Transition Results...";
            this.menuViewTransitionResults.Click += new System.EventHandler(this.menuViewTransitionResults_Click);
            // 
            // mnuDeleteLifeCycleResults
            // 
            this.mnuDeleteLifeCycleResults.Index = 3;
            this.mnuDeleteLifeCycleResults.Text = "Delete";
            this.mnuDeleteLifeCycleResults.Click += new System.EventHandler(this.mnuDeleteLifeCycleResults_Click);
            // 
            // tabTextPage
            // 
            this.tabTextPage.Controls.Add(this.textBox1);
            this.tabTextPage.Location = new System.Drawing.Point(4, 22);
            this.tabTextPage.Name = "tabTextPage";
            this.tabTextPage.Size = new System.Drawing.Size(784, 559);
            this.tabTextPage.TabIndex = 1;
            this.tabTextPage.Text = "Log Messages";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(784, 559);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 563);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(792, 22);
            this.statusBar1.TabIndex = 9;
            this.statusBar1.Text = "statusBar1";
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 6;
            this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mnuTemplNoneTreeItem,
                                                                                      this.mnuTemplExpandLstTreeItem,
                                                                                      this.mnuTemplProfilesTreeItem,
                                                                                      this.mnuTemplListsProfilesTreeItem});
            this.menuItem7.Text = "Template XML";
            // 
            // mnuTemplNoneTreeItem
            // 
            this.mnuTemplNoneTreeItem.Index = 0;
            this.mnuTemplNoneTreeItem.Text = "NONE";
            this.mnuTemplNoneTreeItem.Click += new System.EventHandler(this.mnuTemplNoneTreeItem_Click);
            // 
            // mnuTemplExpandLstTreeItem
            // 
            this.mnuTemplExpandLstTreeItem.Index = 1;
            this.mnuTemplExpandLstTreeItem.Text = "ExpandLists";
            this.mnuTemplExpandLstTreeItem.Click += new System.EventHandler(this.mnuTemplExpandLstTreeItem_Click);
            // 
            // mnuTemplProfilesTreeItem
            // 
            this.mnuTemplProfilesTreeItem.Index = 2;
            this.mnuTemplProfilesTreeItem.Text = "Profiles";
            this.mnuTemplProfilesTreeItem.Click += new System.EventHandler(this.mnuTemplProfilesTreeItem_Click);
            // 
            // mnuTemplListsProfilesTreeItem
            // 
            this.mnuTemplListsProfilesTreeItem.Index = 3;
            this.mnuTemplListsProfilesTreeItem.Text = "ListsAndProfiles";
            this.mnuTemplListsProfilesTreeItem.Click += new System.EventHandler(this.mnuTemplListsProfilesTreeItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 585);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.tabControl2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = ((string)(configurationAppSettings.GetValue("Form1.Text", typeof(string))));
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl2.ResumeLayout(false);
            this.tabFilePlanExplorer.ResumeLayout(false);
            this.tabLifeCycleReports.ResumeLayout(false);
            this.tabTextPage.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this form. Login happens in Form1_Load, once the window is
			// being shown.
			Application.Run(new Form1());
		}
	

        #region Interface to Other Classes
        

        /// <summary>
        /// Exposes the current session to other forms. It is null until initClientSession has
        /// created one.
        /// </summary>
        public ClientSession irmFactory 
        {
                get { return m_session; }
        }

	    /// <summary>
	    /// Switches the tab control to the file plan explorer, so that other forms can bring the
	    /// tree into view before FindTreeNode selects a node.
	    /// </summary>
	    public void SetFilePlanTabActive()
		{
		    tabControl2.SelectedTab = tabFilePlanExplorer;
		}

        /// <summary>
        /// Opens the tree along a component's full path and selects it. The path comes from the
        /// server by id and view, and each level is matched by node text, loading or refreshing
        /// children on the way. The first name is looked up under the children of the first root
        /// node. If a name has no match, the loop keeps searching the same node for the next name,
        /// so nothing is selected.
        /// </summary>
        public void FindTreeNode(long nFlPnCmpntId, int viewId, long fplnCmpntDefId)
        {
            // When only a definition id is given, the view comes from the definition's PrmViewID
            // list, and the first entry is taken as the primary view.
            if (viewId == 0 && fplnCmpntDefId != 0)  // If viewId is not passed in, determine correct viewId
            {
                string strFlPlnCompntDef = m_session.getDefinitionController().getComponentDefinitionById(fplnCmpntDefId);
                IRMList irm = new IRMList(strFlPlnCompntDef, "PrmViewID", "FlPlnViewNm");
                // IRMList keys are strings, so the primary view id is converted back to an int.
                viewId = Convert.ToInt32(irm.PrimaryKey(0));
            }
            // With no view id, nothing can be resolved and the tree is left unchanged.
            if (viewId == 0)
                return;
            // Let's Find the Name
            string fullpath = m_session.getNavigationController().getFullPathById(nFlPnCmpntId, viewId, 1);
            //
            // Fullpath prefix and deliminator need to be placed on the client
            // Don't need them to get the path from the server
            //
            string fullpathPrefix = m_session.getConfigurationController().getEngineConfigValue("sysFullPathPrefix", 0);
            // The prefix and delimiter come from the engine configuration, so the client splits
            // paths the same way the server formats them.
            string fullpathDeliomiter = m_session.getConfigurationController().getEngineConfigValue("sysFullPathLevelDelimiter", 0);
 
            // Replace removes every occurrence of the prefix, not only a leading one.
            string pathWithoutPrefix = fullpath.Replace(fullpathPrefix, "");

            // Every character of the delimiter string acts as a separator. For example, a prefix
            // of "X:" and a delimiter of "\" would turn "X:Plan\A\B" into Plan, A and B.
            char[] splitter = fullpathDeliomiter.ToCharArray();
            string[] pathNames = pathWithoutPrefix.Split(splitter);

            //
            // Start from the top level and select
            //

            TreeNode node = null;
            // The first path element names a top-level node under the root.
            string name = pathNames[0];
            // If several children share that text, the last match wins because the loop does not
            // break.
            TreeNodeCollection childNodes = tvFilePlan.Nodes[0].Nodes;
            for (int ii = 0; ii < childNodes.Count; ii++)
                if (name == childNodes[ii].Text)
                    node = childNodes[ii];
            
            // Level ii of the path is searched among the children of the node found for level
            // ii-1.
            for (int ii = 1; ii < pathNames.Length; ii++)
            {
                // The node found so far carries its component in Tag, which supplies the view and
                // component ids used to load its children.
                IRMComponent irm = (IRMComponent) node.Tag;
                name = pathNames[ii];
                bool findTest = false;
                int childNodesNum = node.Nodes.Count;
                // A single child with a null Tag is the placeholder for children not yet fetched,
                // the same test tvFilePlan_BeforeExpand uses, so addTargetList replaces it with
                // real children.
                if (childNodesNum == 1 && node.FirstNode.Tag == null)
                {
                    Cursor = Cursors.WaitCursor;
                    CommonTasks.addTargetList(m_session, node, irm.FlPlnViewID, irm.FlPlnCmpntID, util);
                    Cursor = Cursors.Default;
                    findTest = true;
                }
                // Nodes whose children are already loaded are refreshed instead, so items added
                // since the last load can be matched.
                if (!findTest)
                {
                    Cursor = Cursors.WaitCursor;
                    CommonTasks.Refresh(m_session, node, irm.FlPlnViewID, irm.FlPlnCmpntID, false, false);
                    Cursor = Cursors.Default;
                }
                
                // The node is expanded after its children are loaded, so BeforeExpand finds no
                // placeholder and does not fetch them again.
                node.Expand();
                childNodesNum = node.Nodes.Count;
                for (int jj = 0; jj < childNodesNum; jj++)
                    if (node.Nodes[jj].Text == name)
                    {
                        node = node.Nodes[jj];

                        irm = (IRMComponent)node.Tag;
                        // Only the last path element is selected and listed; intermediate levels
                        // are just expanded.
                        if (ii == pathNames.Length - 1)  // at file level
                        {
                            node.EnsureVisible();
                            tvFilePlan.SelectedNode = node;

                            Cursor = Cursors.WaitCursor;
                            // Fills the right-hand list with the contents of the found component,
                            // as a tree selection would.
                            CommonTasks.DisplayRunListing(m_session, lvComponents, irm.FlPlnViewID, irm.FlPlnCmpntID);
                            Cursor = Cursors.Default;
                        }
                        // The search stops at the first child whose text matches this level.
                        break;
                    }
            }
        }

        /// <summary>
        /// Appends a two-line entry to the log tab. For example, log("Load", "failed") adds a line
        /// break, "Load", another line break, a tab and "failed".
        /// </summary>
        public void log(String location, String msg)
        {
            textBox1.AppendText("\r\n" + location + "\r\n\t" + msg);
        }

        /// <summary>
        /// Appends text to the log tab with no added line breaks.
        /// </summary>
        public void appendText(String msg)
        {
            textBox1.AppendText(msg);
        }
        #endregion
        

        #region Event Methods
        /// <sumary>
        /// initClientSession
        /// </sumary>
        private Boolean initClientSession(bool isHostLogin)
        {
            // Connects to the server if needed, resolves the configured database to a JNDI name
            // and logs in. Returns true on success and false when there are no data sources or the
            // login dialog is cancelled; web and SOAP exceptions pass up to doLogin.
            Boolean isDatabaseFound = false;
            // The JNDI name is cleared so that a stale value from an earlier login is never
            // reused.
            m_databaseJNDIName = null;

            // if no one has logged in, create a new session
            if (!m_bLoggedIn)
                m_session = new ClientSession(m_serverNamePort);

            // The data source list comes back as XML, read by IRMList with JNDIName as the key and
            // Name as the caption.
            String dataSourceList = m_session.getDataSourceList();
            IRMList dataSources = new IRMList(dataSourceList, "JNDIName", "Name");
            
            // With no data source there is nothing to log into, so the else branch only logs and
            // fails.
            if (dataSources.Count > 0)
            {
                int count;

                // The configured name is compared exactly and case-sensitively against each
                // caption.
                for (count = 0; count < dataSources.Count; count++)
                {
                    String databaseName = dataSources.Caption(count);
                    // The first matching caption wins and its key becomes the JNDI name.
                    if (databaseName.Equals(m_databaseName))
                    {
                        m_databaseJNDIName = dataSources.PrimaryKey(count);
                        isDatabaseFound = true;
                        break;
                    }
                }

                // If there is no match, the first data source is used and m_databaseName is
                // overwritten, so later logins prefer that database.
                if (!isDatabaseFound)
                {
                    String oldDatabaseName = m_databaseName;
                    m_databaseName = dataSources.Caption(0);
                    m_databaseJNDIName = dataSources.PrimaryKey(0);
                    MessageBox.Show("The Database: " + oldDatabaseName +  " was not found in the list of available databases. Using the first available database: " + m_databaseName);
                }


                // A host login needs no dialog and completes as soon as the server call returns
                // without an exception.
                if (isHostLogin)
                {
                    // If clientSession is valid, refresh or disable Login menu
                    m_session.hostLogin(m_extUserId, "QAHost", "administrator", "<password>", m_databaseJNDIName, "", m_language);

                    // The status bar shows the external user, the server and the JNDI name after a
                    // host login.
                    statusBar1.Text = "External user: " + m_extUserId + "\r\nServer : " + m_serverNamePort + "\r\ndatabase JNDIName: " + m_databaseJNDIName;
                    m_bLoggedIn = true;

                    return true;
                }
                else
                {
                    // The interactive dialog receives the data source list and the current
                    // defaults, and performs the login itself.
                    LoginForm loginForm = new LoginForm(m_session, this, dataSources, m_userName, m_databaseName, m_language);
                    DialogResult ret = loginForm.ShowDialog(this);
                    // Only OK counts as logged in; cancel leaves m_bLoggedIn unchanged and returns
                    // false.
                    if (ret == DialogResult.OK)
                    {
                        // If clientSession is valid, refresh or disable Login menu
                        m_bLoggedIn = true;

                        // The status bar shows what the user chose in the dialog, which can differ
                        // from the configured defaults.
                        statusBar1.Text = "Internal User: " + loginForm.SelectedUserName + "\r\nServer : " + m_serverNamePort + "\r\ndatabase JNDIName: " + loginForm.SelectedDatabaseName;
                        return true;
                    }
                    else
                        return false;
                }
            }
            else
            {
                // An empty data source list ends the attempt without a login.
                util.log("No database information");
                return false;
            }

        }

        /// <summary>
        /// Asks for confirmation and deletes one file plan component on the server. Returns true
        /// only when the user agrees and the call raises no web or SOAP exception, so the caller
        /// removes the tree node only after a real deletion.
        /// </summary>
        private bool DeleteFilePlanComponent (long     nFlPlnCmpntID, 
									          String   strFlPlnCmpntNm )
        {
            String msg;

            msg = "Delete Component: " + strFlPlnCmpntNm;
            // Answering No skips the server call and returns false.
            if(MessageBox.Show(this, msg, "Component Operations", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try 
                {
                    // The second argument of 1 is passed as-is to the delete call.
                    m_session.getFilePlanComponentController().deleteFilePlanComponent(nFlPlnCmpntID, 1);
                    return true;
                }
                catch(WebException wex) 
                {
                    // Network errors are logged only, and the method falls through to return
                    // false.
                    this.util.logWebException(wex);
                }
                catch(SoapException sex) 
                {
                    // SOAP faults are both recorded and shown to the user before returning false.
                    this.util.handleSoapException(sex, false);
                    this.util.showSoapException(sex);
                }
            }
            return false;
        }

        /// <summary>
        /// Same confirm-then-delete pattern as DeleteFilePlanComponent, but for a whole view
        /// through the design controller. Returns true only when the view was deleted.
        /// </summary>
        private bool DeleteFilePlanView (int 	  nFlPlnViewID, 
									     String   strFlPlnViewNm )
        {
            String msg;

            msg = "Delete View: " + strFlPlnViewNm;
            if(MessageBox.Show(this, msg, "Component Operations", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try 
                {
                    // A view is deleted by its view id, not by a component id.
                    m_session.getFilePlanDesignController().deleteFilePlanView(nFlPlnViewID);
                    return true;
                }
                catch(WebException wex) 
                {
                    this.util.logWebException(wex);
                }
                catch(SoapException sex) 
                {
                    this.util.handleSoapException(sex, false);
                    this.util.showSoapException(sex);
                }
            }
            // Reached on No or on any caught exception.
            return false;
        }


        /// <summary>
        /// Adds ten generated children of every allowed type under the given component; see
        /// addFilePlanComponents for the naming.
        /// </summary>
        private void autoGen(IRMComponent irm)
        {
            // Ten children are created per allowed target definition.
            addFilePlanComponents(irm.FlPlnCmpntID, irm.FlPlnViewID, 10);
        }

        /// <summary>
        /// Fills the right-hand list from the selected tree node. Components and views show their
        /// contents, the root shows the list of all views, and any other node clears the list.
        /// </summary>
        private void tvFilePlan_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // List Contents
            IRMComponent irm = (IRMComponent)tvFilePlan.SelectedNode.Tag;

            // Records the node as the container for later list view operations.
            if (tvFilePlan.SelectedNode != null) 
                m_lastSelectedNode = tvFilePlan.SelectedNode;
            // Component definitions above zero and the VIEW marker both have listable contents on
            // the server.
            if (irm.FlPlnCmpntDefID > 0 || irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                Cursor = Cursors.WaitCursor;
                CommonTasks.DisplayRunListing(m_session, lvComponents, irm.FlPlnViewID, irm.FlPlnCmpntID);
                Cursor = Cursors.Default;
            }
            else if (irm.FlPlnCmpntDefID == IRMComponent.ROOT)
            {
                // false asks for all file plan views, not only the primary ones.
                DisplayViewList(false);
            }
            else
            {
                // Nodes that are neither a component, a view nor the root leave the list empty.
                lvComponents.Items.Clear();
            }
            
        }

        /// <summary>
        /// Deletes the selected tree node on the server after confirmation, choosing component or
        /// view deletion by the node's definition id, and removes the node only when deletion
        /// succeeded.
        /// </summary>
        private void mnuDeleteTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent)tvFilePlan.SelectedNode.Tag;

            // Positive definition ids are file plan components, deleted by component id.
            if (irm.FlPlnCmpntDefID > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                if(DeleteFilePlanComponent(irm.FlPlnCmpntID, irm.FlPlnCmpntNm))
                    tvFilePlan.SelectedNode.Remove();
                this.Cursor = Cursors.Default;
            }
            else if (irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                this.Cursor = Cursors.WaitCursor;
                if(DeleteFilePlanView(irm.FlPlnViewID, irm.FlPlnViewNm))
                    tvFilePlan.SelectedNode.Remove();
                this.Cursor = Cursors.Default;
            }
            // The list is emptied in every case, including a declined or failed delete, because it
            // may show the contents of the removed node.
            lvComponents.Items.Clear();
            lvComponents.Columns.Clear();
        }

        /// <summary>
        /// Runs a saved life cycle query scoped to the selected node. The user picks a saved
        /// search, fills in its parameters, waits for the batch task, and the results open in a
        /// non-modal result list window. Cancelling any of the dialogs stops the flow.
        /// </summary>
        private void menuLifeCycleQuery_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            if (tvFilePlan.SelectedNode != null) 
                m_lastSelectedNode = tvFilePlan.SelectedNode;

            //------------------------------ Getting Search Definition
            string strSchdefBase;
            // The saved searches dialog is limited to life cycle searches and returns the chosen
            // search as XML.
            SavedSearchesForm searchForm = new SavedSearchesForm(m_session, IRMBatchQuery.LIFECYCLE);
            DialogResult ret = searchForm.ShowDialog(this);
            if (ret == DialogResult.OK)
                strSchdefBase = searchForm.XMLQuery;
            else
                return;
                
            // Search Criteria and List of Search Candidates
            string fullPath = "";
            // A view id of zero means the root, where the query runs with an empty path and so is
            // not scoped to a component.
            if (irm.FlPlnViewID != 0)
                 fullPath = m_session.getNavigationController().getFullPathById(irm.FlPlnCmpntID, irm.FlPlnViewID, 1);

            // The batch query combines the saved search XML with the session and scope path;
            // REFERENCE_DATE_TO is the optional field requested for it.
            IRMBatchQuery queryDoc = new IRMBatchQuery(strSchdefBase, m_session, fullPath, true, OptionalFields.REFERENCE_DATE_TO);
            // Initialize must run before the query is handed to QueryForm.
            queryDoc.Initialize();

            // Input required Data for Search
            QueryForm batchQueryForm = new QueryForm(this, queryDoc, "Fill in all the parameter values to complete the following Life Cycle Query.", IRMBatchQuery.LIFECYCLE);
            // QueryForm collects values for every parameter of the query.
            ret = batchQueryForm.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                // The task results form is built from the filled-in query that QueryForm returns,
                // not from the original queryDoc.
                IRMTaskResultsForm tskResComplete = new IRMTaskResultsForm(batchQueryForm.getIRMBatchQuery());
                ret = tskResComplete.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    // The results and task id are read from the results form only after it closed
                    // with OK.
                    IRMLifeCycleResultList irmResults = tskResComplete.LifeCycleResultList;
                    string taskId = tskResComplete.TaskID;
                    // Four extra columns are added before display: the full path, conflicts, and
                    // the next eligible phase name and date.
                    irmResults.AddColumn("NameFullPath");
                    irmResults.AddColumn("Conflict");
                    irmResults.AddColumn("NextEligiblePhaseName");
                    irmResults.AddColumn("NextEligiblePhaseDate");

                    // The results window is opened with Show rather than ShowDialog, so this form
                    // stays usable while it is open.
                    LifeCycleResultListForm resultsListForm = new LifeCycleResultListForm(taskId, m_session, this, irmResults, irm.FlPlnViewID, 
                                                                                            true);
                    resultsListForm.Show();
                }
            }
        }

        /// <summary>
        /// Runs a saved query scoped to the selected node and opens the results in a non-modal
        /// window, following the same pick, scope and fill-in steps as the life cycle query.
        /// </summary>
        private void mnuSearchTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            if (tvFilePlan.SelectedNode != null) 
                m_lastSelectedNode = tvFilePlan.SelectedNode;

            //------------------------------ Getting Search Definition
            string strSchdefBase;
            // Only searches of the QUERY kind are offered here.
            SavedSearchesForm searchForm = new SavedSearchesForm(m_session, IRMBatchQuery.QUERY);
            DialogResult ret = searchForm.ShowDialog(this);
            if (ret == DialogResult.OK)
                strSchdefBase = searchForm.XMLQuery;
            else
                return;
                
            // Search Criteria and List of Search Candidates
            string fullPath = "";
            if (irm.FlPlnViewID != 0)
                 fullPath = m_session.getNavigationController().getFullPathById(irm.FlPlnCmpntID, irm.FlPlnViewID, 1);

            // A plain IRMQuery is built here, with no optional field argument.
            IRMQuery queryDoc = new IRMQuery(strSchdefBase, m_session, fullPath, true);
            queryDoc.Initialize();

            // Input required Data for Search
            QueryForm queryForm = new QueryForm(this, queryDoc, "Fill in all the parameter values to complete the following Query.", IRMBatchQuery.LIFECYCLE);
            // After OK, the filled-in queryDoc itself is passed to IRMResultList.
            ret = queryForm.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                // The result list is built directly from the query document.
                IRMResultList results = new IRMResultList(queryDoc);
                ResultListForm resultsListForm = new ResultListForm(m_session, this, results, irm.FlPlnViewID);
                resultsListForm.Show();
                }
        }

        /// <summary>
        /// Adds a child under the selected tree node. The root gets a new view through the view
        /// template. Components and views get a new component whose type comes from the allowed
        /// targets for the current view; when several types are allowed, the user picks one.
        /// </summary>
        private void mnuAddTreeItemTarget_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            if (tvFilePlan.SelectedNode != null) 
                m_lastSelectedNode = tvFilePlan.SelectedNode;

            //
            // Is this the Root?
            if (irm.FlPlnCmpntDefID == IRMComponent.ROOT)  // Special Processing for Root
            {
                // Get the Template for a View
                String templateXML = m_session.getTemplateController().getNewComponent (IRMComponent.VIEW,0,0,3);
                // The raw view template is written to the log tab before the form opens.
                util.log(templateXML);
                IRMFields irmFields = new IRMFields(templateXML);

                // This Component Form displays All the Fields and REQUIRES the Component Defenition ID
                ComponentForm newComponentForm = new ComponentForm (m_session, irm, 
                    this, irmFields, ComponentForm.ADD);
                // ComponentForm in ADD mode creates the view on the server when the user confirms.
                DialogResult ret = newComponentForm.ShowDialog (this);
                // Refresh Current Level if New Component was selected
                // Determined By Return Value from Form
                if (ret == DialogResult.OK)
                {
                    //add the file plan component to the view
                    Cursor = Cursors.WaitCursor;
                    // Both the list and the selected tree node are redrawn, so the new child
                    // appears in each.
                    CommonTasks.DisplayRunListing(m_session, lvComponents, irm.FlPlnViewID, irm.FlPlnCmpntID);
                    CommonTasks.Refresh(m_session, tvFilePlan.SelectedNode, irm.FlPlnViewID, irm.FlPlnCmpntID, false, false);
                    Cursor = Cursors.Default;
                }
            }

            // Add File Plan Component
            if (irm.FlPlnCmpntDefID > 0 || irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                // Holds the XML of the allowed target types for the selected component.
                String allowedTargetList;
                // The chosen definition id stays 0 until exactly one target is picked below.
                long nSelectedFlPlnCmpntDefID = 0;
                // The server returns every target type allowed under this component.
                allowedTargetList = m_session.getFilePlanComponentController().getAllowedTargetList(irm.FlPlnCmpntID, irm.FlPlnViewID);
                IRMList targetList = new IRMList(allowedTargetList, "FlPlnCmpntDefTgtID", "FlPlnCmpntDefNm");

                // The loop runs backwards so that removeItem does not shift entries not yet
                // visited. With three targets, removing index 2 and then index 0 leaves the
                // remaining target at index 0.
                for (int ii = (targetList.Count - 1); ii > -1; ii--)
                {
                    //
                    // This check is being done on the client and SHOULD be done on the back end
                    // Return empty RunList XML if this is not done on the backend
                    string viewIdTst = targetList.getAttributeValue(ii, "PrmViewID");
                    // PrmViewID arrives as a string attribute and is compared as an int with the
                    // node's view.
                    int itmViewTst = Convert.ToInt32(viewIdTst);
                    // Targets from another view are dropped.
                    if (itmViewTst != irm.FlPlnViewID)
                        targetList.removeItem(ii);
                }

                // If no allowed target is left, the user is told there are no add relationships.
                if (targetList.Count > 0)
                {
                    // If more than one allowed component target the person
                    if (targetList.Count > 1)
                    {
                        // With two or more allowed types, the user chooses; Cancel ends the add
                        // without creating anything.
                        AllowedTargetsForm targetsForm = new AllowedTargetsForm(targetList);
                        DialogResult retRes = targetsForm.ShowDialog(this);

                        if (retRes == DialogResult.OK)
                        {
                            // The dialog returns the target definition id the user selected.
                            nSelectedFlPlnCmpntDefID = targetsForm.FlPlnCmpntDefTgtID;
                        }
                        else
                            return;
                    }
                    else
                    {
                        // We know that there is an item found with the above code
                       nSelectedFlPlnCmpntDefID = Convert.ToInt32(targetList.PrimaryKey(0));
                    }

                    // Get the Template for the selected Target Component
                    String templateXML = m_session.getTemplateController().getNewComponent (nSelectedFlPlnCmpntDefID,0,0,3);
                    // The template fields drive the ComponentForm; the calls below hide and lock
                    // the fields the user must not set.
                    IRMFields irmFields = new IRMFields(templateXML);
                    // For adding a file plan component, the os Name must be given a value
                    irmFields.hideSecurityFields();
                    // Security fields are both hidden and made inactive.
                    irmFields.inactivateSecurityFields();
                    // The id and the two date fields are hidden, and so is VitalRecordConfig,
                    // which only the add path hides.
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("FlPlnCmpntID", false);
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("LastAddtnDt", false);
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("LastRtrvDt", false);
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("VitalRecordConfig", false);
                    // VitalRecordConfig is made inactive as well as hidden, in the add path only.
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("VitalRecordConfig", false);

                    // The id and dates are also made inactive, so the form does not submit them.
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("FlPlnCmpntID", false);
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("LastAddtnDt", false);
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("LastRtrvDt", false);

                    // This Component Form displays All the Fields and REQUIRES the Component Defenition ID
                    ComponentForm newComponentForm = new ComponentForm (m_session, irm, 
                        this, irmFields, ComponentForm.ADD);
                    // ADD mode creates the component under irm once the user confirms.
                    DialogResult ret = newComponentForm.ShowDialog (this);
                    // Refresh Current Level if New Component was selected
                    // Determined By Return Value from Form
                    if (ret == DialogResult.OK)
                    {
                        // On success the list and the current tree node are both redrawn.
                        this.Cursor = Cursors.WaitCursor;
                        CommonTasks.DisplayRunListing(m_session, lvComponents, irm.FlPlnViewID, irm.FlPlnCmpntID);
                        CommonTasks.Refresh(m_session, tvFilePlan.SelectedNode, irm.FlPlnViewID, irm.FlPlnCmpntID, false, false);
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // Shown when the server offers no target type for this view.
                    MessageBox.Show("There are no Add Relationships defined for this Source");
                }
            }
        }

        /// <summary>
        /// Edits the selected component or view through ComponentForm in EDIT mode, then removes
        /// the node and refreshes its parent so the tree shows the updated entry.
        /// </summary>
        private void mnuEditTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Recording the node here is required: the OK branch below reads m_lastSelectedNode.
            if (tvFilePlan.SelectedNode != null) 
                m_lastSelectedNode = tvFilePlan.SelectedNode;

            // Is this the Root?
            if (irm.FlPlnCmpntDefID == IRMComponent.ROOT)  // Special Processing for Root
            {
                // The root shows this message and then falls through to the test below.
                MessageBox.Show("Add View - Code under construction");
            }

            if (irm.FlPlnCmpntDefID > 0 || irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                // Get the Template for the selected Target Component
                String templateXML = m_session.getTemplateController().getFilePlanComponent(irm.FlPlnCmpntID,0,3);
                // The edit form works on the parsed field list.
                IRMFields irmFields = new IRMFields(templateXML);
                // For adding a file plan component, the os Name must be given a value
                irmFields.hideSecurityFields();
                // As in the add path, security fields, the id and the two dates are hidden and
                // made inactive.
                irmFields.inactivateSecurityFields();
                irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("FlPlnCmpntID", false);
                irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("LastAddtnDt", false);
                irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("LastRtrvDt", false);
                irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("FlPlnCmpntID", false);
                irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("LastAddtnDt", false);
                irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("LastRtrvDt", false);

                // This Component Form displays All the Fields and REQUIRES the Component Defenition ID
                ComponentForm newComponentForm = new ComponentForm (m_session, irm, 
                    this, irmFields, ComponentForm.EDIT);
                // EDIT mode saves the changes on the server when the user confirms.
                DialogResult ret = newComponentForm.ShowDialog (this);
                // Refresh Current Level if New Component was selected
                // Determined By Return Value from Form
                if (ret == DialogResult.OK)
                {
                    // The parent is taken before Remove, because a removed node no longer has a
                    // parent.
                    TreeNode tnParent = m_lastSelectedNode.Parent;
                    // Remove Current Node and Refresh Parent
                    m_lastSelectedNode.Remove();
                    // The refresh uses the parent's own view and component ids.
                    irm = (IRMComponent) tnParent.Tag;
                    Cursor = Cursors.WaitCursor;
                    CommonTasks.Refresh(m_session, tnParent, irm.FlPlnViewID, irm.FlPlnCmpntID, false, false);
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Generates ten children of each allowed type under the selected component or view, then
        /// redraws the list and the node.
        /// </summary>
        private void mnuAutoGen_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Add File Plan Component
            if (irm.FlPlnCmpntDefID > 0 || irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                Cursor = Cursors.WaitCursor;
                // autoGen makes many server calls while the wait cursor is shown.
                autoGen(irm);
                CommonTasks.DisplayRunListing(m_session, lvComponents, irm.FlPlnViewID, irm.FlPlnCmpntID);
                CommonTasks.Refresh(m_session, tvFilePlan.SelectedNode, irm.FlPlnViewID, irm.FlPlnCmpntID, false, false);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the selected node's server XML: the component record for components and the view
        /// record for views. Any other node shows nothing.
        /// </summary>
        private void mnuMetadataTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Add File Plan Component
            if (irm.FlPlnCmpntDefID > 0)
            {
                // The component is fetched by component id.
                String respString = m_session.getFilePlanComponentController().getFilePlanComponentById(irm.FlPlnCmpntID);
                CommonTasks.DisplayXML(respString);
            }
            if (irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                // Views are fetched by view id through the design controller.
                String respString = m_session.getFilePlanDesignController().getFilePlanViewByID(irm.FlPlnViewID);
                CommonTasks.DisplayXML(respString);
            }

        }

        /// <summary>
        /// Shows the component template XML for the selected component, with the given option value
        /// passed to getFilePlanComponent. Nodes that are not components show nothing.
        /// </summary>
        private void getTemplateData(int options)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Add File Plan Component
            if (irm.FlPlnCmpntDefID > 0)
            {
                // The template call takes the component id, a zero, and the option value.
                String respString = m_session.getTemplateController().getFilePlanComponent(irm.FlPlnCmpntID, 0, options);
                CommonTasks.DisplayXML(respString);
            }
        }

        /// <summary>
        /// Uses option 3, the same value as the ListsAndProfiles entry.
        /// </summary>
        private void mnuMetadaPlus_Click(object sender, System.EventArgs e) //MetadataPlus
        {
            this.getTemplateData(3);
        }

        /// <summary>
        /// The NONE entry uses option 0.
        /// </summary>
        private void mnuTemplNoneTreeItem_Click(object sender, System.EventArgs e)
        {
            this.getTemplateData(0);
        }

        /// <summary>
        /// The ExpandLists entry uses option 1.
        /// </summary>
        private void mnuTemplExpandLstTreeItem_Click(object sender, System.EventArgs e)
        {
            this.getTemplateData(1);
        }

        /// <summary>
        /// The Profiles entry uses option 2.
        /// </summary>
        private void mnuTemplProfilesTreeItem_Click(object sender, System.EventArgs e)
        {
            this.getTemplateData(2);
        }

        /// <summary>
        /// The ListsAndProfiles entry uses option 3.
        /// </summary>
        private void mnuTemplListsProfilesTreeItem_Click(object sender, System.EventArgs e)//ListsAndProfile
        {
            this.getTemplateData(3);
        }


        /// <summary>
        /// Shows the effective user permissions XML of a selected component.
        /// </summary>
        private void mnuUserPermissionsTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Add File Plan Component
            if (irm.FlPlnCmpntDefID > 0)
            {
                // Permissions are fetched by component id; views and the root are skipped by the
                // test above.
                String respString = m_session.getFilePlanComponentController().getEffectiveUserPermissionsList(irm.FlPlnCmpntID);
                CommonTasks.DisplayXML(respString);
            }

        }

        /// <summary>
        /// Shows the extended permission list XML of a selected component.
        /// </summary>
        private void mnuExtendedPermissionsTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Add File Plan Component
            if (irm.FlPlnCmpntDefID > 0)
            {
                // Called with an empty string and two zeros after the component id.
                String respString = m_session.getSecurityController().getExtendedPermissionList(irm.FlPlnCmpntID, "", 0, 0);
                CommonTasks.DisplayXML(respString);
            }
        }

        /// <summary>
        /// Enables every tree menu entry and then disables the ones that do not apply to the node
        /// type. The reset comes first because the menu object is shared and would otherwise keep
        /// the last node's state.
        /// </summary>
        private void cntxtMnuTreeView_Popup(object sender, System.EventArgs e)
        {
            mnuAddTreeItemTarget.Enabled = true;
            mnuEditTreeItem.Enabled = true;
            mnuViewTreeItem.Enabled = true;
            mnuDeleteTreeItem.Enabled = true;
            mnuRefreshTreeItem.Enabled = true;
            mnuSearchTreeItem.Enabled = true;
            menuLifeCycleQuery.Enabled = true;
            mnuAutoGen.Enabled = true;
            mnuMetadataTreeItem.Enabled = true;
            mnuUserPermissionsTreeItem.Enabled = true;
            mnuExtendedPermissionsTreeItem.Enabled = true;

            // The node type comes from the selected node's component.
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            // Views keep every entry except the two permission items.
            if (irm.FlPlnCmpntDefID == IRMComponent.VIEW)
            {
                mnuUserPermissionsTreeItem.Enabled = false;
                mnuExtendedPermissionsTreeItem.Enabled = false;
            }
            else if (irm.FlPlnCmpntDefID == IRMComponent.ROOT)
            {
                mnuEditTreeItem.Enabled = false;
                mnuViewTreeItem.Enabled = false;
                mnuDeleteTreeItem.Enabled = false;
                mnuAutoGen.Enabled = false;
                mnuMetadataTreeItem.Enabled = false;
                mnuUserPermissionsTreeItem.Enabled = false;
                mnuExtendedPermissionsTreeItem.Enabled = false;
            }
        }

        /// <summary>
        /// Loads children on demand. A node whose only child has a null Tag holds a placeholder,
        /// which addTargetList replaces with the real children before the node opens. Nodes already
        /// loaded are left unchanged.
        /// </summary>
        private void tvFilePlan_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            int childNodesNum = e.Node.Nodes.Count;
            if (childNodesNum == 1 && e.Node.FirstNode.Tag == null)
            {
                // The expanding node's ids select which children the server returns.
                IRMComponent irm = (IRMComponent) e.Node.Tag;
                this.Cursor = Cursors.WaitCursor;
                CommonTasks.addTargetList(m_session, e.Node, irm.FlPlnViewID, irm.FlPlnCmpntID, util);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads the selected node from the server. View id 0 marks the root, which reloads its
        /// list of views; any other node reloads its children.
        /// </summary>
        private void mnuRefreshTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            if (irm.FlPlnViewID == 0)
            {
                Cursor = Cursors.WaitCursor;
                // The root reloads its views, with the flag passed as true.
                CommonTasks.RefreshViews(m_session, tvFilePlan.SelectedNode, true);
                Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                // Here the first flag is true, unlike the add and edit paths, which pass false.
                CommonTasks.Refresh(m_session, tvFilePlan.SelectedNode, irm.FlPlnViewID, irm.FlPlnCmpntID, true, false);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the viewer for the selected tree node's component.
        /// </summary>
        private void mnuViewTreeItem_Click(object sender, System.EventArgs e)
        {
            IRMComponent irm = (IRMComponent) tvFilePlan.SelectedNode.Tag;

            CommonTasks.viewSeletedItem(this, m_session, irm);
        }

        /// <summary>
        /// Replaces the list's columns and rows with one row per file plan view, using image index
        /// 1. The list is cleared only after the XML parsed, so a malformed response leaves the
        /// previous contents and only writes to the log.
        /// </summary>
        private void DisplayViewList(bool onlyRootNavigation)
        {
            /*
             * Get the Primary File Plans Only (onlyRootNavigation=true) or All File Plans( onlyRootNavigation=false)
             */

            string xmlDoc = m_session.getFilePlanDesignController().getFilePlanViewList(onlyRootNavigation);
            // The view list arrives as an XML string and is parsed here.
            XmlDocument doc = new XmlDocument();
            try 
            {
                doc.LoadXml(xmlDoc);
                // Each Item element describes one view.
                XmlNodeList nodeList = doc.GetElementsByTagName("Item");
                // Clear existing rows
                lvComponents.Items.Clear();
                // Clear existing columns
                lvComponents.Columns.Clear();
                // Two columns are rebuilt here: Component and Name, each 200 pixels wide.
                lvComponents.Columns.Add(new ColumnHeader());
                // Set Column name and width
                lvComponents.Columns[0].Text = "Component";
                lvComponents.Columns[0].Width = 200;
                lvComponents.Columns.Add(new ColumnHeader());
                // Set Column name and width
                lvComponents.Columns[1].Text = "Name";
                lvComponents.Columns[1].Width = 200;

                // Reused for each row added below.
                ListViewItem listViewItem;

                // One row is added per view, in document order.
                for (int ii=0; ii<nodeList.Count; ii++) 
                {
                    // get the Id and name
                    int Id = Convert.ToInt32(nodeList.Item(ii).Attributes.GetNamedItem("FlPlnViewID").Value);
                    String name = nodeList.Item(ii).Attributes.GetNamedItem("FlPlnViewNm").Value;                                                       
                    // The component object is built from the view id and name, and it fills the
                    // row's first two columns.
                    IRMComponent irm = new IRMComponent(Id, name);

                    // A third, empty sub-item is supplied even though only two columns exist.
                    listViewItem = lvComponents.Items.Add(new ListViewItem(new String[] {irm.FlPlnCmpntDefNm, irm.FlPlnViewNm, ""}, 1));
                    // The component in Tag lets edit, view and the popup handler identify the row.
                    listViewItem.Tag = irm;
                }
            } 
            catch (XmlException e) 
            {
                util.log("LoadXml Error: "+e.Message);                                
               
            } 
        }

        /// <summary>
        /// Refreshes every top-level view node whose view id matches, so a container's view shows
        /// items moved into it.
        /// </summary>
        private void RefreshContainerView(int containerViewId)
        {
            // Only the children of the first root node are checked, not deeper levels.
            TreeNodeCollection childNodes = tvFilePlan.Nodes[0].Nodes;
            for (int ii=0; ii<childNodes.Count; ii++)
            {
                IRMComponent irm = (IRMComponent) childNodes[ii].Tag;
                // Several top-level nodes with the same view id are all refreshed.
                if (irm.FlPlnViewID == containerViewId)  // check root View containers
                {
                    Cursor = Cursors.WaitCursor;
                    // Component id 0 refreshes the view itself, with the first flag true.
                    CommonTasks.Refresh(m_session, childNodes[ii], containerViewId, 0, true, false);
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Edits the first selected list row in EDIT mode and, on OK, redraws the list from the
        /// tree node it belongs to. Rows that are neither components nor views are ignored.
        /// </summary>
        private void mnuEditListItem_Click(object sender, System.EventArgs e)
        {
            int nItemSelected = lvComponents.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                // Only the first selected item is edited, even when several are selected.
                IEnumerator itmEnum = lvComponents.SelectedItems.GetEnumerator();
                itmEnum.MoveNext();

                ListViewItem litm = (ListViewItem) itmEnum.Current;
                IRMComponent irm = (IRMComponent) litm.Tag;

                if (irm.FlPlnCmpntDefID > 0 || irm.FlPlnCmpntDefID == IRMComponent.VIEW)
                {
                    // Get the Template for the selected Target Component
                    String templateXML = m_session.getTemplateController().getFilePlanComponent(irm.FlPlnCmpntID,0,3);
                    // The same hidden and inactive fields as in tree editing apply.
                    IRMFields irmFields = new IRMFields(templateXML);
                    // For adding a file plan component, the os Name must be given a value
                    irmFields.hideSecurityFields();
                    irmFields.inactivateSecurityFields();
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("FlPlnCmpntID", false);
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("LastAddtnDt", false);
                    irmFields.setVisabilityByFlPlnCmpntAttrDefColNm("LastRtrvDt", false);
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("FlPlnCmpntID", false);
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("LastAddtnDt", false);
                    irmFields.setActiveStateByFlPlnCmpntAttrDefColNm("LastRtrvDt", false);

                    // This Component Form displays All the Fields and REQUIRES the Component Defenition ID
                    ComponentForm newComponentForm = new ComponentForm (m_session, irm, this, irmFields, ComponentForm.EDIT);
                    // EDIT mode saves the changes on the server when the user confirms.
                    DialogResult ret = newComponentForm.ShowDialog (this);

                    if (ret == DialogResult.OK)
                    {
                        // The list belongs to the last selected tree node, so that node's ids are
                        // used to redraw it.
                        irm = (IRMComponent) m_lastSelectedNode.Tag;
                        this.Cursor = Cursors.WaitCursor;
                        CommonTasks.DisplayRunListing(m_session, lvComponents, irm.FlPlnViewID, irm.FlPlnCmpntID);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /*
         * Adds Selected ChildItems to the Looked up Containter
         * changes the Master Last Selected Container
         */
        private void mnuMigrateListItems_Click(object sender, System.EventArgs e)
        {
            // Puts every selected list item into a container chosen in the lookup dialog, after a
            // Yes/No confirmation, then refreshes the views that show that container. On the first
            // web or SOAP error it stops and skips the refresh.
            int nItemSelected = lvComponents.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                // The lookup dialog is created once and kept.
                if (m_LookUp == null)
                    m_LookUp = new LookUpForm(m_session, this);

                // Cancel in the lookup dialog ends the operation without changes.
                DialogResult lookUpResult = m_LookUp.ShowDialog(this);
                if (lookUpResult == DialogResult.OK)
                {
                    String msg;
                    // The confirmation names the container the user picked.
                    msg = "Put the Selected Items in the Container: " + m_LookUp.SelectedComponent.FlPlnCmpntNm;

                    // No aborts before any server call.
                    if (MessageBox.Show(this, msg, "Component Operations", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    // Items are processed in selection order.
                    IEnumerator itmEnum = lvComponents.SelectedItems.GetEnumerator();
                    while(itmEnum.MoveNext())
                    {   
                        // Each selected row carries its component in Tag.
                        ListViewItem itm = (ListViewItem) itmEnum.Current;
                        IRMComponent irm = (IRMComponent) itm.Tag;
                        // The container is sent as a one-item list XML with its component and view
                        // ids.
                        String addSource = "<List><Item FlPlnCmpntID=\"" + m_LookUp.SelectedComponent.FlPlnCmpntID + "\" FlPlnViewID=\"" + m_LookUp.SelectedComponent.FlPlnViewID + "\" /></List>";

                        try 
                        {
                            // addSource links the item to the container by the item's component
                            // id.
                            m_session.getFilePlanComponentController().addSource(irm.FlPlnCmpntID, addSource);
                            // Deselecting each item that succeeded means that after an error only
                            // the failed item and the unprocessed ones stay selected.
                            itm.Selected = false;
                        }
                        catch(WebException wex) 
                        {
                            // Returning here skips the container refresh below.
                            this.util.logWebException(wex);
                            return;
                        }
                        catch(SoapException sex) 
                        {
                            this.util.handleSoapException(sex, false);
                            this.util.showSoapException(sex);
                            return;
                        }
                    }
                    // Refreshes top-level nodes of the container's view.
                    RefreshContainerView(m_LookUp.SelectedComponent.FlPlnViewID);
                }
            }
        }

        /*
         * Removes the Selected Item from the Source Container
         * and refreshes current container and container from where the Last List
         * Item was selected
         */
        private void mnuUnMigrateListItems_Click(object sender, System.EventArgs e)
        {
            // Removes every selected list item from the container shown in the list, the last
            // selected tree node, after confirmation. It then refreshes that node; on the first
            // error it stops and skips the refresh.
            int nItemSelected = lvComponents.SelectedItems.Count;

            if (nItemSelected > 0)
            {
                IEnumerator itmEnum = lvComponents.SelectedItems.GetEnumerator();
                // The source container is the tree node whose contents the list shows.
                IRMComponent srcIrm = (IRMComponent) m_lastSelectedNode.Tag;
                long nSrcFlPlnCmpntID = srcIrm.FlPlnCmpntID;
                int nSrcFlPlnViewID = srcIrm.FlPlnViewID;

                String msg;
                // The confirmation names the container the items will leave.
                msg = "Remove the Selected Items from the Container: " + srcIrm.FlPlnCmpntNm;

                // No aborts before any server call.
                if (MessageBox.Show(this, msg, "Component Operations", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
		
                // The enumerator is reset before walking the selection.
                itmEnum.Reset();
                while (itmEnum.MoveNext())
                {
                    // Each row carries its component in Tag.
                    ListViewItem litm = (ListViewItem) itmEnum.Current;
                    IRMComponent irm = (IRMComponent) litm.Tag;

                    try 
                    {
                        // removeFromSource takes the item's id and the container's component and
                        // view ids.
                        m_session.getFilePlanComponentController().removeFromSource(irm.FlPlnCmpntID, nSrcFlPlnCmpntID, nSrcFlPlnViewID);
                        // The row is dropped from the list only after the server call returned.
                        litm.Remove();
                    }
                    catch(WebException wex) 
                    {
                        // Returning here leaves the remaining items in place and skips the
                        // refresh.
                        this.util.logWebException(wex);
                        return;
                    }
                    catch(SoapException sex) 
                    {
                        this.util.handleSoapException(sex, false);
                        this.util.showSoapException(sex);
                        return;
                    }
                }

                // Refresh Current Container and Container Where Last Item was selected
                this.Cursor = Cursors.WaitCursor;
                // Both flags are true here, the only call in this file with a true second flag.
                CommonTasks.Refresh(m_session, m_lastSelectedNode, nSrcFlPlnViewID, nSrcFlPlnCmpntID, true, true);
                
                //Reset Coursor
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Opens the viewer for the first selected list item; with nothing selected it does
        /// nothing.
        /// </summary>
        private void mnuViewListItem_Click(object sender, System.EventArgs e)
        {
            int nItemSelected = lvComponents.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                IEnumerator itmEnum = lvComponents.SelectedItems.GetEnumerator();
                itmEnum.MoveNext();

                ListViewItem litm = (ListViewItem) itmEnum.Current;
                IRMComponent irm = (IRMComponent) litm.Tag;

                // Uses the same viewer call as the tree's View entry.
                CommonTasks.viewSeletedItem(this, m_session, irm);
            }
        }

        /// <summary>
        /// Hands the deletion of the selected list items to CommonTasks, with the wait cursor shown
        /// while it runs.
        /// </summary>
        private void mnuDeleteListItem_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            CommonTasks.DeleteListItems(this, m_session, util, lvComponents);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Enables every list menu entry and then, when the first selected row has component id 0,
        /// disables everything except Add. Only the first selected row is checked.
        /// </summary>
        private void cntxtMnuListView_Popup(object sender, System.EventArgs e)
        {
            mnuAddListItemTarget.Enabled = true;
            mnuEditListItem.Enabled = true;
            mnuViewListItem.Enabled = true;
            mnuDeleteListItem.Enabled = true;
            mnuMigrateLitsItems.Enabled = true;
            mnuUnMigrateListItems.Enabled = true;

            // With no selection, all entries stay enabled.
            int nItemSelected = lvComponents.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                IEnumerator itmEnum = lvComponents.SelectedItems.GetEnumerator();
                itmEnum.MoveNext();

                ListViewItem litm = (ListViewItem) itmEnum.Current;
                IRMComponent irm = (IRMComponent) litm.Tag;

                // A nonzero component id means a real component row, which keeps every entry.
                if (irm.FlPlnCmpntID != 0)
                    return;

                // Rows with component id 0 cannot be edited, viewed, deleted or moved.
                mnuEditListItem.Enabled = false;
                mnuViewListItem.Enabled = false;
                mnuDeleteListItem.Enabled = false;           
                mnuMigrateLitsItems.Enabled = false;       
                mnuUnMigrateListItems.Enabled = false;       
            }
        }

        #endregion
    

        #region Reference files
        /// <summary>
        /// Loads the master description file from the chosen folder, asking for the folder first
        /// when none is set. Returns false when the user cancels or the file is missing; the parsed
        /// document, its root and Component list are kept in fields.
        /// </summary>
        private bool loadMasterDescription()
        {
            // A null location means the folder has not been chosen yet.
            if (m_apiRefLocation == null)
            {
                // Cancel in the folder dialog stops the load.
                if(!selectAPIRefLocation())
                    return false;
            }

            // The file is expected at Resources\MasterDescriptionFile.xml inside the chosen
            // folder.
            m_masterDescFile = m_apiRefLocation + "\\Resources\\MasterDescriptionFile.xml";
            // A missing file shows a message asking for the correct folder and returns false.
            if(!File.Exists(m_masterDescFile))
            {       
                String msg = "Can't find file " + m_masterDescFile + ".\r\n";
                msg += " You should choose the folder which contains \"\\Resources\\MasterDescriptionFile.xml\".";
                MessageBox.Show(msg);
                return false;
            }

            // Load throws if the file is not well-formed XML; nothing here catches that.
            m_masterDescriptionDoc = new XmlDocument();
            m_masterDescriptionDoc.Load(m_masterDescFile);
            m_masterDescriptionRoot = m_masterDescriptionDoc.DocumentElement;
            // The Component list is read from the root element of the loaded document.
            m_masterDescriptionComponentList = m_masterDescriptionRoot.GetElementsByTagName("Component");
            return true;
        }


        /// <summary>
        /// Loads AttributeType.xml from the same Resources folder on first call only and keeps its
        /// Item list. It relies on m_apiRefLocation already being set, which updateXSDAttributeXML
        /// ensures by loading the master file first.
        /// </summary>
        private void loadXSDAttributeXML()
        {
            // A non-null document means the file was already loaded, so the call returns at once.
            if (m_attributeTypeDoc == null)
            {
                m_AttributeTypeFile = m_apiRefLocation + "\\Resources\\AttributeType.xml";
                m_attributeTypeDoc = new XmlDocument();
                m_attributeTypeDoc.Load(m_AttributeTypeFile);
                XmlElement attributeTypeRoot = m_attributeTypeDoc.DocumentElement;
                // The Item list is captured once the file is parsed.
                m_attributeTypeItemList = attributeTypeRoot.GetElementsByTagName("Item");
            }
        }

        /// <summary>
        /// Sets the Type attribute of every attribute type Item to the data type found in the
        /// master description, or "UNKNOWN" when none is found, and saves the file over itself.
        /// </summary>
        private void updateXSDAttributeXML()
        {
             // Load Master Description File
              if (m_masterDescriptionDoc == null && !loadMasterDescription())
                  return;

            // loadMasterDescription has set the folder by this point.
            loadXSDAttributeXML();

            // Each item is matched by its Name attribute.
            for (int ii = 0; ii < m_attributeTypeItemList.Count; ii++)
            {
                XmlElement itm = (XmlElement) m_attributeTypeItemList.Item(ii);
                String name = itm.GetAttribute("Name");
                // The result can be a comma-joined list when the master file gives different types
                // for one column name.
                String type = findTypeForFlPlnCmpntAttrDefColNm(name);
                // An empty result means the name was not found in any Component.
                if (type.Length != 0)
                    itm.SetAttribute("Type", type);
                else
                    itm.SetAttribute("Type", "UNKNOWN");
            }

            // The file is overwritten in place at the path it was loaded from.
            m_attributeTypeDoc.Save(m_AttributeTypeFile);
        }


        /// <summary>
        /// Collects the data types the master description gives for one column name across all
        /// components. A type is appended only when it differs from the previous one: types
        /// "string", "string", "int" give "string,int", while "a", "b", "a" give "a,b,a". Returns
        /// an empty string when no Attribute matches.
        /// </summary>
        private String findTypeForFlPlnCmpntAttrDefColNm(String strFlPlnCmpntAttrDefColNm)
        {
            // Stays empty when nothing matches, which the caller turns into UNKNOWN.
            String strDataType = "";
            String searchStrAttrColNm;
            // XPath relative to the root: every Attribute child of a Component whose column name
            // attribute equals the argument.
            searchStrAttrColNm = "Component/Attribute[@FlPlnCmpntAttrDefColNm=\"" + strFlPlnCmpntAttrDefColNm + "\"]";
           
             // Find all the attribute notes
            XmlNodeList oAttributeList = m_masterDescriptionRoot.SelectNodes(searchStrAttrColNm);
            // SelectNodes returns the matches for the XPath above.
            if(oAttributeList != null)
            {
               // A missing column name is logged but still returns an empty string.
               if (oAttributeList.Count ==0) 
                   util.log("WARNING " + strFlPlnCmpntAttrDefColNm + " data Not Found");
               // Becomes false once any two neighbouring types differ.
               bool bAllFound = true;
               string prevType = null;
               for (int ii = 0; ii < oAttributeList.Count; ii++)
               {
                    string strType;
                    // Each matching Attribute supplies its data type attribute.
                    strType = oAttributeList.Item(ii).Attributes.GetNamedItem("FlPlnCmpntAttrDefDatTyp").Value;
                    if (ii == 0)
                    {
                     // The first match starts the result.
                     strDataType = strType;
                    }
                    else
                    {
                        // Only the previous entry is compared, so repeats that are not adjacent
                        // are listed again.
                        if (!prevType.Equals(strType))
                        {
                            bAllFound = false;
                            strDataType = strDataType + "," + strType;
                        }
                    }
                    // Kept for the comparison on the next match.
                    prevType = strType;
               }
                   
               // Several types are also reported to the log.
               if (!bAllFound)
		            util.log("WARNING " + strFlPlnCmpntAttrDefColNm + " contains more than one data type: " + strDataType);

            }
            // Either empty, one type, or a comma-joined list.
            return strDataType;
        }

        /// <summary>
        /// Shows the folder browser with a preset starting path. Returns true and stores the folder
        /// on OK; Cancel returns false and leaves any earlier folder in place.
        /// </summary>
        private bool selectAPIRefLocation()
        {
            // The description tells the user which folder to pick.
            folderBrowserDialog1.Description = "Select the location of the API_Reference folder";
            folderBrowserDialog1.SelectedPath = "C:\\Dev\\IBM\\Slammer\\EngineWorkspace\\API_Reference";

            // The dialog is modal to this form.
            DialogResult ret = folderBrowserDialog1.ShowDialog(this);
            if (ret == DialogResult.OK)
                m_apiRefLocation = folderBrowserDialog1.SelectedPath;
            else
                return false;

            // Reached only after OK stored the path.
            return true;
        }

        #endregion

        /// <summary>
        /// For every allowed target type of a component, counts the existing children of that type
        /// and adds nCount more, named with the type name and a running number that starts after
        /// the count. For example, type "Box" with three existing children and nCount 10 gives Box4
        /// to Box13, each with the same name and title.
        /// </summary>
        private void addFilePlanComponents(long nFlPlnCmpntID, long nFlPlnViewID, long nCount)
        {
            String allowedTargetList;
            // The allowed target types come back as XML.
            allowedTargetList = m_session.getFilePlanComponentController().getAllowedTargetList(nFlPlnCmpntID, nFlPlnViewID);

            // Parse errors in the outer list are logged with the call that produced them.
            XmlDocument doc = new XmlDocument();
            try 
            {
                doc.LoadXml(allowedTargetList);
                // Each Item is one allowed target definition.
                XmlNodeList nodeList = doc.GetElementsByTagName("Item");

                for (int ii = 0; ii < nodeList.Count; ii++)
                {

                    // Get Component Def
                    String strDefInnerText = nodeList.Item(ii).Attributes.GetNamedItem("FlPlnCmpntDefNm").Value;
                    // The definition id selects the type to create and the type to count.
                    String strDefId = nodeList.Item(ii).Attributes.GetNamedItem("FlPlnCmpntDefTgtID").Value;

                    // find the number of children already created;
                    String target = "<List><Item FlPlnCmpntDefID='" + strDefId + "'></Item></List>";
                    // The server returns the existing children of that type, and their count sets
                    // the numbering start.
                    String targetList = m_session.getNavigationController().getTargetList(nFlPlnViewID, nFlPlnCmpntID, 0, target, 0, 0);

                    XmlDocument tgtDoc = new XmlDocument();
                    try
                    {
                        // A parse failure here skips only this type; the outer loop goes on.
                        tgtDoc.LoadXml(targetList);
                        XmlNodeList tgtNodeList = tgtDoc.GetElementsByTagName("Item");
                        // Numbering starts at one more than the existing count.
                        int startNum = tgtNodeList.Count + 1;
                        // The definition id is converted once per type for the add calls.
                        long id = Convert.ToInt64(strDefId);
                        // Exactly nCount components are added per type.
                        for (int jj = startNum; jj < (startNum + nCount); jj++)
                        {
                            //
                            // At the very lease name and Title must be given, other fields can be left to default.
                            //
                            string name = strDefInnerText + jj;
                            
                            // The allowedTargetList variable is reused for the field XML; the
                            // outer list was parsed above, so the outer loop is unaffected.
                            allowedTargetList = "<Fields>" +
                                "<Field FlPlnCmpntAttrDefColNm='FlPlnCmpntNm'>" + name + "</Field>" +
                                "<Field FlPlnCmpntAttrDefColNm='FlPlnCmpntTtl'>" + name + "</Field>" +
                                "</Fields>";

                            // A SOAP fault on one add is recorded, and the loop goes on with the
                            // next number.
                            try 
                            {
                                // Creates the component under nFlPlnCmpntID with the given
                                // definition and fields.
                                m_session.getFilePlanComponentController().addFilePlanComponent(id, allowedTargetList, nFlPlnCmpntID);
                            }
                            catch(SoapException sex) 
                            {
                                // Recorded without showing the fault, so a batch does not stop on
                                // one failure.
                                this.util.handleSoapException(sex, false);
                            }
                        }
                    }
                    catch (XmlException e)
                    {            
                        // The log names the getTargetList call and its arguments.
                        util.logXMLErr(e, "getTargetList(" + nFlPlnViewID + ", " + nFlPlnCmpntID + 
                            ",0, " + target + ",0,0)");
                    }
                }
            } 
            catch (XmlException e) 
            {
                // The log names the getAllowedTargetList call and its arguments.
                util.logXMLErr(e, "getAllowedTargetList(" + nFlPlnCmpntID + ", " + nFlPlnViewID + ")");
            }
        }
        /// <summary>
        /// Runs the attribute type file update from the Tools menu.
        /// </summary>
        private void mnuUpdateAttributeTypeFile_Click(object sender, System.EventArgs e)
        {
            // Loads the master file if needed, then rewrites the attribute type file.
            updateXSDAttributeXML();
        }

        /// <summary>
        /// Lets the user pick the reference folder again. A changed folder is used on the next
        /// master file load, but the attribute type file already loaded is kept.
        /// </summary>
        private void mnuJavadocsLocation_Click(object sender, System.EventArgs e)
        {
            // The return value is not checked; Cancel keeps the earlier folder.
            selectAPIRefLocation();
        }

        /// <summary>
        /// Logs in as soon as the form loads, with the login type from the config.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Host or interactive login according to the config flag.
            doLogin(m_isHostLogin);
        }

        /// <summary>
        /// Starts an interactive login from the File menu.
        /// </summary>
        private void mnuLogin_Click(object sender, System.EventArgs e)
        {
            // false selects the LoginForm path.
            doLogin(false);
        }

        /// <summary>
        /// Starts a host login from the File menu.
        /// </summary>
        private void mnuHostLogin_Click(object sender, System.EventArgs e)
        {
            // true selects the host login path.
            doLogin(true);
        }


        /// <summary>
        /// Logs in and, on success, clears the tree and draws the file plan again. Web and SOAP
        /// errors are logged and clear m_bLoggedIn, so the next attempt creates a fresh session.
        /// </summary>
        private void doLogin(bool isHostLogin)
        {
            try 
            {
                // initClientSession creates the session when not logged in and shows any dialog.
                Boolean loginSuccess = initClientSession(isHostLogin);

                // draw file plan
                if (loginSuccess)
                {
                    // The tree is cleared first so that a second login does not append a second
                    // file plan.
                    tvFilePlan.Nodes.Clear();
                    // Draws the file plan with the current session.
                    CommonTasks.DrawFilePlan(m_session, tvFilePlan);
                }
            }
            catch(WebException wex) 
            {
                // Cleared so that the next attempt creates a new ClientSession instead of reusing
                // this one.
                m_bLoggedIn = false;
                this.util.logWebException(wex);
            }
            catch(SoapException sex) 
            {
                // Cleared for the same reason as for web errors.
                m_bLoggedIn = false;
                // The fault is recorded but not shown.
                this.util.handleSoapException(sex, false);         
            }
        }

        /// <summary>
        /// Asks for confirmation, requires a selected tree node, and builds a field XML string from
        /// that node.
        /// </summary>
        private void mnuTestCode_Click(object sender, System.EventArgs e)
        {
            // No cancels before anything else runs.
            if( MessageBox.Show(this, "TEST CODE HERE. This Mehtod will ERASE all logged messages! Do you wish to continue?", 
                "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            string test = "";
            // Without any tree selection the test stops with a message.
            if (m_lastSelectedNode == null)
            {
                MessageBox.Show("Select an item from the File Plan before running test!");
                return;
            }

            // Reads the ids of the last selected component.
            IRMComponent irm = (IRMComponent) m_lastSelectedNode.Tag;
            long fileId = irm.FlPlnCmpntID;
            long fileDefId = irm.FlPlnCmpntDefID;

            String newStr = "<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnCmpntNm\">TestFile[";
            String postFix = "]</Field></Fields>";
            // Builds the field XML from the prefix and suffix above.
            test = newStr + "WarmUp" + postFix;
        }

        /// <summary>
        /// Asks for an attribute control mask number and shows the constant names it decodes to in
        /// the same input form. The form is shown a second time with the result in its second text
        /// box.
        /// </summary>
        private void mnuAttrCntrlMaskInterigator_Click(object sender, System.EventArgs e)
        {
            // The form is labelled for the input value and for the result.
            InputForm newForm = new  InputForm("Enter Attribute Control mask value", "Resulting constants");

            DialogResult ret = newForm.ShowDialog(this);

            // Only OK proceeds to decoding.
            if (ret == DialogResult.OK)
            {
                //
                // Need to validate the contents of the text box
                //
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"^\d+$");
                  // Only digits within the int range are accepted, so signs, spaces and hex values
                  // are rejected before conversion.
                  int myctrlMask;
                  // For example "2147483648" matches the digit pattern but fails TryParse because
                  // it exceeds int.MaxValue, so it is rejected too.
                  if(!rx.IsMatch(newForm.TextBox1) || !int.TryParse(newForm.TextBox1, out myctrlMask))
                    {
                        // One message covers both rejections.
                        MessageBox.Show(@"You should enter one integer for the control mask value");
                        return;
                  }

                 // Converts the mask into its textual constant names.
                 string goodConstants = IRMAttrCntrlMsk.toStringRepresentation(myctrlMask);
                 // The result goes into the form's second text box.
                 newForm.TextBox2 = goodConstants;
                 // The same form is shown again to display the result.
                 newForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Redraws the life cycle reports each time that tab is selected. The list is only drawn
        /// while logged in, because drawing needs a live session.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The tab is identified by its control name, not by its caption.
            if (this.tabControl2.SelectedTab.Name == "tabLifeCycleReports" && m_bLoggedIn)
                DrawLifeCycleReports();
        }

        /// <summary>
        /// Loads the results of the first selected life cycle task by its id and opens them in a
        /// non-modal list, with the same four extra columns as a new query.
        /// </summary>
        private void mnuViewLifeCycleResults_Click(object sender, System.EventArgs e)
        {
            int nItemSelected = lvLifeCycleReports.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                string taskId = null;
                IEnumerator itmEnum = lvLifeCycleReports.SelectedItems.GetEnumerator();
                itmEnum.MoveNext();

                ListViewItem litm = (ListViewItem) itmEnum.Current;
                // The task id was stored in Tag by DrawLifeCycleReports.
                taskId = (string) litm.Tag;

                // Results are requested by task id with the LIFECYCLE criteria and two zeros.
                String results = m_session.getBatchController().getTaskResultsByID(taskId, IRMQueryCriteria.LIFECYCLE, 0, 0);
                IRMLifeCycleResultList irmResults = new IRMLifeCycleResultList(results);
                // The four columns match the ones added after a new life cycle query.
                irmResults.AddColumn("NameFullPath");
                irmResults.AddColumn("Conflict");
                irmResults.AddColumn("NextEligiblePhaseName");
                irmResults.AddColumn("NextEligiblePhaseDate");

                // View id 0 is passed, since no tree node is involved here.
                LifeCycleResultListForm resultsListForm = new LifeCycleResultListForm(taskId, m_session, this, irmResults, 0, 
                                                            true);
                resultsListForm.Show();
            }
        }

        /// <summary>
        /// Deletes each selected task row together with every task of the user whose name matches
        /// the row's text and whose type is LIFECYCLE or TASK_NEW. The whole selection is confirmed
        /// once; a single row is confirmed inside the loop. The first error stops the loop.
        /// </summary>
        private void mnuDeleteLifeCycleResults_Click(object sender, System.EventArgs e)
        {
            int nItemSelected = lvLifeCycleReports.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                String msg;

                msg = "Delete Selected Tasks and all related tasks?";
                IEnumerator itmEnum = lvLifeCycleReports.SelectedItems.GetEnumerator();

                // With several rows, one Yes/No covers all of them.
                if (nItemSelected > 1 && MessageBox.Show(this, msg, "Life Cycle Operations", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                // Items are processed in selection order.
                while (itmEnum.MoveNext())
                {
                    ListViewItem itm = (ListViewItem) itmEnum.Current;
                    // With one row, the prompt names that task, and No stops before any server
                    // call.
                    if (nItemSelected ==1)
                    {
                        msg = "Delete Task: " + itm.Text + " and all related tasks";
                        if (MessageBox.Show(this, msg, "Life Cycle Operations", MessageBoxButtons.YesNo) == DialogResult.No)
                                break;
                            
                    }

                    try
                    {
                        // Tasks are matched by name, so every task of the two types with this name
                        // is deleted.
                        string sourceTaskName = itm.Text;
                        // Get Tasks
                        String tasks;
                        // The task list of the logged-in user is fetched again for each row.
                        tasks = m_session.getBatchController().getTaskList(m_session.getUserController().getUserId());
                        // Task list entries use TaskID as the key and TaskName as the caption.
                        IRMList irmTasks = new IRMList(tasks, "TaskID", "TaskName");
                        // The loop runs backwards over the task list.
                        for (int ii = irmTasks.Count - 1; ii > -1; ii--)
                        {
                            // The Type attribute decides whether the task is one of the two
                            // deletable kinds.
                            int itmType = Convert.ToInt32(irmTasks.getAttributeValue(ii, "Type"));
                            // Only life cycle and TASK_NEW tasks are deleted.
                            if (itmType == IRMQueryCriteria.LIFECYCLE || itmType == IRMQueryControl.TASK_NEW)
                            {
                                if (sourceTaskName == irmTasks.Caption(ii))
                                {
                                    // Each matching task is deleted by its id.
                                    m_session.getBatchController().deleteFinishedTask(irmTasks.PrimaryKey(ii));
                                }
                            }
                        }
                    }
                    catch(WebException wex) 
                    {
                        // The break stops the loop before this row is removed from the list.
                        this.util.logWebException(wex);
                        break;
                    }
                    catch(SoapException sex) 
                    {
                        // The fault is recorded and shown, then the loop stops.
                        this.util.handleSoapException(sex, false);
                        this.util.showSoapException(sex);
                        break;
                    }
                    // The row leaves the list only after all its matching tasks were deleted.
                    itm.Remove();
                }
            }
        }

        /// <summary>
        /// Starts a record transfer task for each selected life cycle result. The transfer settings
        /// come from the engine configuration, and the content and metadata directories must both
        /// be set. The whole selection is confirmed once; a single row is confirmed inside the
        /// loop. The first error stops the remaining transfers.
        /// </summary>
        private void mnuTransitionLifeCycleResults_Click(object sender, System.EventArgs e)
        {
            int nItemSelected = lvLifeCycleReports.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                // An empty value means the content directory is not configured, so the transfer
                // cannot run.
                string transferContentDir = CommonTasks.getEngineConfigValue(m_session, this.util, "sysTransferRecordsContentDir");
                if (transferContentDir == "")
                {
                    MessageBox.Show("Transferred Records Content Directory value has not been set. Set this value in the System Configuration of the IBM DB2 Records Manager Administrator.");
                    return;
                }

                // The flag for keeping metadata is optional.
                string keepDisposedMetaDataFlag = CommonTasks.getEngineConfigValue(m_session, this.util, "sysKeepMetaDataOnAccession");
                // An empty flag defaults to "0".
                if (keepDisposedMetaDataFlag == "")
                    keepDisposedMetaDataFlag = "0";

                // The metadata directory is required like the content directory.
                string transferMetaDataDir = CommonTasks.getEngineConfigValue(m_session, this.util, "sysTransferRecordsMetaDataDir");
                if (transferMetaDataDir == "")
                {
                    MessageBox.Show("Transferred Records Meta Data Directory value has not been set. Set this value in the System Configuration of the IBM DB2 Records Manager Administrator.");
                    return;
                }


                String msg;

                msg = "Transition ALL Selected Life Cycle Result Lists?";
                // Items are processed in selection order.
                IEnumerator itmEnum = lvLifeCycleReports.SelectedItems.GetEnumerator();

                // With several rows, one Yes/No covers all of them.
                if (nItemSelected > 1 && MessageBox.Show(this, msg, "Life Cycle Operations", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                while (itmEnum.MoveNext())
                {
                    string taskId = null;
                    ListViewItem itm = (ListViewItem) itmEnum.Current;
		            // The task id stored in Tag becomes the source task of the transfer.
		            taskId = (string) itm.Tag;
                    // With one row, the prompt names it, and No stops before the server call.
                    if (nItemSelected ==1)
                    {
                        msg = "Transition the Life Cycle Result List: " + itm.Text;
                        if (MessageBox.Show(this, msg, "Life Cycle Operations", MessageBoxButtons.YesNo) == DialogResult.No)
                                break;
                            
                    }

                    try
                    {
                        // Now, Transition
                        string strSchDef = itm.Text;
                        // The four values are placed into the field XML exactly as read, with no
                        // escaping.
                        string newTaskSchema = "<Fields><Field FlPlnCmpntAttrDefColNm=\"SourceTaskID\">" + taskId + 
                            "</Field><Field FlPlnCmpntAttrDefColNm=\"TransferContentDir\">" + transferContentDir +
                            "</Field><Field FlPlnCmpntAttrDefColNm=\"KeepDisposedMetaDataFlag\">" + keepDisposedMetaDataFlag +
                            "</Field><Field FlPlnCmpntAttrDefColNm=\"TransferMetaDataDir\">" + transferMetaDataDir +
                            "</Field></Fields>";
                        // The row text is passed as the third argument of beginTask.
                        m_session.getBatchController().beginTask(IRMQueryControl.TASK_RECORDTRANSFER, newTaskSchema, strSchDef, "");
                    }
                    catch(WebException wex) 
                    {
                        // The break stops the remaining transfers.
                        this.util.logWebException(wex);
                        break;
                    }
                    catch(SoapException sex) 
                    {
                        // The fault is recorded and shown, then the loop stops.
                        this.util.handleSoapException(sex, false);
                        this.util.showSoapException(sex);
                        break;
                    }
                 }
            }
        }

        /// <summary>
        /// Finds the record transfer tasks whose name equals the first selected row's text and
        /// shows them in a non-modal window, or a message when there are none.
        /// </summary>
        private void menuViewTransitionResults_Click(object sender, System.EventArgs e)
        {
            int nItemSelected = lvLifeCycleReports.SelectedItems.Count;
            if (nItemSelected > 0)
            {
                IEnumerator itmEnum = lvLifeCycleReports.SelectedItems.GetEnumerator();
                itmEnum.MoveNext();
                ListViewItem itm = (ListViewItem) itmEnum.Current;

                // Transfer tasks are matched by task name, not by id.
                string sourceTaskName = itm.Text;
                // Get Tasks
                String tasks;
                // The user's full task list is fetched and then narrowed down.
                tasks = m_session.getBatchController().getTaskList(m_session.getUserController().getUserId());
                IRMList irmTasks = new IRMList(tasks, "TaskID", "TaskName");

                // The loop runs backwards so that removeItem does not shift entries still to be
                // checked.
                for (int ii = irmTasks.Count - 1; ii > -1; ii--)
                {
                    int itmType = Convert.ToInt32(irmTasks.getAttributeValue(ii, "Type"));
                    // Any task that is not a record transfer is dropped.
                    if (itmType != IRMQueryCriteria.RECORD_TRANSFER)
                        irmTasks.removeItem(ii);
                    else
                    {
                        // Record transfers with another name are dropped as well.
                        if (sourceTaskName != irmTasks.Caption(ii))
                            irmTasks.removeItem(ii);
                    }
                }

                // After filtering, only transfers for this row are left.
                if (irmTasks.Count == 0)
                    MessageBox.Show("No Transition results for this item");
                else
                {
                    // The filtered list is passed on, and the window is opened non-modally.
                    TransitionResultsForm mResults = new TransitionResultsForm(m_session, this, irmTasks);
                    mResults.Show();
                }
            }
        }

        /// <summary>
        /// Rebuilds the life cycle reports list from the user's tasks. Columns are sized as fixed
        /// shares of the list width (40, 10, 20, 10 and 20 percent), and only TASK_NEW tasks become
        /// rows. For example, a width of 784 gives columns of 313, 78, 156, 78 and 156 pixels after
        /// truncation.
        /// </summary>
        private void DrawLifeCycleReports()
        {
            // Clear existing rows
            lvLifeCycleReports.Items.Clear();

            // Clear existing columns
            lvLifeCycleReports.Columns.Clear();

            // Tasks are fetched for the logged-in user's id.
            long loUserId = m_session.getUserController().getUserId();
            string loTaskList = m_session.getBatchController().getTaskList(loUserId);
            // The list is keyed by TaskID with TaskName as caption.
            IRMList irmTasks = new IRMList(loTaskList, "TaskID", "TaskName");

            // The width is read once, so later resizing does not change the columns.
            float totalHistoryLVWidth = lvLifeCycleReports.Width;

            // The Task Name column takes 40 percent of the width.
            int colWidth = (int)(.40 * totalHistoryLVWidth);
            lvLifeCycleReports.Columns.Add("Task Name", colWidth, HorizontalAlignment.Left);

            colWidth = (int)(.10 * totalHistoryLVWidth);
            lvLifeCycleReports.Columns.Add("Status", colWidth, HorizontalAlignment.Left);

            colWidth = (int)(.20 * totalHistoryLVWidth);
            lvLifeCycleReports.Columns.Add("Start Time", colWidth, HorizontalAlignment.Left);

            colWidth = (int)(.10 * totalHistoryLVWidth);
            lvLifeCycleReports.Columns.Add("% Done", colWidth, HorizontalAlignment.Left);

            colWidth = (int)(.20 * totalHistoryLVWidth);
            lvLifeCycleReports.Columns.Add("Status Time", colWidth, HorizontalAlignment.Left);

            // The list keeps the server's task order.
            for (int ii=0; ii < irmTasks.Count; ii++)
            {
                ListViewItem listViewItem = new ListViewItem(irmTasks.Caption(ii));
                int taskType = Convert.ToInt32(irmTasks.getAttributeValue(ii, "Type"));
                // Rows with any other type are skipped.
                if (taskType == IRMQueryControl.TASK_NEW)
                {
                    string resString;
                    // Status arrives as a numeric string.
                    resString = irmTasks.getAttributeValue(ii, "Status");
                    int status = Convert.ToInt32(resString);
                    // Util.makeStatusMsg turns the numeric status into the text of the Status
                    // column.
                    listViewItem.SubItems.Add(Util.makeStatusMsg(status));
                    listViewItem.SubItems.Add(irmTasks.getAttributeValue(ii, "StartTime"));
                    // The raw Status string fills the "% Done" column.
                    listViewItem.SubItems.Add(resString);
                    listViewItem.SubItems.Add(irmTasks.getAttributeValue(ii, "StatusTime"));
                    // Tag holds the task id as a string, which the view, delete and transition
                    // handlers read back.
                    listViewItem.Tag = irmTasks.PrimaryKey(ii);
                    // Each TASK_NEW task is added as one row.
                    lvLifeCycleReports.Items.Add(listViewItem);
                }
            }
        }
	}
}

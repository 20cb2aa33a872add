/*
 * Drives SampleApp's main window the way its user does, against a StandIn server that xUnit
 * creates anew with each test instance. Start builds the window, points it at that server and
 * signs in. The tests then call its private menu handlers and queue Drive steps that answer the
 * modal dialogs those handlers open, in the order they appear. Results are read both from the
 * window's controls and from the server's Store. The last few tests call CommonTasks directly on
 * hand-built controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.ibm.gre;
using RecordsServer;
using SampleApp;
using Xunit;
using static IRM.Tests.FormDriver;

namespace IRM.Tests
{
    /// <summary>
    /// SampleApp's jobs as its window runs them against a stand-in (needs an X display). Modal
    /// dialogs are driven from a timer through their own controls.
    /// </summary>
    public class SampleAppTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own server and Store.
        /// </summary>
        private readonly StandIn s = new StandIn();

        public void Dispose()
        {
            // The list is copied first because disposing a form changes Application.OpenForms
            // while it is being walked.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Dispose();
            s.Dispose();
        }

        private static void Click(object f, string button)
        {
            // Clicking the private button raises its Click handler just as the user's click would.
            Get<Button>(f, button).PerformClick();
        }

        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static string[] Names(ListView lv)
        {
            // Sub-item 1 is the name column in the window's list and in the search results list.
            return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        private static void Select(ListView lv, params string[] names)
        {
            // Items not named are set to unselected as well, so a selection left from an earlier
            // step does not carry over.
            foreach (ListViewItem item in lv.Items)
                item.Selected = names.Contains(item.SubItems[1].Text);
        }

        /// <summary>
        /// Expands the tree from Views down the names given and returns the last node.
        /// </summary>
        private static TreeNode Path(TreeView tv, params string[] names)
        {
            TreeNode node = tv.Nodes[0];
            foreach (string name in names)
            {
                // Each node is expanded before its children are read, because the tree fills in a
                // node's children when it opens; Single fails the test if a name is missing or
                // appears twice.
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            }
            return node;
        }

        private static T Open<T>() where T : Form
        {
            // Last gives the most recently opened form of that type, which is the one the handler
            // just showed.
            return Application.OpenForms.OfType<T>().Last();
        }

        private static TextBox Box(Form f, string name)
        {
            // Find searches nested controls too; indexing [0] throws when no control has that
            // name.
            return (TextBox)f.Controls.Find(name, true)[0];
        }

        private static Action<LoginForm> SignIn(string password)
        {
            return l => { Get<TextBox>(l, "txtPassword").Text = password; Click(l, "btnOK"); };
        }

        /// <summary>
        /// A new window with the test host's settings, pointed at this test's stand-in. Mono's web
        /// services client switches the process to its web configuration on its first call (here
        /// or in a test running beside), which has no appSettings; the program reads its settings
        /// before any call, so once that switch is done the client configuration is put back for
        /// Form1 to read them as it does at its start.
        /// </summary>
        private Form1 NewForm1()
        {
            // This call is made only so that the web services client's first call, and with it the
            // configuration switch, has happened before the settings are put back.
            new ClientSession(s.ServerNamePort).getDataSourceList();
            Type configuration = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            // ClientConfigurationSystem has no public constructor, hence CreateInstance with
            // nonPublic set to true; the internal ChangeConfigurationSystem makes it the process's
            // configuration again.
            configuration.GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Activator.CreateInstance(configuration.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
            // The window is built only after the client configuration is back in place, so it
            // reads its appSettings.
            Form1 f = new Form1();
            // The server address read from the settings is overwritten so the window talks to this
            // test's server.
            typeof(Form1).GetField("m_serverNamePort", Private).SetValue(f, s.ServerNamePort);
            return f;
        }

        /// <summary>
        /// The window as the program starts it, signed in.
        /// </summary>
        private Form1 Start()
        {
            Form1 f = NewForm1();
            // Show returns only after the sign-in dialog closes, so the Driver's Dispose at the
            // end of the using block checks that the step ran.
            using (Drive(On(SignIn("irm"))))
                f.Show();
            return f;
        }

        private Store Store
        {
            // Tests check the server's own records here, not only what the window displays.
            get { return s.Server.Store; }
        }

        [Fact]
        public void StartSignsInAndDrawsTheViewsAWrongPasswordDrawsNothing()
        {
            Form1 f = NewForm1();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            // After the wrong password, the error box is answered OK and the sign-in dialog comes
            // back; cancelling it leaves the tree without nodes.
            using (Drive(On(SignIn("wrong")), Answer("OK"), On<LoginForm>(l => Click(l, "btnCancel"))))
                f.Show();
            Assert.Empty(tv.Nodes);

            // The login menu signs in again, and the tree then shows the Views root with two views
            // under it.
            using (Drive(On(SignIn("irm"))))
                Call(f, "mnuLogin_Click");
            Assert.Equal(new[] { "Views" }, Texts(tv.Nodes));
            Assert.Equal(new[] { "Corporate", "Legal" }, Texts(tv.Nodes[0].Nodes));

            // The host login opens no dialog; the tree keeps its views and the status bar names
            // the external user.
            Call(f, "mnuHostLogin_Click");
            Assert.Equal(new[] { "Corporate", "Legal" }, Texts(tv.Nodes[0].Nodes));
            Assert.Contains("External user", Get<StatusBar>(f, "statusBar1").Text);
        }

        [Fact]
        public void BrowsingLoadsChildrenAndListsContents()
        {
            ClientSession other = s.Login();
            // The other session creates R&D under Human Resources (110) before the window starts;
            // the id it returns becomes Plan's parent. The name is sent escaped as R&amp;D.
            long rd = other.getFilePlanComponentController().addFilePlanComponent(2, "<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnCmpntNm\">R&amp;D</Field></Fields>", 110);
            other.getFilePlanComponentController().addFilePlanComponent(3, "<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnCmpntNm\">Plan</Field></Fields>", rd);
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            ListView lv = Get<ListView>(f, "lvComponents");
            TreeNode finance = Path(tv, "Corporate", "Finance");
            // Finance's parent is Corporate, so these are Corporate's children, loaded while the
            // path was expanded.
            Assert.Equal(new[] { "Finance", "Human Resources" }, Texts(finance.Parent.Nodes));
            // Selecting a tree node fills the list with that node's children.
            tv.SelectedNode = finance;
            Assert.Equal(new[] { "Budgets 2020", "Budgets 2025", "Audit binder" }, Names(lv));
            tv.SelectedNode = tv.Nodes[0];
            // At the root, the list shows three views while the tree shows two under Views.
            Assert.Equal(new[] { "Corporate", "Legal", "Offsite Storage" }, Names(lv));
            // R&D and Plan were added by the other session and are still found, because Human
            // Resources is only loaded when it is expanded.
            tv.SelectedNode = Path(tv, "Corporate", "Human Resources", "R&D");
            Assert.Equal(new[] { "Plan" }, Names(lv));
        }

        [Fact]
        public void AddFilesTheChosenTargetAndAddOnViewsAddsAView()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            tv.SelectedNode = Path(tv, "Corporate", "Finance");
            // The count is taken first so the cancelled add can be shown to have created nothing.
            int count = Store.Components.Count;
            using (Drive(On<AllowedTargetsForm>(a => Click(a, "btnCancel"))))
                Call(f, "mnuAddTreeItemTarget_Click");
            Assert.Equal(count, Store.Components.Count);
            // Choosing the Binder target leads to the component form; the new component must carry
            // that definition and appear in the list.
            using (Drive(On<AllowedTargetsForm>(a => { Get<ListBox>(a, "lstTargets").SelectedItem = "Binder"; Click(a, "btnOK"); }),
                         On<ComponentForm>(c => { Box(c, "FlPlnCmpntNm").Text = "Tax binder"; Click(c, "btnOK"); })))
                Call(f, "mnuAddTreeItemTarget_Click");
            Assert.Equal("Binder", Store.Components.Single(c => c.Name == "Tax binder").Definition.Name);
            Assert.Contains("Tax binder", Names(Get<ListView>(f, "lvComponents")));

            tv.SelectedNode = tv.Nodes[0];
            // With the root selected, the same menu skips the targets dialog and opens the form
            // for a new view.
            using (Drive(On<ComponentForm>(c => { Box(c, "FlPlnViewNm").Text = "Archive"; Click(c, "btnOK"); })))
                Call(f, "mnuAddTreeItemTarget_Click");
            Assert.Contains(Store.Views, v => v.Name == "Archive");
            Assert.Contains("Archive", Texts(tv.Nodes[0].Nodes));
        }

        [Fact]
        public void EditUpdatesFromTreeAndListAndViewIsReadOnly()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            ListView lv = Get<ListView>(f, "lvComponents");
            tv.SelectedNode = Path(tv, "Corporate", "Finance", "Budgets 2025");
            // Renaming Budgets 2025 (id 105) from the tree must reach the Store and the node's
            // text under Finance.
            using (Drive(On<ComponentForm>(c => { Box(c, "FlPlnCmpntNm").Text = "Budgets 2026"; Click(c, "btnOK"); })))
                Call(f, "mnuEditTreeItem_Click");
            Assert.Equal("Budgets 2026", Store.FindComponent(105).Name);
            Assert.Contains("Budgets 2026", Texts(Path(tv, "Corporate", "Finance").Nodes));

            tv.SelectedNode = Path(tv, "Corporate", "Finance");
            Select(lv, "Audit binder");
            // A title edited from the list lands in sub-item 2, the title column.
            using (Drive(On<ComponentForm>(c => { Box(c, "FlPlnCmpntTtl").Text = "Audits"; Click(c, "btnOK"); })))
                Call(f, "mnuEditListItem_Click");
            Assert.Equal("Audits", Store.FindComponent(106).Field("FlPlnCmpntTtl"));
            Assert.Contains("Audits", lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

            bool readOnly = false;
            Select(lv, "Audit binder");
            // The flag is read inside the step, while the form is still open; the step runs on the
            // form's thread before the using block ends.
            using (Drive(On<ComponentForm>(c => { readOnly = c.Controls.Find("FlPlnCmpntNm", true).Cast<TextBox>().Single().ReadOnly; Click(c, "btnOK"); })))
                Call(f, "mnuViewListItem_Click");
            Assert.True(readOnly);
        }

        [Fact]
        public void DeleteRemovesFromTreeAndListAndRefreshShowsWhatOthersAdded()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            ListView lv = Get<ListView>(f, "lvComponents");
            // Human Resources is kept before its only child, Staff policies (111), is deleted, so
            // its emptied Nodes can be checked.
            TreeNode hr = Path(tv, "Corporate", "Human Resources");
            tv.SelectedNode = Path(tv, "Corporate", "Human Resources", "Staff policies");
            using (Drive(Answer("Yes")))
                Call(f, "mnuDeleteTreeItem_Click");
            Assert.Empty(hr.Nodes);
            Assert.DoesNotContain(Store.Components, c => c.Id == 111);

            tv.SelectedNode = Path(tv, "Corporate", "Finance", "Budgets 2020");
            Select(lv, "Budget draft", "Budget final");
            // A single confirmation deletes both selected items; afterwards the list and Budgets
            // 2020's (102) children in the Store are empty.
            using (Drive(Answer("Yes")))
                Call(f, "mnuDeleteListItem_Click");
            Assert.Empty(lv.Items);
            Assert.Empty(Store.Children(1, 102));

            ClientSession other = s.Login();
            // Another session adds a component and a view after the window has loaded, so only a
            // refresh can show them.
            other.getFilePlanComponentController().addFilePlanComponent(2, "<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnCmpntNm\">Payroll</Field></Fields>", 110);
            other.getFilePlanDesignController().addFilePlanView("<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnViewNm\">Archive</Field></Fields>");
            tv.SelectedNode = hr;
            // Refreshing Human Resources brings in Payroll; refreshing the root appends Archive
            // after the two views already shown.
            Call(f, "mnuRefreshTreeItem_Click");
            Assert.Equal(new[] { "Payroll" }, Texts(hr.Nodes));
            tv.SelectedNode = tv.Nodes[0];
            Call(f, "mnuRefreshTreeItem_Click");
            Assert.Equal(new[] { "Corporate", "Legal", "Archive" }, Texts(tv.Nodes[0].Nodes));
        }

        [Fact]
        public void XmlMenusShowTheServersXml()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            tv.SelectedNode = Path(tv, "Corporate", "Finance");
            // Each XML menu returns with its display form still open, so no Drive step is needed;
            // the form is closed before its XML is checked.
            Func<string, string> shown = handler => { Call(f, handler); XMLDisplayForm x = Open<XMLDisplayForm>(); x.Close(); return x.XML; };
            Assert.Contains("FlPlnCmpntTtl=\"Finance series\"", shown("mnuMetadataTreeItem_Click"));
            Assert.Contains("FlPlnCmpntActnMsk=\"15\"", shown("mnuUserPermissionsTreeItem_Click"));
            Assert.Contains("UsrGrpNm=\"administrator\"", shown("mnuExtendedPermissionsTreeItem_Click"));
            Assert.Contains("<PickLists>", shown("mnuMetadaPlus_Click"));
            // Of the template menus, the plain one shows neither pick lists nor profiles, the last
            // shows both, and each of the other two leaves one of them out.
            string none = shown("mnuTemplNoneTreeItem_Click");
            Assert.DoesNotContain("<PickLists>", none);
            Assert.DoesNotContain("<Profiles>", none);
            Assert.DoesNotContain("<Profiles>", shown("mnuTemplExpandLstTreeItem_Click"));
            Assert.DoesNotContain("<PickLists>", shown("mnuTemplProfilesTreeItem_Click"));
            string both = shown("mnuTemplListsProfilesTreeItem_Click");
            Assert.Contains("<PickLists>", both);
            Assert.Contains("<Profiles>", both);
        }

        [Fact]
        public void SearchListsResultsAndFindsOneInTheTree()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            // Nodes[0].Nodes[0] is Corporate, the scope for the search.
            tv.SelectedNode = tv.Nodes[0].Nodes[0];
            using (Drive(On<SavedSearchesForm>(q => { Get<ListBox>(q, "lstQueries").SelectedItem = "Components by name"; Click(q, "btnOK"); }),
                         On<QueryForm>(q => { ((TextBox)Get<ArrayList>(q, "m_textBoxes")[0]).Text = "Budget"; Click(q, "btnOK"); })))
                Call(f, "mnuSearchTreeItem_Click");
            ResultListForm results = Open<ResultListForm>();
            ListView lv = Get<ListView>(results, "lvResults");
            Assert.Equal(new[] { "Budgets 2020", "Budget draft", "Budget final", "Budgets 2025" }, Names(lv));
            Select(lv, "Budget final");
            // Activating a result selects its node in the main tree, expanding down to it, so
            // Budget final is found under Budgets 2020.
            Call(results, "lvResults_ItemActivate");
            Assert.Equal("Budget final", tv.SelectedNode.Text);
            Assert.Equal("Budgets 2020", tv.SelectedNode.Parent.Text);
        }

        [Fact]
        public void LifeCycleQueryRunsATaskAndShowsItsResults()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            tv.SelectedNode = Path(tv, "Corporate", "Finance");
            using (Drive(On<SavedSearchesForm>(q => { Get<ListBox>(q, "lstQueries").SelectedItem = "Folders due"; Click(q, "btnOK"); }),
                         On<QueryForm>(q => Click(q, "btnOK"))))
                Call(f, "menuLifeCycleQuery_Click");
            Assert.Equal("Folders due", Store.Tasks.Single().Name);
            ListView lv = Get<ListView>(Open<LifeCycleResultListForm>(), "lvResults");
            // The life-cycle results list shows each row's full path in the first column.
            Assert.Equal(new[] { "\\\\Corporate\\Finance\\Budgets 2020" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void AutoGenFillsAContainerAndItemsArePutInAndRemovedFromContainers()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            ListView lv = Get<ListView>(f, "lvComponents");
            TreeNode budgets = Path(tv, "Corporate", "Finance", "Budgets 2025");
            tv.SelectedNode = budgets;
            // AutoGen adds Record1 to Record10 under the selected container (Budgets 2025, 105)
            // with no dialog, in the list and as tree nodes.
            Call(f, "mnuAutoGen_Click");
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "Record" + i), Names(lv));
            Assert.Equal(10, budgets.Nodes.Count);

            long record1 = Store.Components.Single(c => c.Name == "Record1").Id;
            Select(lv, "Record1");
            using (Drive(On<LookUpForm>(l => { TreeView look = Get<TreeView>(l, "tvLookUp"); look.SelectedNode = Path(look, "Corporate", "Finance", "Audit binder"); Click(l, "btnOK"); }),
                         Answer("Yes")))
                Call(f, "mnuMigrateListItems_Click");
            Assert.Equal(new long[] { 105, 106 }, Store.Links.Where(l => l.ChildId == record1).Select(l => l.ParentId).OrderBy(p => p));

            Select(lv, "Record1");
            using (Drive(Answer("Yes")))
                Call(f, "mnuUnMigrateListItems_Click");
            Assert.Equal(new long[] { 106 }, Store.Links.Where(l => l.ChildId == record1).Select(l => l.ParentId));
            Assert.DoesNotContain("Record1", Names(lv));
        }

        private string BeginLifeCycleTask(ClientSession session, long queryId)
        {
            IRMBatchQuery query = new IRMBatchQuery(session.getQueryController().getQueryById(queryId), session, "", true, OptionalFields.REFERENCE_DATE_TO);
            query.Initialize();
            // beginTask returns the task's id as a string, which the tests pass on as a
            // SourceTaskID; query 3 runs as Folders due and query 4 as Everything due.
            return query.beginTask();
        }

        private static ListView Reports(Form1 f)
        {
            // The reports tab page is selected before its list is read.
            Get<TabControl>(f, "tabControl2").SelectedTab = Get<TabPage>(f, "tabLifeCycleReports");
            return Get<ListView>(f, "lvLifeCycleReports");
        }

        [Fact]
        public void ReportsTabViewsTransitionsShowsAndDeletesTasks()
        {
            // The task is started before the window opens, so the reports tab must show it when
            // the window starts.
            BeginLifeCycleTask(s.Login(), 3);
            Form1 f = Start();
            ListView reports = Reports(f);
            Assert.Equal(new[] { "Folders due" }, reports.Items.Cast<ListViewItem>().Select(i => i.Text));
            reports.Items[0].Selected = true;
            Call(f, "mnuViewLifeCycleResults_Click");
            Assert.Single(Get<ListView>(Open<LifeCycleResultListForm>(), "lvResults").Items);

            using (Drive(Answer("Yes")))
                Call(f, "mnuTransitionLifeCycleResults_Click");
            // Confirming the transition leaves a record transfer task in the Store.
            Assert.Contains(Store.Tasks, t => t.Type == IRMQueryCriteria.RECORD_TRANSFER);
            Call(f, "menuViewTransitionResults_Click");
            TransitionResultsForm transition = Open<TransitionResultsForm>();
            // Selecting the first task in the transitions form fills its results list with the
            // three transferred names.
            Get<ListBox>(transition, "lstTasks").SelectedIndex = 0;
            Assert.Equal(new[] { "Budgets 2020", "Budget draft", "Budget final" }, Names(Get<ListView>(transition, "lvResults")));

            using (Drive(Answer("Yes")))
                Call(f, "mnuDeleteLifeCycleResults_Click");
            Assert.Empty(reports.Items);
            Assert.DoesNotContain(Store.Tasks, t => t.Type == IRMQueryCriteria.LIFECYCLE);
        }

        [Fact]
        public void ToolsUpdateTheAttributeTypeFileAndNameMaskFlags()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(System.IO.Path.Combine(dir, "Resources"));
            // Attribute A is given type 8 in the master description, and B is not listed there at
            // all.
            File.WriteAllText(System.IO.Path.Combine(dir, "Resources", "MasterDescriptionFile.xml"),
                "<M><Component><Attribute FlPlnCmpntAttrDefColNm=\"A\" FlPlnCmpntAttrDefDatTyp=\"8\"/></Component></M>");
            string types = System.IO.Path.Combine(dir, "Resources", "AttributeType.xml");
            File.WriteAllText(types, "<T><Item Name=\"A\"/><Item Name=\"B\"/></T>");
            Form1 f = Start();
            FolderBrowserDialog browser = Get<FolderBrowserDialog>(f, "folderBrowserDialog1");
            // The folder dialog is one of the toolkit's own forms, found by the type name
            // DialogForm; it is driven through the component's OK button after SelectedPath is
            // set.
            using (Drive(OnDialog("DialogForm", d => { browser.SelectedPath = dir; Click(browser, "okButton"); })))
                Call(f, "mnuJavadocsLocation_Click");
            Call(f, "mnuUpdateAttributeTypeFile_Click");
            // Update fills in type 8 for A from the master file and marks B, absent from it, as
            // UNKNOWN.
            Assert.Contains("<Item Name=\"A\" Type=\"8\" />", File.ReadAllText(types));
            Assert.Contains("<Item Name=\"B\" Type=\"UNKNOWN\" />", File.ReadAllText(types));
            Directory.Delete(dir, true);

            string constants = null;
            // The first input form takes the mask; a second one shows its flag names in TextBox2,
            // read inside the step.
            using (Drive(On<InputForm>(i => { i.TextBox1 = "11"; Click(i, "btnOK"); }),
                         On<InputForm>(i => { constants = i.TextBox2; Click(i, "btnOK"); })))
                Call(f, "mnuAttrCntrlMaskInterigator_Click");
            Assert.Equal("VISIBLE | ACTIVE | SECURITY", constants);
            // For the entry "0x7" only a message box follows and no second input form, so the
            // Driver's step list ends there.
            using (Drive(On<InputForm>(i => { i.TextBox1 = "0x7"; Click(i, "btnOK"); }), Answer("OK")))
                Call(f, "mnuAttrCntrlMaskInterigator_Click");
        }

        [Fact]
        public void LogTabShowsAFaultsMessage()
        {
            Form1 f = Start();
            TreeView tv = Get<TreeView>(f, "tvFilePlan");
            tv.SelectedNode = Path(tv, "Corporate", "Finance");
            // Finance still has children, so after the delete is confirmed, the server's fault
            // appears in a message box and its text goes to the log tab's box.
            using (Drive(Answer("Yes"), Answer("OK")))
                Call(f, "mnuDeleteTreeItem_Click");
            Assert.Contains("SoapException: Finance is not empty and cannot be deleted", Get<TextBox>(f, "textBox1").Text);
        }

        [Fact]
        public void AddTargetListAndRefreshKeepMarkersOnlyWhereTargetsAre()
        {
            ClientSession session = s.Login();
            TreeNode finance = new TreeNode("Finance");
            finance.Tag = new IRMComponent(101, "Finance", "", 1, "Series", 1);
            // The MARKER child stands for children not yet loaded; addTargetList replaces it with
            // Finance's real children.
            finance.Nodes.Add(new TreeNode("MARKER"));
            CommonTasks.addTargetList(session, finance, 1, 101, null);
            Assert.Equal(new[] { "Budgets 2020", "Budgets 2025", "Audit binder" }, Texts(finance.Nodes));
            // Only children whose targets are set (Budgets 2020 and Audit binder) get a child of
            // their own, an untagged marker.
            Assert.Equal(new[] { 1, 0, 1 }, finance.Nodes.Cast<TreeNode>().Select(n => n.Nodes.Count));
            Assert.Null(finance.Nodes[0].FirstNode.Tag);

            TreeNode budgets = finance.Nodes[0], audit = finance.Nodes[2];
            // Loading Audit binder's children replaces its marker, unlike Budgets 2020's; then the
            // server deletes both of Budgets 2020's children (103, 104) and Audit binder's only
            // child (107).
            CommonTasks.addTargetList(session, audit, 1, 106, null);
            session.getFilePlanComponentController().deleteFilePlanComponent(103, 1);
            session.getFilePlanComponentController().deleteFilePlanComponent(104, 1);
            session.getFilePlanComponentController().deleteFilePlanComponent(107, 1);
            // Refreshing with the last flag false leaves Budgets 2020's single marker; with it
            // true the marker goes, since 102 has no children left.
            CommonTasks.Refresh(session, budgets, 1, 102, false, false);
            Assert.Single(budgets.Nodes);
            CommonTasks.Refresh(session, budgets, 1, 102, false, true);
            Assert.Empty(budgets.Nodes);
            // Audit binder's loaded child disappears on refresh even with the flag false.
            CommonTasks.Refresh(session, audit, 1, 106, false, false);
            Assert.Empty(audit.Nodes);
        }

        [Fact]
        public void DeleteListItemsDeletesComponentsAndViewsAndOnlyListsTheRest()
        {
            ClientSession session = s.Login();
            long archive = session.getFilePlanDesignController().addFilePlanView("<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnViewNm\">Archive</Field></Fields>");
            // The list lives on a shown form so that the list and owner are real open controls
            // when the confirmation box comes up.
            Form owner = new Form();
            ListView lv = new ListView();
            owner.Controls.Add(lv);
            owner.Show();
            // The three items hold a component (111), a view made by the two-argument constructor,
            // and a default component.
            foreach (IRMComponent irm in new IRMComponent[] { new IRMComponent(111, "Staff policies", "", 2, "Folder", 1), new IRMComponent((int)archive, "Archive"), new IRMComponent() })
            {
                ListViewItem item = lv.Items.Add(irm.FlPlnCmpntNm);
                item.Tag = irm;
                item.Selected = true;
            }
            using (Drive(Answer("Yes")))
                CommonTasks.DeleteListItems(owner, session, null, lv);
            Assert.Empty(lv.Items);
            Assert.DoesNotContain(Store.Components, c => c.Id == 111);
            Assert.DoesNotContain(Store.Views, v => v.Id == archive);
        }

        [Fact]
        public void ReportsTabKeepsLifeCycleTasksAndTransitionsByName()
        {
            ClientSession session = s.Login();
            string folders = BeginLifeCycleTask(session, 3);
            BeginLifeCycleTask(session, 4);
            // The record transfer task takes Folders due's id as its SourceTaskID and is given the
            // same name.
            session.getBatchController().beginTask(IRMQueryControl.TASK_RECORDTRANSFER, "<Fields><Field FlPlnCmpntAttrDefColNm=\"SourceTaskID\">" + folders
                + "</Field><Field FlPlnCmpntAttrDefColNm=\"TransferContentDir\">c</Field><Field FlPlnCmpntAttrDefColNm=\"KeepDisposedMetaDataFlag\">1</Field>"
                + "<Field FlPlnCmpntAttrDefColNm=\"TransferMetaDataDir\">m</Field></Fields>", "Folders due", "");
            Form1 f = Start();
            ListView reports = Reports(f);
            // The reports tab lists the two life-cycle tasks in the order they began, and the
            // transfer task, despite its shared name, is not listed.
            Assert.Equal(new[] { "Folders due", "Everything due" }, reports.Items.Cast<ListViewItem>().Select(i => i.Text));

            reports.Items[1].Selected = true;
            // Everything due has no transfer, so only a message box appears and no transitions
            // form opens.
            using (Drive(Answer("OK")))
                Call(f, "menuViewTransitionResults_Click");
            Assert.Empty(Application.OpenForms.OfType<TransitionResultsForm>());
            reports.Items[1].Selected = false;
            reports.Items[0].Selected = true;
            Call(f, "menuViewTransitionResults_Click");
            // For Folders due, the form holds exactly one task, the transfer started above.
            Assert.Equal(1, Get<IRMList>(Open<TransitionResultsForm>(), "m_tasks").Count);

            using (Drive(Answer("Yes")))
                Call(f, "mnuDeleteLifeCycleResults_Click");
            Assert.Equal(new[] { "Everything due", "Folders due" }, Store.Tasks.Select(t => t.Name));
            Assert.Equal(IRMQueryCriteria.RECORD_TRANSFER, Store.Tasks[1].Type);
        }
    }
}

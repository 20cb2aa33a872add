/*
 * Static helpers that fill Windows Forms ListViews and TreeViews from XML returned by the
 * ClientSession controllers, and that delete, view or read settings for the components shown.
 * Listing results are parsed into IRMResultList or IRMLifeCycleResultList and rendered with
 * columns sized by percentage. Tree building is lazy: DrawFilePlan adds one node per view, and
 * addMarker gives a node a "MARKER" child with a null Tag when the server reports targets under
 * it. addTargetList replaces that placeholder with real children. RefreshViews and Refresh
 * reconcile existing nodes against fresh server lists. List rows and real tree nodes carry an
 * IRMComponent in Tag, which DeleteListItems and the refresh code read back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net;
using com.ibm.gre;

namespace SampleApp
{
    /// <summary>
    /// Holds only static helpers; the empty constructor means an instance carries no state.
    /// </summary>
    public class CommonTasks
    {
        public CommonTasks()
        {
        }
        /// <summary>
        /// Show opens the form modelessly, so the caller continues at once and the form stays open
        /// independently.
        /// </summary>
        public static void DisplayXML(string xml)
        {
            XMLDisplayForm xd = new XMLDisplayForm();
            xd.XML = xml;
            xd.Show();
        }
        /// <summary>
        /// Resolves the component's full path in the view, runs a listing scoped to that path and
        /// renders the parsed result through DisplayResultList.
        /// </summary>
        public static void DisplayRunListing(ClientSession session, ListView lv, int nFlPlnViewID,long nFlPlnCmpntID)
        {
            long uID = 0;
            string fullPath = session.getNavigationController().getFullPathById(nFlPlnCmpntID,nFlPlnViewID,1);
            // BlockSize 0 with IncludeCount 1 is sent as is to the query controller; the scope is
            // the component's full path in view nFlPlnViewID, escaped as XML text.
            string query = "<ListingQuery><Scope>"+ System.Security.SecurityElement.Escape(fullPath) +"</Scope><RetrievePartitions>0</RetrievePartitions><SortFields /><BlockStart>0</BlockStart><BlockSize>0</BlockSize><IncludeCount>1</IncludeCount></ListingQuery>";  
            // The user id passed to runListing is always 0 here.
            String result = session.getQueryController().runListing(uID, query);
            IRMResultList rl = new IRMResultList(result);
            DisplayResultList(lv, rl, nFlPlnViewID);
        }
        /// <summary>
        /// Rebuilds lv with five fixed columns and one row per Item of the component's target list.
        /// It makes one extra permissions call per target, so a list of N targets costs N+1 server
        /// round trips.
        /// </summary>
        public static void DisplayTargetList(ClientSession session, ListView lv, int nFlPlnViewID, long nFlPlnCmpntID)
        {
            string targetList = session.getNavigationController().getTargetList(nFlPlnViewID, nFlPlnCmpntID, 0, "", 0, 0);
            XmlDocument xmlTL = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // returned XML.
            xmlTL.XmlResolver = null;
            xmlTL.LoadXml(targetList);
            XmlNodeList nodes = xmlTL.GetElementsByTagName("Item");
            // Both rows and columns are cleared, so any earlier layout (for example from
            // DisplayResultList) is fully replaced.
            lv.Items.Clear();
            lv.Columns.Clear();
            lv.Columns.Add(new System.Windows.Forms.ColumnHeader());
            lv.Columns[0].Text = "Component";
            lv.Columns[0].Width = 100;
            lv.Columns.Add(new System.Windows.Forms.ColumnHeader());
            lv.Columns[1].Text = "Name";
            lv.Columns[1].Width = 200;
            lv.Columns.Add(new System.Windows.Forms.ColumnHeader());
            lv.Columns[2].Text = "ID";
            lv.Columns[2].Width = 80;
            lv.Columns.Add(new System.Windows.Forms.ColumnHeader());
            lv.Columns[3].Text = "Access";
            lv.Columns[3].Width = 80;
            lv.Columns.Add(new System.Windows.Forms.ColumnHeader());
            lv.Columns[4].Text = "Title";
            lv.Columns[4].Width = 500;
            
            for (int i = 0; i < nodes.Count; i++)
            {
                IRMComponent irm = new IRMComponent(nodes[i]);
                string effectivePermissions = "";
                // The targetList string is reused for the permissions XML; this is harmless
                // because the target Items were already extracted into nodes from xmlTL.
                targetList = session.getFilePlanComponentController().getEffectiveUserPermissionsList(irm.FlPlnCmpntID);
                // The list is keyed by FlPlnCmpntDefID with FlPlnCmpntActnMsk as caption. The loop
                // keeps the first entry whose key equals this target's definition id. If none
                // matches, the Access column stays empty.
                IRMList il = new IRMList(targetList,"FlPlnCmpntDefID","FlPlnCmpntActnMsk");
                for (int j = 0; j < il.Count; j++)
                {
                   // The key is parsed as a 32-bit int before being widened to long, so a key
                   // outside int range throws OverflowException.
                   long FlPlnCmpntDefIDObject = Convert.ToInt32(il.PrimaryKey(j));
                   if (FlPlnCmpntDefIDObject == irm.FlPlnCmpntDefID)
                   { 
                    effectivePermissions = il.Caption(j);
                    break;
                   }
                }
                
                // Subitem order matches the five headers above; image index 3 is the same icon the
                // result-list rows use. The Tag keeps the IRMComponent for later handlers.
                ListViewItem item = lv.Items.Add(new ListViewItem(new string[] { irm.FlPlnCmpntDefNm, irm.FlPlnCmpntNm, Convert.ToString(irm.FlPlnCmpntID), effectivePermissions, irm.FlPlnCmpntTtl }, 3));
                item.Tag = irm;
            }
        }

        /// <summary>
        /// Fetches the component's fields, hides and disables the security fields, then opens
        /// ComponentForm in VIEW mode. ShowDialog blocks until the form closes.
        /// </summary>
        public static void viewSeletedItem(Control parent, ClientSession session, IRMComponent irm)
        {
            string fields = session.getTemplateController().getFilePlanComponent(irm.FlPlnCmpntID, 0, 3);
            IRMFields irmFields = new IRMFields(fields);
            irmFields.hideSecurityFields();
            irmFields.inactivateSecurityFields();
            ComponentForm cf = new ComponentForm(session, irm, parent, irmFields, ComponentForm.VIEW);
            cf.ShowDialog(parent);

        }
        /// <summary>
        /// Renders any IRMResultList: one column per result column, one row per item. Column 0
        /// becomes the row text and the rest become subitems. The row Tag is an IRMComponent built
        /// from the id, type and name columns.
        /// </summary>
        public static void DisplayResultList(ListView lv, IRMResultList rl, int nFlPlnViewID)
        {
            lv.Items.Clear();
            lv.Columns.Clear();
            int cc = rl.ColumnCount;
            float cvw = lv.Width;
            for (int i = 0; i < cc; i++)
            {
                float pc = rl.getPercentageColumnWidth(i);
                // Widths are a share of the current ListView width, truncated. For example, a
                // 400-pixel list and 25 percent give 400 * 0.25 = 100 pixels; 33.3 percent of 400
                // gives 133.2, stored as 133.
                int colw = (int)(cvw * (pc / 100));
                lv.Columns.Add(rl.getFlPlnCmpntAttrDefCapt(i), colw, HorizontalAlignment.Left);
            }

            int rc = rl.ItemCount;
            for (int i = 0; i < rc; i++)
            {
                long FlPlnCmpntID = 0;
                string FlPlnCmpntNm = "";
                string FlPlnCmpntTtl = "";
                int FlPlnCmpntDefID = 0;
                string FlPlnCmpntDefNm = "";
                ListViewItem item = null;
                for (int j = 0; j < cc; j++)
                {
                    string colname = rl.getFlPlnCmpntAttrDefColNm(j);
                    string value = rl.getItemByRowColumnIndex(i, j);
                    if (j == 0)
                    {
                        int imageIndex = 3;
                        item = new ListViewItem(value, imageIndex);
                    }
                    else
                    {
                        if (item != null)
                            item.SubItems.Add(value);
                    }
                    // Names are picked up by their qualified column names. If the listing lacks
                    // those columns, the component is built with empty name strings.
                    if (colname == "TS_FlPlnCmpntDef.FlPlnCmpntDefNm")
                        FlPlnCmpntDefNm = value;
                    if (colname == "TS_FlPlnCmpnt.FlPlnCmpntNm")
                        FlPlnCmpntNm = value;

                }
                lv.Items.Add(item);
                // The definition id is read from "ObjectType" first and falls back to the
                // qualified FlPlnCmpntDefID column when that is empty. If both are empty,
                // Convert.ToInt32("") throws FormatException.
                string FlPlnCmpntDefIDObject = rl.getItemByFlPlnCmpntAttrDefColNm(i, "ObjectType");
                if (FlPlnCmpntDefIDObject.Equals(""))
                    FlPlnCmpntDefIDObject = rl.getItemByFlPlnCmpntAttrDefColNm(i, "TS_FlPlnCmpntDef.FlPlnCmpntDefID");
                FlPlnCmpntDefID = Convert.ToInt32(FlPlnCmpntDefIDObject);

                // Same fallback for the primary key, parsed as a 64-bit id.
                string FlPlnCmpntIDObject = rl.getItemByFlPlnCmpntAttrDefColNm(i, "PrimaryKey");
                if (FlPlnCmpntIDObject.Equals(""))
                   FlPlnCmpntIDObject = rl.getItemByFlPlnCmpntAttrDefColNm(i, "TS_FlPlnCmpnt.FlPlnCmpntID");
                FlPlnCmpntID = Convert.ToInt64(FlPlnCmpntIDObject);

                // The view id comes from the caller, not from the row, so every row in one call
                // shares nFlPlnViewID.
                IRMComponent irm = new IRMComponent(FlPlnCmpntID, FlPlnCmpntNm, FlPlnCmpntTtl, FlPlnCmpntDefID, FlPlnCmpntDefNm, nFlPlnViewID);
                item.Tag = irm;
            }
        }

        /// <summary>
        /// Maps a numeric conflict code string to a name; any other number yields an empty string.
        /// A non-numeric value throws FormatException, while null converts to 0 and so yields "".
        /// </summary>
        public static string makeConflictName(string val)
        {
            int ival = Convert.ToInt32(val);
            switch (ival)
            {
                case 1:
                    return "ACTION_CONFLICT";
                case 2:
                    return "ELIGIBLE_DATE_CONFLICT";
                case 3:
                    return "MORE_THEN_ONE_CONFLICT";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Works like DisplayResultList, with four differences. It can keep only root rows, it
        /// translates the Conflict column, it flags conflicting rows with icon 0, and it reads
        /// cells by column name rather than by index.
        /// </summary>
        public static void DisplayLifeCycleResultList(ListView lv, IRMLifeCycleResultList rl, int nFlPlnViewID, bool rootsOnly)
        {
            lv.Items.Clear();
            lv.Columns.Clear();
            int cc = rl.ColumnCount;
            float cvw = lv.Width;
            for (int i = 0; i < cc; i++)
            {
                float pc = rl.getPercentageColumnWidth(i);
                int colw = (int)(cvw * (pc / 100));
                lv.Columns.Add(rl.getFlPlnCmpntAttrDefCapt(i), colw, HorizontalAlignment.Left);
            }

            int rc = rl.ItemCount;
            for (int i = 0; i < rc; i++)
            {
                bool add = true;
                // With rootsOnly set, non-root rows are skipped entirely. The row index i still
                // addresses rl, so indexes in the ListView and in rl no longer line up.
                if (rootsOnly)
                    add = rl.isRoot(i);
                if (add)
                {
                    long FlPlnCmpntID = 0;
                    string FlPlnCmpntNm = "";
                    string FlPlnCmpntTtl = "";
                    int FlPlnCmpntDefID = 0;
                    string FlPlnCmpntDefNm = "";
                    
                    ListViewItem item = null;
                    for (int j = 0; j < cc; j++)
                    {
                        string colname = rl.getFlPlnCmpntAttrDefColNm(j);
                        string value = rl.getItemByFlPlnCmpntAttrDefColNm(i, colname);
                        // The raw code is replaced before display, e.g. "2" is shown as
                        // "ELIGIBLE_DATE_CONFLICT".
                        if (colname == "Conflict")
                            value = makeConflictName(value);

                        if (j == 0)
                        {
                            int imageIndex = 3;
                            // The icon reflects rl.hasConflict for the whole row, independent of
                            // whether a Conflict column is displayed.
                            if (rl.hasConflict(i))
                               imageIndex = 0;
                            item = new ListViewItem(value, imageIndex);
                        }
                        else
                        {
                            if (item != null)
                                item.SubItems.Add(value);
                        }

                        if (colname == "TS_FlPlnCmpntDef.FlPlnCmpntDefNm")
                            FlPlnCmpntDefNm = value;
                        if (colname == "TS_FlPlnCmpnt.FlPlnCmpntNm")
                            FlPlnCmpntNm = value;                        
                    }
                    lv.Items.Add(item);
                    // Unlike DisplayResultList there is no fallback column here, so an empty
                    // ObjectType or PrimaryKey value throws FormatException.
                    FlPlnCmpntDefID = Convert.ToInt32(rl.getItemByFlPlnCmpntAttrDefColNm(i, "ObjectType"));
                    FlPlnCmpntID = Convert.ToInt64(rl.getItemByFlPlnCmpntAttrDefColNm(i, "PrimaryKey"));
                    IRMComponent irm = new IRMComponent(FlPlnCmpntID, FlPlnCmpntNm, FlPlnCmpntTtl, FlPlnCmpntDefID, FlPlnCmpntDefNm, nFlPlnViewID);
                    item.Tag = irm;
                }
            }
        }
        /// <summary>
        /// Deletes the selected rows on the server, then from the list. Several selected rows get
        /// one confirmation up front; a single row gets a message naming the component or view.
        /// Processing stops at the first failure, so later selections stay both on the server and
        /// in the list.
        /// </summary>
        public static void DeleteListItems(Control parent, ClientSession session, Util util, ListView lv)
        {
            int numberSelected = lv.SelectedItems.Count;
            if (numberSelected > 0)
            {
                string mssg = "Remove Selected Items";
                IEnumerator en = lv.SelectedItems.GetEnumerator();
                if (numberSelected > 1)
                {
                    DialogResult dr = MessageBox.Show(parent, "Delete Selected Components?", "Component Operations", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.No)
                        return;
                }
                while (en.MoveNext())
                {
                    ListViewItem lvi = (ListViewItem)en.Current;
                    IRMComponent irm;
                    irm = (IRMComponent)lvi.Tag;
                    if (numberSelected == 1)
                    {
                        // The message is the generic text unless the definition id is positive
                        // (component name) or equals IRMComponent.VIEW (view name); when both
                        // conditions hold, the later one wins.
                        if (irm.FlPlnCmpntDefID > 0)
                            mssg = "Delete File Plan Component: " + irm.FlPlnCmpntNm;
                        if (irm.FlPlnCmpntDefID == IRMComponent.VIEW)
                            mssg = "Delete File Plan View: " + irm.FlPlnViewNm;
                        DialogResult dr = MessageBox.Show(parent, mssg, "Component Operations", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.No)
                        {
                            // Answering No for a single item leaves the loop before any server
                            // call.
                            break;
                        }
                    }
                    try
                    {
                        // The definition id selects the delete call: a positive id deletes a file
                        // plan component, and IRMComponent.VIEW deletes the view. A row matching
                        // neither makes no server call but is still removed from the list below.
                        if (irm.FlPlnCmpntDefID > 0)
                            session.getFilePlanComponentController().deleteFilePlanComponent(irm.FlPlnCmpntID, 1);
                        if (irm.FlPlnCmpntDefID == IRMComponent.VIEW)
                            session.getFilePlanDesignController().deleteFilePlanView(irm.FlPlnViewID);
                    }
                    catch (WebException we)
                    {
                        // A transport error is only logged, and break leaves this row and any
                        // remaining rows in place.
                        util.logWebException(we);
                        break;
                    }
                    catch (SoapException se)
                    {
                        // A SOAP fault is handled and shown to the user before stopping.
                        // Exceptions of other types are not caught and propagate to the caller.
                        util.handleSoapException(se, false);
                        util.showSoapException(se);
                        break;
                    }
                    // The row is removed only after the server call returned without one of the
                    // caught exceptions.
                    lvi.Remove();
                }
            }
        }

        /// <summary>
        /// Reads one engine configuration value. On a WebException or SoapException it returns the
        /// empty string, so callers cannot tell a failed call from an empty setting.
        /// </summary>
        public static string getEngineConfigValue(ClientSession session, Util util, string key) 
        {
            string val = "";
            try
            {
                val = session.getConfigurationController().getEngineConfigValue(key, 0);
            }
            catch (WebException we)
            {
                util.logWebException(we);
            }
            catch (SoapException se)
            {
                util.handleSoapException(se, false);
            }
            return val;
        }
        /// <summary>
        /// Appends a "Views" root to tv without clearing existing nodes. The root's IRMComponent is
        /// marked HasTgt when any view exists. One child per view is added, and each child gets a
        /// placeholder only if that view has top-level targets, which costs one target-list call
        /// per view.
        /// </summary>
        public static void DrawFilePlan(ClientSession session, TreeView tv)
       {
            TreeNode tnPlan = null;
            TreeNode tnView = new TreeNode("Views");
            tnView.ImageIndex = 1;
            tnView.SelectedImageIndex = 2;
            IRMComponent irmView = new IRMComponent();
            tv.Nodes.Add(tnView);
            tnView.Tag = irmView;
            string planViews = session.getFilePlanDesignController().getFilePlanViewList(true);
            XmlDocument xmlViews = new XmlDocument();
            xmlViews.XmlResolver = null;
            xmlViews.LoadXml(planViews);
            XmlNodeList nl = xmlViews.GetElementsByTagName("Item");
            int vCount = nl.Count;
            if (vCount > 0)
                irmView.HasTgt = true;
            for (int i = 0; i < vCount; i++)
            {
                // A missing FlPlnViewID or FlPlnViewNm attribute makes GetNamedItem return null
                // and this line throw NullReferenceException.
                int pvid = Convert.ToInt32(nl.Item(i).Attributes.GetNamedItem("FlPlnViewID").Value);
                string pn = nl.Item(i).Attributes.GetNamedItem("FlPlnViewNm").Value;
                IRMComponent irmPlan = new IRMComponent(pvid, pn);
                tnPlan = new TreeNode(pn);
                tnPlan.ImageIndex = 1;
                tnPlan.SelectedImageIndex = 2;
                tnPlan.Tag = irmPlan;
                tnView.Nodes.Add(tnPlan);
                // Component id 0 asks for the view's top-level targets.
                addMarker(session, tnPlan, pvid, 0);
            }
        }

        /// <summary>
        /// Adds a single "MARKER" child with a null Tag when the target list has any Item.
        /// addTargetList and Refresh recognise it as the only child with a null Tag. An empty list
        /// leaves the node without children, so it shows no expand box.
        /// </summary>
        private static void addMarker(ClientSession session, TreeNode parent, int nFlPlnViewID, long nFlPlnCmpntID)
        {
            string targetList = session.getNavigationController().getTargetList(nFlPlnViewID, nFlPlnCmpntID, 0, "", 0, 0);
            XmlDocument xmlTL = new XmlDocument();
            xmlTL.XmlResolver = null;
            xmlTL.LoadXml(targetList);
            XmlNodeList nl = xmlTL.GetElementsByTagName("Item");
            int len = nl.Count;
            if (len > 0)
                parent.Nodes.Add(new TreeNode("MARKER"));
        }
        /// <summary>
        /// Loads the targets under a component and adds one node per target. A target marked HasTgt
        /// gets its own placeholder, so deeper levels load only when reached. Real children already
        /// present are kept and the new nodes are appended after them.
        /// </summary>
        public static void addTargetList(ClientSession session, TreeNode parent, int nFlPlnViewID,long nFlPlnCmpntID, Util util)
        {
            string targetList = session.getNavigationController().getTargetList(nFlPlnViewID, nFlPlnCmpntID, 0, "", 0, 0);
            XmlDocument xmlTL = new XmlDocument();
            xmlTL.XmlResolver = null;
            xmlTL.LoadXml(targetList);
            XmlNodeList nl = xmlTL.GetElementsByTagName("Item");
            int targetCount = nl.Count;
            // The placeholder is removed only when it is the sole child and untagged, which
            // distinguishes it from a real target node.
            if (parent.Nodes.Count == 1 && parent.FirstNode.Tag == null)
                parent.FirstNode.Remove();
            if (targetCount > 0)
            {
                for (int i = 0; i < targetCount; i++)
                {
                    IRMComponent irmTarget = new IRMComponent(nl.Item(i));
                    TreeNode tnTarget = new TreeNode(irmTarget.FlPlnCmpntNm);
                    tnTarget.Tag = irmTarget;
                    tnTarget.ImageIndex = 3;
                    tnTarget.SelectedImageIndex = 4;
                    parent.Nodes.Add(tnTarget);
                    if (irmTarget.HasTgt)
                        tnTarget.Nodes.Add(new TreeNode("MARKER"));
                }
            }
        }

        /// <summary>
        /// Reconciles the view nodes under parent with the server's view list. Nodes whose view id
        /// is no longer listed are removed. The list is then walked by position: past the end a
        /// node is appended, an equal id is updated in place, and a different id gets a new node
        /// inserted at that position. For example, nodes [A,C] with list [A,B,C] keep A, insert B
        /// at 1, then match C.
        /// </summary>
        public static void RefreshViews(ClientSession session, TreeNode parent, bool  deep)
        {
            TreeNodeCollection nodes = parent.Nodes;
            string planViews = session.getFilePlanDesignController().getFilePlanViewList(true);
            XmlDocument xmlViews = new XmlDocument();
            xmlViews.XmlResolver = null;
            xmlViews.LoadXml(planViews);
            XmlNodeList nl = xmlViews.GetElementsByTagName("Item");
            int vCount = nl.Count;
            // NodeHelper indexes the returned Items by their FlPlnViewID attribute so each
            // existing node can be tested against the list.
            NodeHelper vl = new NodeHelper(nl, "FlPlnViewID");
            // The loop walks backwards so removing nodes[i] does not shift the indexes still to be
            // visited.
            for (int i = nodes.Count - 1; i != -1; i--)
            {
                IRMComponent irmView = (IRMComponent)nodes[i].Tag;
                if (vl.findId(irmView.FlPlnViewID) == false)
                    nodes[i].Remove();
            }
            if (vCount > 0)
            {
                for (int i = 0; i < vCount; i++)
                {
                    int pvid = Convert.ToInt32(nl.Item(i).Attributes.GetNamedItem("FlPlnViewID").Value);
                    string pn = nl.Item(i).Attributes.GetNamedItem("FlPlnViewNm").Value;
                    IRMComponent irmPlan = new IRMComponent(pvid, pn);
                    if ((nodes.Count - 1) < i)
                    {
                        TreeNode tnPlan = new TreeNode(pn);
                        tnPlan.ImageIndex = 1;
                        tnPlan.SelectedImageIndex = 2;
                        tnPlan.Tag = irmPlan;
                        // Here i equals nodes.Count, so the insert appends at the end.
                        nodes.Insert(i, tnPlan);
                        addMarker(session, tnPlan, pvid, 0);
                    }
                    else
                    {
                        IRMComponent irmViewNode = (IRMComponent)nodes[i].Tag;
                        if (irmPlan.FlPlnViewID == irmViewNode.FlPlnViewID)
                        {
                            // An updated node keeps its children; only its caption and a freshly
                            // built IRMComponent are replaced.
                            nodes[i].Text = irmPlan.FlPlnViewNm;
                            nodes[i].Tag = irmPlan;
                            // A deep refresh descends into the view's top-level targets with
                            // checkTag false, so unexpanded branches below are not queried.
                            if (deep)
                                Refresh(session, nodes[i], pvid, 0, deep, false);
                        }
                        else
                        {
                            TreeNode tnPlan = new TreeNode(pn);
                            tnPlan.ImageIndex = 1;
                            tnPlan.SelectedImageIndex = 2;
                            tnPlan.Tag = irmPlan;
                            nodes.Insert(i, tnPlan);
                            addMarker(session, tnPlan, pvid, 0);
                        }
                    }
                }
            }
            else
            {
                // An empty view list clears every child, including any placeholder.
                parent.Nodes.Clear();
            }
        }

        /// <summary>
        /// Reconciles the children of a component node against its current target list, keyed by
        /// FlPlnCmpntID, using the same remove, append, update and insert steps as RefreshViews. A
        /// node holding only the placeholder has never been expanded. Without checkTag it is left
        /// untouched and no call is made; with checkTag the placeholder is dropped if the component
        /// now has no targets.
        /// </summary>
        public static void Refresh(ClientSession session, TreeNode parent, int nFlPlnViewID,long nFlPlnCmpntID, bool deep, bool checkTag)
        {
            TreeNodeCollection nodes = parent.Nodes;
            if (nodes.Count == 1 && parent.FirstNode.Tag == null)
            {
               if (checkTag)
               {
                    string targetList = session.getNavigationController().getTargetList(nFlPlnViewID, nFlPlnCmpntID, 0, "", 0, 0);
                    XmlDocument xmlTL = new XmlDocument();
                    xmlTL.XmlResolver = null;
                    xmlTL.LoadXml(targetList);
                    XmlNodeList ln = xmlTL.GetElementsByTagName("Item");
                    if (ln.Count == 0)
                        parent.FirstNode.Remove();
                }
            }
            else
            {
                // This branch covers nodes that already have real children, or no children at all.
                string targetList = session.getNavigationController().getTargetList(nFlPlnViewID, nFlPlnCmpntID, 0, "", 0, 0);
                XmlDocument xmlTL = new XmlDocument();
                xmlTL.XmlResolver = null;
                xmlTL.LoadXml(targetList);
                XmlNodeList nl = xmlTL.GetElementsByTagName("Item");
                int targetCount = nl.Count;
                NodeHelper nlx = new NodeHelper(nl, "FlPlnCmpntID");
                // Backwards removal keeps the remaining indexes valid while stale targets are
                // deleted.
                for (int i = nodes.Count - 1; i != -1; i--)
                {
                    IRMComponent irmNode = (IRMComponent)nodes[i].Tag;
                    if (nlx.findId(irmNode.FlPlnCmpntID) == false)
                        nodes[i].Remove();
                }
                if (targetCount > 0)
                {
                    for (int i = 0; i < targetCount; i++)
                    {
                        IRMComponent irmTarget = new IRMComponent(nl.Item(i));
                        if ((nodes.Count - 1) < i)
                        {
                            TreeNode tnTarget = new TreeNode(irmTarget.FlPlnCmpntNm);
                            tnTarget.Tag = irmTarget;
                            tnTarget.ImageIndex = 3;
                            tnTarget.SelectedImageIndex = 4;
                            nodes.Insert(i, tnTarget);
                            // A new target node gets a placeholder only when the server reports
                            // targets beneath it.
                            if (irmTarget.HasTgt)
                                tnTarget.Nodes.Add(new TreeNode("MARKER"));
                        }
                        else
                        {
                            IRMComponent irmNode = (IRMComponent)nodes[i].Tag;
                            if (irmTarget.FlPlnCmpntID == irmNode.FlPlnCmpntID)
                            {

                                nodes[i].Text = irmTarget.FlPlnCmpntNm;
                                nodes[i].Tag = irmTarget;
                                // The recursion passes the same view id and checkTag down, using
                                // this target as the new parent component.
                                if (deep)
                                    Refresh(session, nodes[i], nFlPlnViewID, irmTarget.FlPlnCmpntID, deep, checkTag);
                            }
                            else
                            {
                                TreeNode tnTarget = new TreeNode(irmTarget.FlPlnCmpntNm);
                                tnTarget.Tag = irmTarget;
                                tnTarget.ImageIndex = 3;
                                tnTarget.SelectedImageIndex = 4;
                                nodes.Insert(i, tnTarget);
                                // An inserted node is new to the tree and starts collapsed with
                                // just its placeholder, if any.
                                if (irmTarget.HasTgt)
                                    tnTarget.Nodes.Add(new TreeNode("MARKER"));
                            }
                        }
                    }
                }
                else
                {
                    // No targets left means the node loses every child, real or placeholder.
                    parent.Nodes.Clear();
                }
            }
        }
    }
}

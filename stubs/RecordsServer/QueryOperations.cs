// A plain stand-in for the records server, not the product: listings, searches, saved searches
// and the batch tasks (life cycle queries and record transfers) with their results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RecordsServer
{
    public partial class Operations
    {
        private const int LifeCycleTask = 1, RecordTransferTask = 2;
        private const int IntegerType = 7;
        private const string ReferenceDateTo = "ReferenceDateTo";

        private void AddQueryOperations()
        {
            Add("QueryControllerEJB", "runListing", RunListing);
            Add("QueryControllerEJB", "runQuery", r => RunQuery(XElement.Parse(r.Text("strFieldsXML"))));
            Add("QueryControllerEJB", "getQueryList", GetQueryList);
            Add("QueryControllerEJB", "getQueryById", r => FindQuery(r.Long("lQueryID")).ToString(SaveOptions.DisableFormatting));
            Add("BatchControllerEJB", "beginTask", BeginTask);
            Add("BatchControllerEJB", "getTaskStatus", r => FindTask(r.Text("taskId")).Status);
            Add("BatchControllerEJB", "getTaskList", r => List(m_store.Tasks.Where(t => t.UserId == r.Long("userId")).Select(t =>
                Item("TaskID", t.Id, "TaskName", t.Name, "Type", t.Type, "Status", t.Status, "StartTime", t.StartTime, "StatusTime", t.StatusTime))));
            Add("BatchControllerEJB", "getTaskResultsByID", GetTaskResultsByID);
            Add("BatchControllerEJB", "deleteFinishedTask", DeleteFinishedTask);
        }

        private static XElement Column(string colNm, string capt, int datTyp, bool visible)
        {
            return Item("FlPlnCmpntAttrDefCapt", capt, "FlPlnCmpntAttrDefColNm", colNm, "FlPlnCmpntAttrDefDatTyp", datTyp, "FlPlnCmpntDefID", 0, "Visible", visible ? 1 : 0);
        }

        private static List<XElement> ComponentColumns()
        {
            return new List<XElement> {
                Column("TS_FlPlnCmpntDef.FlPlnCmpntDefNm", "Component", StringType, true),
                Column("TS_FlPlnCmpnt.FlPlnCmpntNm", "Name", StringType, true),
                Column("TS_FlPlnCmpnt.FlPlnCmpntTtl", "Title", StringType, true),
                Column("TS_FlPlnCmpnt.FlPlnCmpntID", "ID", IntegerType, false) };
        }

        private static XElement Row(long definitionId, string definitionName, long id, string name, string title)
        {
            return Item("ObjectType", definitionId, "PrimaryKey", id, "TS_FlPlnCmpntDef.FlPlnCmpntDefNm", definitionName,
                "TS_FlPlnCmpnt.FlPlnCmpntNm", name, "TS_FlPlnCmpnt.FlPlnCmpntTtl", title, "TS_FlPlnCmpnt.FlPlnCmpntID", id);
        }

        private static XElement Row(Component c)
        {
            return Row(c.Definition.Id, c.Definition.Name, c.Id, c.Name, c.Field("FlPlnCmpntTtl"));
        }

        private static string ResultList(IEnumerable<XElement> columns, IEnumerable<XElement> rows)
        {
            return new XElement("ResultList", new XElement("MetaData", new XElement("List", columns)), new XElement("Data", new XElement("List", rows))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// What is filed at the Scope path: the views for a bare prefix, else the children of the
        /// component (or view) the path names; a definition id other than 0 keeps only its own.
        /// </summary>
        private object RunListing(Request r)
        {
            XElement query = XElement.Parse(r.Text("listingQuery"));
            long definitionId = r.Long("definitionId");
            long viewId, componentId;
            m_store.ResolvePath((string)query.Element("Scope") ?? "", out viewId, out componentId);
            IEnumerable<XElement> rows = viewId == 0
                ? m_store.Views.Where(v => v.RootNavigation).Select(v => Row(Store.ViewDefinitionId, "View", 0, v.Name, v.Desc))
                : m_store.Children(viewId, componentId).Where(c => definitionId == 0 || c.Definition.Id == definitionId).Select(Row);
            rows = rows.Skip((int?)query.Element("BlockStart") ?? 0);
            int size = (int?)query.Element("BlockSize") ?? 0;
            return ResultList(ComponentColumns(), size > 0 ? rows.Take(size) : rows);
        }

        /// <summary>
        /// The view a component's path is read in: its definition's primary view where it is
        /// filed there, else the first view it is filed in.
        /// </summary>
        private long HomeView(Component c)
        {
            if (m_store.ParentOf(c.Definition.PrmViewId, c.Id) != -1)
                return c.Definition.PrmViewId;
            return m_store.Links.First(l => l.ChildId == c.Id).ViewId;
        }

        /// <summary>
        /// The components a search finds: those below its Scope (all levels when Deep is 1, else
        /// the children) or, with no scope, all, that meet every criterion with a value.
        /// </summary>
        private List<Component> Find(XElement query)
        {
            XElement scope = query.Element("Scope");
            List<Component> found;
            if (scope == null || scope.Value == "")
                found = m_store.Components.Where(c => m_store.Links.Any(l => l.ChildId == c.Id)).ToList();
            else
            {
                long viewId, componentId;
                m_store.ResolvePath(scope.Value, out viewId, out componentId);
                found = (string)scope.Attribute("Deep") == "1" ? m_store.Descendants(viewId, componentId) : m_store.Children(viewId, componentId);
            }
            foreach (XElement criterion in query.Elements("Criterion"))
            {
                string colNm = (string)criterion.Attribute("FlPlnCmpntAttrDefColNm");
                string op = (string)criterion.Attribute("Operator") ?? "EQ";
                string value = criterion.Value;
                if (value == "" || colNm == ReferenceDateTo)
                    continue;
                found = found.Where(c => Matches(colNm == "FlPlnCmpntDefNm" ? c.Definition.Name : c.Field(colNm), op, value)).ToList();
            }
            return found;
        }

        private static bool Matches(string field, string op, string value)
        {
            switch (op)
            {
                case "LIKE":
                    return field.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
                case "LE":
                    return field != "" && string.CompareOrdinal(field, value) <= 0;
                case "GE":
                    return field != "" && string.CompareOrdinal(field, value) >= 0;
                case "EQ":
                    return string.Equals(field, value, StringComparison.OrdinalIgnoreCase);
                default:
                    throw new FaultException("Unknown operator " + op);
            }
        }

        private object RunQuery(XElement query)
        {
            List<XElement> columns = ComponentColumns();
            columns.Add(Column("NameFullPath", "Full Path", StringType, true));
            return ResultList(columns, Find(query).Select(c => { XElement row = Row(c); row.SetAttributeValue("NameFullPath", m_store.FullPath(c.Id, HomeView(c))); return row; }));
        }

        /// <summary>
        /// The saved searches, or those of the Type a &lt;Filter Type=".."/&gt; names.
        /// </summary>
        private object GetQueryList(Request r)
        {
            string filter = r.Text("strFiltersXML");
            string type = filter == "" ? null : (string)XElement.Parse(filter).Attribute("Type");
            return List(m_store.Queries.Where(q => type == null || (string)q.Attribute("Type") == type).Select(q =>
                Item("QueryID", (string)q.Attribute("QueryID"), "QueryNm", (string)q.Attribute("QueryNm"), "Type", (string)q.Attribute("Type"))));
        }

        private XElement FindQuery(long id)
        {
            XElement query = m_store.Queries.FirstOrDefault(q => (long)q.Attribute("QueryID") == id);
            if (query == null)
                throw new FaultException("No saved search " + id);
            return query;
        }

        private BatchTask FindTask(string id)
        {
            BatchTask task = m_store.Tasks.FirstOrDefault(t => t.Id == id);
            if (task == null)
                throw new FaultException("No task " + id);
            return task;
        }

        /// <summary>
        /// Runs a life cycle query (its filled search definition) or a record transfer (Fields
        /// naming the source task) and keeps the results under a new task id.
        /// </summary>
        private object BeginTask(Request r)
        {
            int type = r.Int("taskType");
            XElement fields = XElement.Parse(r.Text("fieldsXML"));
            BatchTask task = new BatchTask { Id = Convert.ToString(m_store.NextId()), UserId = r.Session.User.Id, Type = type, Name = r.Text("taskName") };
            task.StartTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (type == LifeCycleTask)
                task.Results = LifeCycle(fields);
            else if (type == RecordTransferTask)
                task.Results = Transfer(fields.Elements("Field").ToDictionary(f => (string)f.Attribute("FlPlnCmpntAttrDefColNm"), f => f.Value));
            else
                throw new FaultException("Unknown task type " + type);
            task.Status = 100;
            task.StatusTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            m_store.Tasks.Add(task);
            return task.Id;
        }

        /// <summary>
        /// The date a component becomes eligible for its definition's next phase, or null when
        /// its definition has no life cycle or the start date is not set.
        /// </summary>
        private static string EligibleDate(Component c)
        {
            DateTime from;
            if (c.Definition.Phase == null || !DateTime.TryParseExact(c.Field(c.Definition.From), Store.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out from))
                return null;
            return from.AddMonths(c.Definition.Months).ToString(Store.DateFormat);
        }

        /// <summary>
        /// Each component the query finds that is eligible by the reference date is a root; the
        /// components below it go with it, and one conflicts when its next phase differs (1), when
        /// it is not yet eligible (2), or both (3).
        /// </summary>
        private string LifeCycle(XElement query)
        {
            XElement reference = query.Elements("Criterion").FirstOrDefault(c => (string)c.Attribute("FlPlnCmpntAttrDefColNm") == ReferenceDateTo);
            string referenceDate = reference == null || reference.Value == "" ? Store.Today() : reference.Value;
            DateTime parsed;
            if (!DateTime.TryParseExact(referenceDate, Store.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
                throw new FaultException("The reference date needs a date as " + Store.DateFormat);
            List<XElement> rows = new List<XElement>();
            HashSet<long> listed = new HashSet<long>();
            foreach (Component root in Find(query))
            {
                string date = EligibleDate(root);
                if (date == null || string.CompareOrdinal(date, referenceDate) > 0 || listed.Contains(root.Id))
                    continue;
                long viewId = HomeView(root);
                rows.Add(LifeCycleRow(root, viewId, true, 0));
                listed.Add(root.Id);
                foreach (Component c in m_store.Descendants(viewId, root.Id))
                {
                    string childDate = EligibleDate(c);
                    int conflict = (c.Definition.Phase != root.Definition.Phase ? 1 : 0) + (childDate == null || string.CompareOrdinal(childDate, referenceDate) > 0 ? 2 : 0);
                    rows.RemoveAll(x => (long)x.Attribute("PrimaryKey") == c.Id);
                    rows.Add(LifeCycleRow(c, viewId, false, conflict));
                    listed.Add(c.Id);
                }
            }
            List<XElement> columns = ComponentColumns();
            columns.Add(Column("NameFullPath", "Full Path", StringType, true));
            columns.Add(Column("Conflict", "Conflict", IntegerType, true));
            columns.Add(Column("NextEligiblePhaseName", "Next Phase", StringType, true));
            columns.Add(Column("NextEligiblePhaseDate", "Eligible On", DateType, true));
            return ResultList(columns, rows);
        }

        private XElement LifeCycleRow(Component c, long viewId, bool isRoot, int conflict)
        {
            XElement row = Row(c);
            row.SetAttributeValue("NameFullPath", m_store.FullPath(c.Id, viewId));
            row.SetAttributeValue("isRoot", isRoot ? 1 : 0);
            row.SetAttributeValue("Conflict", conflict);
            row.SetAttributeValue("NextEligiblePhaseName", c.Definition.Phase ?? "");
            row.SetAttributeValue("NextEligiblePhaseDate", EligibleDate(c) ?? "");
            return row;
        }

        /// <summary>
        /// Transfers what a finished life cycle task found: each component still filed is listed
        /// with where its content and metadata go, and is removed from the file plan unless its
        /// metadata is kept (KeepDisposedMetaDataFlag 1).
        /// </summary>
        private string Transfer(Dictionary<string, string> fields)
        {
            foreach (string name in new string[] { "SourceTaskID", "TransferContentDir", "KeepDisposedMetaDataFlag", "TransferMetaDataDir" })
                if (!fields.ContainsKey(name))
                    throw new FaultException("A record transfer needs the field " + name);
            BatchTask source = FindTask(fields["SourceTaskID"]);
            if (source.Type != LifeCycleTask)
                throw new FaultException("Task " + source.Id + " is not a life cycle task");
            bool keep = fields["KeepDisposedMetaDataFlag"] == "1";
            List<XElement> rows = new List<XElement>();
            List<Component> transferred = new List<Component>();
            foreach (XElement found in XElement.Parse(source.Results).Element("Data").Element("List").Elements("Item"))
            {
                Component c = m_store.Components.FirstOrDefault(x => x.Id == (long)found.Attribute("PrimaryKey"));
                if (c == null)
                    continue;
                XElement row = Row(c);
                row.SetAttributeValue("NameFullPath", (string)found.Attribute("NameFullPath"));
                row.SetAttributeValue("TransferContentDir", fields["TransferContentDir"]);
                row.SetAttributeValue("TransferMetaDataDir", fields["TransferMetaDataDir"]);
                row.SetAttributeValue("TransferStatus", keep ? "Transferred, metadata kept" : "Transferred");
                rows.Add(row);
                transferred.Add(c);
            }
            if (!keep)
                foreach (Component c in transferred)
                    m_store.RemoveComponent(c);
            List<XElement> columns = ComponentColumns();
            columns.Add(Column("NameFullPath", "Full Path", StringType, true));
            columns.Add(Column("TransferStatus", "Transfer", StringType, true));
            columns.Add(Column("TransferContentDir", "Content Directory", StringType, false));
            columns.Add(Column("TransferMetaDataDir", "Metadata Directory", StringType, false));
            return ResultList(columns, rows);
        }

        private object GetTaskResultsByID(Request r)
        {
            BatchTask task = FindTask(r.Text("taskId"));
            if (r.Int("resultType") != task.Type)
                throw new FaultException("Task " + task.Id + " has no results of type " + r.Int("resultType"));
            return task.Results;
        }

        private object DeleteFinishedTask(Request r)
        {
            m_store.Tasks.Remove(FindTask(r.Text("taskId")));
            return null;
        }
    }
}

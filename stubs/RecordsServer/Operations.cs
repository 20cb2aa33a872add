// A plain stand-in for the records server, not the product: the table of operations it answers,
// and those of sign-in, users, configuration, definitions and pick lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RecordsServer
{
    public partial class Operations
    {
        private readonly Store m_store;
        private readonly Dictionary<string, Func<Request, object>> m_table = new Dictionary<string, Func<Request, object>>();

        public Operations(Store store)
        {
            m_store = store;
            Add("ClientControllerEJBBean", "getDataSourceList", GetDataSourceList);
            Add("ClientControllerEJBBean", "login", Login);
            Add("ClientControllerEJBBean", "hostLogin", HostLogin);
            Add("ClientControllerEJBBean", "logout", Logout);
            Add("UserControllerEJB", "getUserId", r => r.Session.User.Id);
            Add("ConfigurationControllerEJB", "getEngineConfigValue", r => m_store.ConfigValue(r.Text("key")));
            Add("DefinitionControllerEJB", "getComponentDefinitionById", GetComponentDefinitionById);
            Add("ComponentDesignControllerEJBBean", "getPickListList", GetPickListList);
            Add("ComponentDesignControllerEJBBean", "getPickListEntryList", GetPickListEntryList);
            AddFilePlanOperations();
            AddQueryOperations();
        }

        private void Add(string service, string operation, Func<Request, object> handler)
        {
            m_table[service + "." + operation] = handler;
        }

        /// <summary>
        /// Runs the operation; all but the data source list and the two logins need a session.
        /// </summary>
        public object Call(Request request)
        {
            Func<Request, object> handler;
            if (!m_table.TryGetValue(request.Service + "." + request.Operation, out handler))
                throw new FaultException("The service " + request.Service + " has no operation " + request.Operation);
            bool open = request.Operation == "getDataSourceList" || request.Operation == "login" || request.Operation == "hostLogin";
            if (!open && request.Session == null)
                throw new FaultException("Invalid service id: the session has ended or never began");
            return handler(request);
        }

        private static string List(IEnumerable<XElement> items)
        {
            return new XElement("List", items).ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Item(params object[] nameValuePairs)
        {
            XElement item = new XElement("Item");
            for (int i = 0; i < nameValuePairs.Length; i += 2)
                item.SetAttributeValue((string)nameValuePairs[i], nameValuePairs[i + 1] ?? "");
            return item;
        }

        /// <summary>
        /// A block of a list: blockSize 0 gives everything from blockStart on.
        /// </summary>
        private static IEnumerable<T> Block<T>(IEnumerable<T> all, Request request)
        {
            IEnumerable<T> rest = all.Skip(Math.Max(0, request.Int("blockStart")));
            int size = request.Int("blockSize");
            return size > 0 ? rest.Take(size) : rest;
        }

        private object GetDataSourceList(Request r)
        {
            return List(m_store.DataSources.Select(d => Item("JNDIName", (string)d.Attribute("JNDIName"), "Name", (string)d.Attribute("Name"))));
        }

        private object Login(Request r)
        {
            User user = m_store.Users.FirstOrDefault(u => u.Name == r.Text("userName"));
            if (user == null || user.Password != r.Text("password"))
                throw new FaultException("Login failed: wrong user name or password");
            return m_store.OpenSession(user, r.Text("dataSource")).Id;
        }

        /// <summary>
        /// The host signs in with its own account and works as the user that account names.
        /// </summary>
        private object HostLogin(Request r)
        {
            XElement host = m_store.Hosts.FirstOrDefault(h => (string)h.Attribute("Name") == r.Text("hostName") && (string)h.Attribute("UserName") == r.Text("hostUserName"));
            if (host == null || (string)host.Attribute("Password") != r.Text("hostPassword"))
                throw new FaultException("Host login failed: wrong host, host user name or password");
            User user = m_store.Users.First(u => u.Name == (string)host.Attribute("UserName"));
            return m_store.OpenSession(user, r.Text("dataSource")).Id;
        }

        private object Logout(Request r)
        {
            m_store.Sessions.Remove(r.Session.Id);
            return null;
        }

        private object GetComponentDefinitionById(Request r)
        {
            Definition d = m_store.FindDefinition(r.Long("filePlanCompDefId"));
            return List(new XElement[] { Item("FlPlnCmpntDefID", d.Id, "FlPlnCmpntDefNm", d.Name, "PrmViewID", d.PrmViewId, "FlPlnViewNm", m_store.FindView(d.PrmViewId).Name) });
        }

        private object GetPickListList(Request r)
        {
            return List(Block(m_store.PickLists, r).Select(p => Item("PckLstID", (string)p.Attribute("ID"), "PckLstNm", (string)p.Attribute("Name"), "PckLstDatTyp", (string)p.Attribute("DataType"))));
        }

        private object GetPickListEntryList(Request r)
        {
            XElement pickList = FindPickList(r.Long("pickListId"));
            return List(Block(pickList.Elements("Entry"), r).Select(e => Item("PckLstEntryID", (string)e.Attribute("ID"), "PckLstID", (string)pickList.Attribute("ID"), "PckLstEntryVal", (string)e.Attribute("Value"))));
        }

        private XElement FindPickList(long id)
        {
            XElement pickList = m_store.PickLists.FirstOrDefault(p => (long)p.Attribute("ID") == id);
            if (pickList == null)
                throw new FaultException("No pick list " + id);
            return pickList;
        }
    }
}

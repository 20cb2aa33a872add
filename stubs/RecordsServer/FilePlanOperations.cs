// A plain stand-in for the records server, not the product: navigation, file plan components,
// views, templates and permissions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RecordsServer
{
    public partial class Operations
    {
        private const int Visible = 1, Active = 2, Required = 4;
        private const int StringType = 8, DateType = 4;
        private static readonly string[] ServerFields = { "FlPlnCmpntID", "LastAddtnDt", "LastRtrvDt" };

        private void AddFilePlanOperations()
        {
            Add("NavigationControllerEJB", "getTargetList", GetTargetList);
            Add("NavigationControllerEJB", "getFullPathById", GetFullPathById);
            Add("FilePlanComponentControllerEJB", "addFilePlanComponent", AddFilePlanComponent);
            Add("FilePlanComponentControllerEJB", "getFilePlanComponentById", GetFilePlanComponentById);
            Add("FilePlanComponentControllerEJB", "updateFilePlanComponent", UpdateFilePlanComponent);
            Add("FilePlanComponentControllerEJB", "deleteFilePlanComponent", DeleteFilePlanComponent);
            Add("FilePlanComponentControllerEJB", "addSource", AddSource);
            Add("FilePlanComponentControllerEJB", "removeFromSource", RemoveFromSource);
            Add("FilePlanComponentControllerEJB", "getAllowedTargetList", GetAllowedTargetList);
            Add("FilePlanComponentControllerEJB", "getEffectiveUserPermissionsList", GetEffectiveUserPermissionsList);
            Add("FilePlanDesignControllerEJB", "getFilePlanViewList", r => List(m_store.Views.Where(v => v.RootNavigation || !r.Bool("onlyRootNavigation")).Select(ViewItem)));
            Add("FilePlanDesignControllerEJB", "getFilePlanViewByID", r => List(new XElement[] { ViewItem(m_store.FindView(r.Long("filePlanViewId"))) }));
            Add("FilePlanDesignControllerEJB", "addFilePlanView", AddFilePlanView);
            Add("FilePlanDesignControllerEJB", "deleteFilePlanView", DeleteFilePlanView);
            Add("TemplateControllerEJB", "getFilePlanComponent", r => Template(null, m_store.FindComponent(r.Long("filePlanComponentId")), r.Int("options")));
            Add("TemplateControllerEJB", "getNewComponent", GetNewComponent);
            Add("SecurityControllerEJB", "getExtendedPermissionList", GetExtendedPermissionList);
        }

        private static XElement ViewItem(View v)
        {
            return Item("FlPlnViewID", v.Id, "FlPlnViewNm", v.Name, "FlPlnViewDesc", v.Desc, "RootNavigation", v.RootNavigation ? 1 : 0);
        }

        /// <summary>
        /// The components filed under a component of a view, or, in view 0, the views themselves.
        /// </summary>
        private object GetTargetList(Request r)
        {
            long viewId = r.Long("filePlanViewId");
            long parentId = r.Long("filePlanComponentId");
            if (viewId == 0)
                return List(m_store.Views.Where(v => v.RootNavigation).Select(v => Item("FlPlnCmpntID", 0, "FlPlnCmpntNm", v.Name, "FlPlnCmpntTtl", v.Desc,
                    "FlPlnCmpntDefID", Store.ViewDefinitionId, "FlPlnCmpntDefNm", "View", "FlPlnViewID", v.Id, "FlPlnViewNm", v.Name, "HasTgt", m_store.Children(v.Id, 0).Count > 0 ? 1 : 0)));
            m_store.FindView(viewId);
            if (parentId != 0 && m_store.ParentOf(viewId, parentId) == -1)
                throw new FaultException("File plan component " + parentId + " is not in view " + viewId);
            string filter = r.Text("compDefList");
            List<long> definitions = filter == "" ? null : XElement.Parse(filter).Elements("Item").Select(i => (long)i.Attribute("FlPlnCmpntDefID")).ToList();
            IEnumerable<Component> children = m_store.Children(viewId, parentId).Where(c => definitions == null || definitions.Contains(c.Definition.Id));
            return List(Block(children, r).Select(c => Item("FlPlnCmpntID", c.Id, "FlPlnCmpntNm", c.Name, "FlPlnCmpntTtl", c.Field("FlPlnCmpntTtl"),
                "FlPlnCmpntDefID", c.Definition.Id, "FlPlnCmpntDefNm", c.Definition.Name, "FlPlnViewID", viewId, "HasTgt", m_store.Children(viewId, c.Id).Count > 0 ? 1 : 0)));
        }

        private object GetFullPathById(Request r)
        {
            long viewId = r.Long("viewId");
            return viewId == 0 ? m_store.ConfigValue("sysFullPathPrefix") : m_store.FullPath(r.Long("fileComponentId"), viewId);
        }

        /// <summary>
        /// The values of a Fields text, checked against the definition's attributes: the server
        /// sets its own fields, and a date must read as one.
        /// </summary>
        private static Dictionary<string, string> ReadFields(string fieldsXml, List<AttributeDefinition> attributes)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (XElement f in XElement.Parse(fieldsXml).Elements("Field"))
            {
                string colNm = (string)f.Attribute("FlPlnCmpntAttrDefColNm");
                AttributeDefinition a = attributes.FirstOrDefault(x => x.ColNm == colNm);
                if (a == null)
                    throw new FaultException("Unknown field " + colNm);
                if (ServerFields.Contains(colNm))
                    throw new FaultException("The field " + colNm + " is set by the server");
                DateTime date;
                if (a.DatTyp == DateType && f.Value != "" && !DateTime.TryParseExact(f.Value, Store.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    throw new FaultException("The field " + a.Capt + " needs a date as " + Store.DateFormat);
                fields[colNm] = f.Value;
            }
            return fields;
        }

        private object AddFilePlanComponent(Request r)
        {
            Definition d = m_store.FindDefinition(r.Long("definitionId"));
            long parentId = r.Long("parentFilePlanCompID");
            Dictionary<string, string> fields = ReadFields(r.Text("filePlanXml"), d.Attributes);
            if (!fields.ContainsKey("FlPlnCmpntNm") || fields["FlPlnCmpntNm"].Trim() == "")
                throw new FaultException("A " + d.Name + " needs a name");
            if (parentId == 0 && !d.Root)
                throw new FaultException("A " + d.Name + " cannot be filed at the top of a view");
            if (parentId != 0)
            {
                Component parent = m_store.FindComponent(parentId);
                if (!parent.Definition.Targets.Contains(d.Id))
                    throw new FaultException("A " + d.Name + " cannot be filed in a " + parent.Definition.Name);
                if (m_store.ParentOf(d.PrmViewId, parentId) == -1)
                    throw new FaultException(parent.Name + " is not in the view of " + d.Name);
            }
            Component c = new Component { Id = m_store.NextId(), Definition = d };
            foreach (AttributeDefinition a in d.Attributes)
                c.Fields[a.ColNm] = "";
            foreach (KeyValuePair<string, string> f in fields)
                c.Fields[f.Key] = f.Value;
            c.Fields["FlPlnCmpntID"] = Convert.ToString(c.Id);
            c.Fields["LastAddtnDt"] = Store.Today();
            m_store.Components.Add(c);
            m_store.Links.Add(new Link { ViewId = d.PrmViewId, ParentId = parentId, ChildId = c.Id });
            return c.Id;
        }

        private string ComponentXml(Component c)
        {
            XElement item = Item("FlPlnCmpntDefID", c.Definition.Id, "FlPlnCmpntDefNm", c.Definition.Name);
            foreach (KeyValuePair<string, string> f in c.Fields)
                item.SetAttributeValue(f.Key, f.Value);
            return List(new XElement[] { item });
        }

        private object GetFilePlanComponentById(Request r)
        {
            Component c = m_store.FindComponent(r.Long("filePlanComponentId"));
            c.Fields["LastRtrvDt"] = Store.Today();
            return ComponentXml(c);
        }

        private object UpdateFilePlanComponent(Request r)
        {
            Component c = m_store.FindComponent(r.Long("filePlanComponentId"));
            Dictionary<string, string> fields = ReadFields(r.Text("componentXML"), c.Definition.Attributes);
            if (fields.ContainsKey("FlPlnCmpntNm") && fields["FlPlnCmpntNm"].Trim() == "")
                throw new FaultException("A " + c.Definition.Name + " needs a name");
            foreach (KeyValuePair<string, string> f in fields)
                c.Fields[f.Key] = f.Value;
            return ComponentXml(c);
        }

        private object DeleteFilePlanComponent(Request r)
        {
            Component c = m_store.FindComponent(r.Long("filePlanComponentId"));
            if (m_store.Links.Any(l => l.ParentId == c.Id))
                throw new FaultException(c.Name + " is not empty and cannot be deleted");
            m_store.RemoveComponent(c);
            return List(new XElement[] { Item("FlPlnCmpntID", c.Id) });
        }

        /// <summary>
        /// Files the component in each container listed, in that container's view.
        /// </summary>
        private object AddSource(Request r)
        {
            Component c = m_store.FindComponent(r.Long("filePlanComponentId"));
            foreach (XElement source in XElement.Parse(r.Text("sourceList")).Elements("Item"))
            {
                long containerId = (long)source.Attribute("FlPlnCmpntID");
                long viewId = (long)source.Attribute("FlPlnViewID");
                m_store.FindComponent(containerId);
                if (m_store.ParentOf(viewId, containerId) == -1)
                    throw new FaultException("File plan component " + containerId + " is not in view " + viewId);
                if (containerId == c.Id || m_store.Descendants(viewId, c.Id).Any(d => d.Id == containerId))
                    throw new FaultException(c.Name + " cannot be put in itself");
                if (m_store.Links.Any(l => l.ViewId == viewId && l.ParentId == containerId && l.ChildId == c.Id))
                    throw new FaultException(c.Name + " is already in that container");
                m_store.Links.Add(new Link { ViewId = viewId, ParentId = containerId, ChildId = c.Id });
            }
            return null;
        }

        private object RemoveFromSource(Request r)
        {
            long componentId = r.Long("filePlanComponentId");
            long sourceId = r.Long("sourceId");
            long viewId = r.Long("filePlanViewId");
            Link link = m_store.Links.FirstOrDefault(l => l.ViewId == viewId && l.ParentId == sourceId && l.ChildId == componentId);
            if (link == null)
                throw new FaultException("File plan component " + componentId + " is not in container " + sourceId);
            if (m_store.Links.Count(l => l.ChildId == componentId) == 1)
                throw new FaultException(m_store.FindComponent(componentId).Name + " is in no other container and would be filed nowhere");
            m_store.Links.Remove(link);
            return null;
        }

        /// <summary>
        /// The definitions that can be filed in the component, or at the top of a view for 0.
        /// </summary>
        private object GetAllowedTargetList(Request r)
        {
            long componentId = r.Long("filePlanComponentId");
            IEnumerable<Definition> targets = componentId == 0
                ? m_store.Definitions.Where(d => d.Root)
                : m_store.FindComponent(componentId).Definition.Targets.Select(m_store.FindDefinition);
            return List(targets.Select(d => Item("FlPlnCmpntDefTgtID", d.Id, "FlPlnCmpntDefNm", d.Name, "PrmViewID", d.PrmViewId)));
        }

        /// <summary>
        /// The signed-in user's action mask on the component's definition and on each definition
        /// that can be filed in it.
        /// </summary>
        private object GetEffectiveUserPermissionsList(Request r)
        {
            Definition d = m_store.FindComponent(r.Long("filePlanComponentID")).Definition;
            return List(new long[] { d.Id }.Concat(d.Targets).Select(id => Item("FlPlnCmpntDefID", id, "FlPlnCmpntActnMsk", m_store.ActionMask(r.Session.User.Id, id))));
        }

        private object AddFilePlanView(Request r)
        {
            Dictionary<string, string> fields = ReadFields(r.Text("fieldsXML"), ViewAttributes());
            string name = fields.ContainsKey("FlPlnViewNm") ? fields["FlPlnViewNm"].Trim() : "";
            if (name == "")
                throw new FaultException("A view needs a name");
            if (m_store.Views.Any(v => v.Name == name))
                throw new FaultException("There is already a view named " + name);
            View view = new View { Id = m_store.NextId(), Name = name, Desc = fields.ContainsKey("FlPlnViewDesc") ? fields["FlPlnViewDesc"] : "", RootNavigation = true };
            m_store.Views.Add(view);
            return view.Id;
        }

        private object DeleteFilePlanView(Request r)
        {
            View view = m_store.FindView(r.Long("filePlanViewId"));
            if (m_store.Links.Any(l => l.ViewId == view.Id) || m_store.Definitions.Any(d => d.PrmViewId == view.Id))
                throw new FaultException("The view " + view.Name + " is in use and cannot be deleted");
            m_store.Views.Remove(view);
            return null;
        }

        private static List<AttributeDefinition> ViewAttributes()
        {
            return new List<AttributeDefinition> {
                new AttributeDefinition { ColNm = "FlPlnViewNm", Capt = "Name", DatTyp = StringType, Mask = Visible | Active | Required },
                new AttributeDefinition { ColNm = "FlPlnViewDesc", Capt = "Description", DatTyp = StringType, Mask = Visible | Active } };
        }

        private object GetNewComponent(Request r)
        {
            long definitionId = r.Long("definitionId");
            if (definitionId == Store.ViewDefinitionId)
                return Template(new Definition { Id = Store.ViewDefinitionId, Name = "View", Attributes = ViewAttributes() }, null, r.Int("options"));
            return Template(m_store.FindDefinition(definitionId), null, r.Int("options"));
        }

        /// <summary>
        /// The fields of a component (or, with none, of a new one of the definition), each with
        /// its attribute control mask; options 1 adds the pick lists they use, 2 the
        /// definition's profiles, 3 both.
        /// </summary>
        private string Template(Definition d, Component c, int options)
        {
            if (c != null)
                d = c.Definition;
            XElement template = new XElement("Template", new XAttribute("FlPlnCmpntDefID", d.Id), new XAttribute("FlPlnCmpntDefNm", d.Name));
            if (c != null)
                template.SetAttributeValue("FlPlnCmpntID", c.Id);
            foreach (AttributeDefinition a in d.Attributes)
                template.Add(new XElement("Field", new XAttribute("FlPlnCmpntAttrDefColNm", a.ColNm), new XAttribute("FlPlnCmpntAttrDefCapt", a.Capt),
                    new XAttribute("FlPlnCmpntAttrDefDatTyp", a.DatTyp), new XAttribute("AttrCntrlMsk", a.Mask), new XAttribute("PckLstID", a.PckLstID), c == null ? "" : c.Field(a.ColNm)));
            if ((options & 1) != 0)
                template.Add(new XElement("PickLists", d.Attributes.Where(a => a.PckLstID != 0).Select(a => FindPickList(a.PckLstID)).Distinct().Select(p =>
                    new XElement("PickList", new XAttribute("PckLstID", (string)p.Attribute("ID")), new XAttribute("PckLstNm", (string)p.Attribute("Name")),
                        p.Elements("Entry").Select(e => Item("PckLstEntryID", (string)e.Attribute("ID"), "PckLstEntryVal", (string)e.Attribute("Value")))))));
            if ((options & 2) != 0)
                template.Add(new XElement("Profiles", d.Profiles.Select(p => Item("PrflID", (string)p.Attribute("ID"), "PrflNm", (string)p.Attribute("Name")))));
            return template.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Who holds which actions on the component's definition, for names containing filter.
        /// </summary>
        private object GetExtendedPermissionList(Request r)
        {
            Definition d = m_store.FindComponent(r.Long("filePlanComponentId")).Definition;
            string filter = r.Text("filter");
            IEnumerable<User> users = m_store.Users.Where(u => u.Name.Contains(filter) && m_store.ActionMask(u.Id, d.Id) != 0);
            return List(Block(users, r).Select(u => Item("UsrGrpID", u.Id, "UsrGrpNm", u.Name, "FlPlnCmpntDefID", d.Id, "FlPlnCmpntActnMsk", m_store.ActionMask(u.Id, d.Id))));
        }
    }
}

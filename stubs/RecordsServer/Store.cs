// A plain stand-in for the records server, not the product: its data, seeded from seed.xml and
// kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RecordsServer
{
    public class User
    {
        public long Id;
        public string Name;
        public string Password;
    }

    public class Session
    {
        public string Id;
        public User User;
        public string DataSource;
    }

    public class View
    {
        public long Id;
        public string Name;
        public string Desc;
        public bool RootNavigation;
    }

    public class AttributeDefinition
    {
        public string ColNm;
        public string Capt;
        public int DatTyp;
        public int Mask;
        public long PckLstID;
    }

    public class Definition
    {
        public long Id;
        public string Name;
        public long PrmViewId;
        public bool Root;
        public List<long> Targets = new List<long>();
        public List<AttributeDefinition> Attributes = new List<AttributeDefinition>();
        public List<XElement> Profiles = new List<XElement>();
        /// <summary>
        /// The life cycle: a component becomes eligible for Phase Months after the date in its
        /// field From. Without a Phase the definition has no life cycle.
        /// </summary>
        public string Phase;
        public int Months;
        public string From;
    }

    public class Component
    {
        public long Id;
        public Definition Definition;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();

        public string Name
        {
            get { return Field("FlPlnCmpntNm"); }
        }

        public string Field(string colNm)
        {
            string value;
            return Fields.TryGetValue(colNm, out value) ? value : "";
        }
    }

    /// <summary>
    /// A component filed under a parent (0: the view's top level) in one view.
    /// </summary>
    public class Link
    {
        public long ViewId;
        public long ParentId;
        public long ChildId;
    }

    public class BatchTask
    {
        public string Id;
        public long UserId;
        public int Type;
        public string Name;
        public int Status;
        public string StartTime;
        public string StatusTime;
        public string Results;
    }

    public class Store
    {
        public const long ViewDefinitionId = -13;
        public const string DateFormat = "yyyy-MM-dd";

        public List<XElement> DataSources = new List<XElement>();
        public List<User> Users = new List<User>();
        public List<XElement> Hosts = new List<XElement>();
        public Dictionary<string, string> Config = new Dictionary<string, string>();
        public List<View> Views = new List<View>();
        public List<XElement> PickLists = new List<XElement>();
        public List<AttributeDefinition> CommonAttributes = new List<AttributeDefinition>();
        public List<Definition> Definitions = new List<Definition>();
        public List<Component> Components = new List<Component>();
        public List<Link> Links = new List<Link>();
        public List<XElement> Permissions = new List<XElement>();
        public List<XElement> Queries = new List<XElement>();
        public List<BatchTask> Tasks = new List<BatchTask>();
        public Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        private long m_nextId = 1000;

        public Store(string seedFile)
        {
            XElement seed = XElement.Load(seedFile);
            DataSources.AddRange(seed.Elements("DataSource"));
            Hosts.AddRange(seed.Elements("Host"));
            PickLists.AddRange(seed.Elements("PickList"));
            Permissions.AddRange(seed.Elements("Permission"));
            Queries.AddRange(seed.Elements("Query"));
            foreach (XElement e in seed.Elements("User"))
                Users.Add(new User { Id = (long)e.Attribute("ID"), Name = (string)e.Attribute("Name"), Password = (string)e.Attribute("Password") });
            foreach (XElement e in seed.Elements("Config"))
                Config[(string)e.Attribute("Key")] = (string)e.Attribute("Value");
            foreach (XElement e in seed.Elements("View"))
                Views.Add(new View { Id = (long)e.Attribute("ID"), Name = (string)e.Attribute("Name"), Desc = (string)e.Attribute("Desc") ?? "", RootNavigation = (string)e.Attribute("RootNavigation") == "1" });
            foreach (XElement e in seed.Elements("Attribute"))
                CommonAttributes.Add(ReadAttribute(e));
            foreach (XElement e in seed.Elements("Definition"))
            {
                Definition d = new Definition();
                d.Id = (long)e.Attribute("ID");
                d.Name = (string)e.Attribute("Name");
                d.PrmViewId = (long)e.Attribute("PrmViewID");
                d.Root = (string)e.Attribute("Root") == "1";
                foreach (string target in ((string)e.Attribute("Targets") ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    d.Targets.Add(Convert.ToInt64(target));
                d.Attributes.AddRange(CommonAttributes);
                foreach (XElement a in e.Elements("Attribute"))
                    d.Attributes.Add(ReadAttribute(a));
                d.Profiles.AddRange(e.Elements("Profile"));
                XElement lifeCycle = e.Element("LifeCycle");
                if (lifeCycle != null)
                {
                    d.Phase = (string)lifeCycle.Attribute("Phase");
                    d.Months = (int)lifeCycle.Attribute("Months");
                    d.From = (string)lifeCycle.Attribute("From");
                }
                Definitions.Add(d);
            }
            foreach (XElement e in seed.Elements("Component"))
            {
                Component c = new Component { Id = (long)e.Attribute("ID"), Definition = FindDefinition((long)e.Attribute("Def")) };
                foreach (XElement f in e.Elements("Field"))
                    c.Fields[(string)f.Attribute("FlPlnCmpntAttrDefColNm")] = f.Value;
                c.Fields["FlPlnCmpntID"] = Convert.ToString(c.Id);
                Components.Add(c);
                foreach (XElement l in e.Elements("In"))
                    Links.Add(new Link { ViewId = (long)l.Attribute("View"), ParentId = (long)l.Attribute("Parent"), ChildId = c.Id });
            }
        }

        private static AttributeDefinition ReadAttribute(XElement e)
        {
            return new AttributeDefinition
            {
                ColNm = (string)e.Attribute("ColNm"),
                Capt = (string)e.Attribute("Capt"),
                DatTyp = (int)e.Attribute("DatTyp"),
                Mask = (int)e.Attribute("Mask"),
                PckLstID = (long?)e.Attribute("PckLstID") ?? 0
            };
        }

        public long NextId()
        {
            return ++m_nextId;
        }

        public static string Today()
        {
            return DateTime.Now.ToString(DateFormat);
        }

        public Session FindSession(string serviceId)
        {
            Session session = null;
            if (serviceId != null)
                Sessions.TryGetValue(serviceId, out session);
            return session;
        }

        public Session OpenSession(User user, string dataSource)
        {
            if (!DataSources.Any(d => (string)d.Attribute("JNDIName") == dataSource))
                throw new FaultException("Unknown data source " + dataSource);
            Session session = new Session { Id = Guid.NewGuid().ToString("N"), User = user, DataSource = dataSource };
            Sessions[session.Id] = session;
            return session;
        }

        public string ConfigValue(string key)
        {
            string value;
            if (!Config.TryGetValue(key, out value))
                throw new FaultException("No engine configuration value " + key);
            return value;
        }

        public View FindView(long id)
        {
            View view = Views.FirstOrDefault(v => v.Id == id);
            if (view == null)
                throw new FaultException("No file plan view " + id);
            return view;
        }

        public Definition FindDefinition(long id)
        {
            Definition definition = Definitions.FirstOrDefault(d => d.Id == id);
            if (definition == null)
                throw new FaultException("No component definition " + id);
            return definition;
        }

        public Component FindComponent(long id)
        {
            Component component = Components.FirstOrDefault(c => c.Id == id);
            if (component == null)
                throw new FaultException("No file plan component " + id);
            return component;
        }

        public List<Component> Children(long viewId, long parentId)
        {
            return Links.Where(l => l.ViewId == viewId && l.ParentId == parentId).Select(l => FindComponent(l.ChildId)).ToList();
        }

        /// <summary>
        /// The component's parent in the view: 0 at the top level, -1 when it is not in the view.
        /// </summary>
        public long ParentOf(long viewId, long componentId)
        {
            Link link = Links.FirstOrDefault(l => l.ViewId == viewId && l.ChildId == componentId);
            return link == null ? -1 : link.ParentId;
        }

        /// <summary>
        /// The configured prefix, the view's name, then the name of each level down to the
        /// component, joined by the configured level delimiter.
        /// </summary>
        public string FullPath(long componentId, long viewId)
        {
            string delimiter = ConfigValue("sysFullPathLevelDelimiter");
            string path = "";
            for (long id = componentId; id != 0; )
            {
                long parentId = ParentOf(viewId, id);
                if (parentId == -1)
                    throw new FaultException("File plan component " + componentId + " is not in view " + viewId);
                path = delimiter + FindComponent(id).Name + path;
                id = parentId;
            }
            return ConfigValue("sysFullPathPrefix") + FindView(viewId).Name + path;
        }

        /// <summary>
        /// The view and component a full path names: a bare prefix names the list of views
        /// (view 0), a view's name its top level (component 0).
        /// </summary>
        public void ResolvePath(string fullPath, out long viewId, out long componentId)
        {
            string prefix = ConfigValue("sysFullPathPrefix");
            string path = fullPath.StartsWith(prefix) ? fullPath.Substring(prefix.Length) : fullPath;
            viewId = 0;
            componentId = 0;
            if (path == "")
                return;
            string[] names = path.Split(new string[] { ConfigValue("sysFullPathLevelDelimiter") }, StringSplitOptions.None);
            View view = Views.FirstOrDefault(v => v.Name == names[0]);
            if (view == null)
                throw new FaultException("No file plan view named " + names[0]);
            viewId = view.Id;
            for (int i = 1; i < names.Length; i++)
            {
                Component child = Children(viewId, componentId).FirstOrDefault(c => c.Name == names[i]);
                if (child == null)
                    throw new FaultException("Nothing named " + names[i] + " in " + fullPath);
                componentId = child.Id;
            }
        }

        /// <summary>
        /// The components below the component (or the whole view for 0), depth first.
        /// </summary>
        public List<Component> Descendants(long viewId, long componentId)
        {
            List<Component> all = new List<Component>();
            foreach (Component child in Children(viewId, componentId))
            {
                all.Add(child);
                all.AddRange(Descendants(viewId, child.Id));
            }
            return all;
        }

        /// <summary>
        /// The user's action mask on a definition, 0 when nothing is granted.
        /// </summary>
        public int ActionMask(long userId, long definitionId)
        {
            int mask = 0;
            foreach (XElement p in Permissions)
                if ((long)p.Attribute("User") == userId && (long)p.Attribute("Def") == definitionId)
                    mask |= (int)p.Attribute("Mask");
            return mask;
        }

        public void RemoveComponent(Component component)
        {
            Components.Remove(component);
            Links.RemoveAll(l => l.ChildId == component.Id);
        }
    }
}

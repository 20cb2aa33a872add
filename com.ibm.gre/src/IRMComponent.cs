using System;
using System.Xml;

namespace com.ibm.gre
{
	/// <summary>
	/// A node of the file plan: the root above the views, a view, or a file plan component.
	/// </summary>
	public class IRMComponent
	{
		/// <summary>
		/// The definition id of the root above the views.
		/// </summary>
		public const int ROOT = -1;
		/// <summary>
		/// The definition id of a file plan view.
		/// </summary>
		public const int VIEW = -13;

		private long m_nFlPlnCmpntID = 0;
		private string m_strFlPlnCmpntNm = "";
		private string m_strFlPlnCmpntTtl = "";
		private int m_nFlPlnCmpntDefID;
		private string m_strFlPlnCmpntDefNm = "";
		private int m_nFlPlnViewID = 0;
		private string m_strFlPlnViewNm = "";
		private bool m_hasTgt = false;

		public IRMComponent()
		{
			m_nFlPlnCmpntDefID = ROOT;
			m_strFlPlnCmpntNm = "Views";
			m_strFlPlnCmpntDefNm = "Views";
		}

		/// <summary>
		/// Reads an Item of a target list.
		/// </summary>
		public IRMComponent(XmlNode node)
		{
			m_nFlPlnCmpntID = Convert.ToInt64(getVal(node, "FlPlnCmpntID", "0"));
			m_strFlPlnCmpntNm = getVal(node, "FlPlnCmpntNm", "");
			m_strFlPlnCmpntTtl = getVal(node, "FlPlnCmpntTtl", "");
			m_nFlPlnCmpntDefID = Convert.ToInt32(getVal(node, "FlPlnCmpntDefID", "0"));
			m_strFlPlnCmpntDefNm = getVal(node, "FlPlnCmpntDefNm", "");
			m_nFlPlnViewID = Convert.ToInt32(getVal(node, "FlPlnViewID", "0"));
			m_strFlPlnViewNm = getVal(node, "FlPlnViewNm", "");
			m_hasTgt = getVal(node, "HasTgt", "0") == "1";
		}

		public IRMComponent(int nFlPlnViewID, string strFlPlnViewNm)
		{
			m_nFlPlnCmpntDefID = VIEW;
			m_strFlPlnCmpntDefNm = "View";
			m_strFlPlnCmpntNm = strFlPlnViewNm;
			m_nFlPlnViewID = nFlPlnViewID;
			m_strFlPlnViewNm = strFlPlnViewNm;
		}

		public IRMComponent(long nFlPlnCmpntID, string strFlPlnCmpntNm, string strFlPlnCmpntTtl, int nFlPlnCmpntDefID, string strFlPlnCmpntDefNm, int nFlPlnViewID)
		{
			m_nFlPlnCmpntID = nFlPlnCmpntID;
			m_strFlPlnCmpntNm = strFlPlnCmpntNm;
			m_strFlPlnCmpntTtl = strFlPlnCmpntTtl;
			m_nFlPlnCmpntDefID = nFlPlnCmpntDefID;
			m_strFlPlnCmpntDefNm = strFlPlnCmpntDefNm;
			m_nFlPlnViewID = nFlPlnViewID;
		}

		private static string getVal(XmlNode node, string attrName, string defaultVal)
		{
			XmlNode attr = node.Attributes.GetNamedItem(attrName);
			if (attr == null || attr.Value.Length == 0)
				return defaultVal;
			return attr.Value;
		}

		public long FlPlnCmpntID
		{
			get { return m_nFlPlnCmpntID; }
		}

		public string FlPlnCmpntNm
		{
			get { return m_strFlPlnCmpntNm; }
		}

		public string FlPlnCmpntTtl
		{
			get { return m_strFlPlnCmpntTtl; }
		}

		public int FlPlnCmpntDefID
		{
			get { return m_nFlPlnCmpntDefID; }
		}

		public string FlPlnCmpntDefNm
		{
			get { return m_strFlPlnCmpntDefNm; }
		}

		public int FlPlnViewID
		{
			get { return m_nFlPlnViewID; }
		}

		public string FlPlnViewNm
		{
			get { return m_strFlPlnViewNm; }
		}

		/// <summary>
		/// Whether anything is filed below the node.
		/// </summary>
		public bool HasTgt
		{
			get { return m_hasTgt; }
			set { m_hasTgt = value; }
		}
	}

	/// <summary>
	/// Looks up ids in one attribute of a list of Items.
	/// </summary>
	public class NodeHelper
	{
		private XmlNodeList m_nodes;
		private string m_strAttributeName;

		public NodeHelper(XmlNodeList nodes, string strAttributeName)
		{
			m_nodes = nodes;
			m_strAttributeName = strAttributeName;
		}

		public bool findId(long id)
		{
			for (int i = 0; i < m_nodes.Count; i++)
			{
				XmlNode attr = m_nodes.Item(i).Attributes.GetNamedItem(m_strAttributeName);
				if (attr != null && attr.Value == Convert.ToString(id))
					return true;
			}
			return false;
		}
	}
}

using System;
using System.Xml;

namespace com.ibm.gre
{
	/// <summary>
	/// Task type codes of the batch controller: the Type of a task in the task list, and the kind
	/// of results asked of it.
	/// </summary>
	public class IRMQueryCriteria
	{
		public const int LIFECYCLE = 1;
		public const int RECORD_TRANSFER = 2;
	}

	/// <summary>
	/// The task types beginTask starts: a life cycle query, or a record transfer of its results.
	/// </summary>
	public class IRMQueryControl
	{
		public const int TASK_NEW = IRMQueryCriteria.LIFECYCLE;
		public const int TASK_RECORDTRANSFER = IRMQueryCriteria.RECORD_TRANSFER;
	}

	/// <summary>
	/// Criteria a batch query adds to its saved search.
	/// </summary>
	public enum OptionalFields
	{
		REFERENCE_DATE_TO = 1
	}

	/// <summary>
	/// A saved search to run: its criteria are filled in, and its scope is the given full path
	/// (with every level below it when deep is set), or the whole file plan when that is empty.
	/// </summary>
	public class IRMQuery
	{
		protected ClientSession m_session;
		protected XmlDocument m_doc;
		private string m_strFullPath;
		private bool m_deep;
		private XmlNodeList m_criteria;

		public IRMQuery(string searchDefinition, ClientSession session, string fullPath, bool deep)
		{
			m_session = session;
			m_strFullPath = fullPath;
			m_deep = deep;
			m_doc = new XmlDocument();
			m_doc.XmlResolver = null;
			m_doc.LoadXml(searchDefinition);
		}

		/// <summary>
		/// Sets the scope of the search and reads its criteria.
		/// </summary>
		public virtual void Initialize()
		{
			XmlElement root = m_doc.DocumentElement;
			XmlElement scope = (XmlElement)root.SelectSingleNode("Scope");
			if (scope == null)
				scope = (XmlElement)root.PrependChild(m_doc.CreateElement("Scope"));
			scope.InnerText = m_strFullPath;
			scope.SetAttribute("Deep", m_deep ? "1" : "0");
			m_criteria = root.SelectNodes("Criterion");
		}

		public string Name
		{
			get { return m_doc.DocumentElement.GetAttribute("QueryNm"); }
		}

		public string XML
		{
			get { return m_doc.OuterXml; }
		}

		public int CriteriaCount
		{
			get { return m_criteria.Count; }
		}

		public string getCriterionCaption(int index)
		{
			return ((XmlElement)m_criteria.Item(index)).GetAttribute("FlPlnCmpntAttrDefCapt");
		}

		public string getCriterionValue(int index)
		{
			return m_criteria.Item(index).InnerText;
		}

		public void setCriterionValue(int index, string value)
		{
			m_criteria.Item(index).InnerText = value;
		}

		/// <summary>
		/// Runs the search and gives its result list.
		/// </summary>
		public virtual string ResultList
		{
			get { return m_session.getQueryController().runQuery(XML, 0); }
		}
	}

	/// <summary>
	/// A saved search run as a life cycle task on the server: beginTask starts it, TaskStatus
	/// watches it (100 when done, below 0 when it failed), and ResultList gives its results.
	/// </summary>
	public class IRMBatchQuery : IRMQuery
	{
		/// <summary>
		/// Saved search types.
		/// </summary>
		public const int QUERY = 0;
		public const int LIFECYCLE = 1;

		private OptionalFields m_optionalFields;
		private string m_strTaskID;

		public IRMBatchQuery(string searchDefinition, ClientSession session, string fullPath, bool deep, OptionalFields optionalFields)
			: base(searchDefinition, session, fullPath, deep)
		{
			m_optionalFields = optionalFields;
		}

		/// <summary>
		/// Adds a criterion for each optional field before the criteria are read.
		/// </summary>
		public override void Initialize()
		{
			if ((m_optionalFields & OptionalFields.REFERENCE_DATE_TO) != 0)
			{
				XmlElement criterion = m_doc.CreateElement("Criterion");
				criterion.SetAttribute("FlPlnCmpntAttrDefColNm", "ReferenceDateTo");
				criterion.SetAttribute("FlPlnCmpntAttrDefCapt", "Reference date to (yyyy-MM-dd)");
				criterion.SetAttribute("Operator", "LE");
				criterion.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
				m_doc.DocumentElement.AppendChild(criterion);
			}
			base.Initialize();
		}

		public string beginTask()
		{
			m_strTaskID = m_session.getBatchController().beginTask(IRMQueryControl.TASK_NEW, XML, Name, "");
			return m_strTaskID;
		}

		public string TaskID
		{
			get { return m_strTaskID; }
		}

		public int TaskStatus
		{
			get { return m_session.getBatchController().getTaskStatus(m_strTaskID); }
		}

		public override string ResultList
		{
			get { return m_session.getBatchController().getTaskResultsByID(m_strTaskID, IRMQueryCriteria.LIFECYCLE, 0, 0); }
		}
	}
}

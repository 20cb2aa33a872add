/*
 * Reads result-list XML that has MetaData and Data sections, and exposes its rows and columns by
 * index. Rows come from Data/List/Item. Columns come from MetaData/List/Item: either the ones
 * named through AddColumn, or, the first time a column getter runs with none chosen, every visible
 * one. Percentage widths are computed once from per-data-type weights. IRMLifeCycleResultList adds
 * per-row flags, IRMList is a looser list over any Item elements, and Column holds one metadata
 * item's attributes.
 */
using System;
using System.Collections;
using System.Xml;

namespace com.ibm.gre
{
	public class IRMResultList
	{
		/// <summary>
		/// Row elements from Data/List/Item, shared with the subclass for its row-flag lookups.
		/// </summary>
		protected XmlNodeList m_Items;
		private IRMQuery m_irmQuery;
		private XmlDocument m_doc;
		private XmlElement m_MetaData;
		private XmlElement m_Data;
		/// <summary>
		/// Column order here is display order, so column indexes in the getters refer to positions
		/// in this list, not in the metadata.
		/// </summary>
		private ArrayList m_SelectedColumns;
		/// <summary>
		/// Set on the first width calculation. Columns added or weights changed afterwards leave
		/// the stored widths unchanged.
		/// </summary>
		private bool widthsDone = false;
		/// <summary>
		/// Weight tiers used by wheightByFlPlnCmpntAttrDefDatTyp: weight1 for binary and boolean;
		/// weight2 for date, double, integer, virtual and unknown types; weight3 for clob, datetime
		/// and string.
		/// </summary>
		private byte weight1 = 1;
		private byte weight2 = 2;
		private byte weight3 = 3;

		/// <summary>
		/// The query's ResultList is parsed once, here. The root must have MetaData and Data
		/// children, or the select calls in reLoad fail on null.
		/// </summary>
		public IRMResultList(IRMQuery irmQuery)
		{
			m_SelectedColumns = new ArrayList();
			m_irmQuery=irmQuery;
			m_doc = new XmlDocument();
			m_doc.XmlResolver = null;
			reLoad();
		}

		/// <summary>
		/// Same parsing as reLoad, but from a string, with no query kept.
		/// </summary>
		public IRMResultList(string resultList)
		{
			m_SelectedColumns = new ArrayList();
			m_irmQuery = null;
			m_doc = new XmlDocument();
			m_doc.XmlResolver = null;
			m_doc.LoadXml(resultList);
			XmlElement root = m_doc.DocumentElement;
			m_MetaData = (XmlElement)root.SelectSingleNode("MetaData");
			m_Data = (XmlElement)root.SelectSingleNode("Data");
			m_Items = m_Data.SelectNodes("./List/Item");    
		}

		/// <summary>
		/// Appends the first metadata item whose column name matches exactly, even if it is hidden.
		/// Adding the same name twice gives two columns. Call this before any column getter,
		/// because the lazy fill only happens while the list is empty.
		/// </summary>
		public void AddColumn(string strFlPlnCmpntAttrDefColNm)
		{
			bool found = false;
			// Every metadata item must carry FlPlnCmpntAttrDefColNm, or reading its Value below
			// fails on null.
			XmlNodeList nodes = m_MetaData.SelectNodes("./List/Item");
			for (int i=0;i<nodes.Count;i++)
			{
				XmlAttribute nodeFlPlnCmpntAttrDefColNm = (XmlAttribute)nodes.Item(i).Attributes.GetNamedItem("FlPlnCmpntAttrDefColNm");
				string thisFlPlnCmpntAttrDefColNm = nodeFlPlnCmpntAttrDefColNm.Value;
				if ( strFlPlnCmpntAttrDefColNm == thisFlPlnCmpntAttrDefColNm)
				{
					Column column = new Column(nodes.Item(i));
					m_SelectedColumns.Add(column);
					found = true;
					break;
				}
			}
      if (!found)
          throw new Exception("The FlPlnCmpntAttrDefColNm: " + strFlPlnCmpntAttrDefColNm + " does not exist in the Result List MetaData");
		}

		/// <summary>
		/// With no visible metadata columns this returns 0, and the fill is retried on every call.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				makeColumnsArray();
				return m_SelectedColumns.Count;
			}
		}

		public string getFlPlnCmpntAttrDefCapt(int index)
		{
			makeColumnsArray();
			Column column = (Column)m_SelectedColumns[index];
			return column.FlPlnCmpntAttrDefCapt;
		}

		public string getFlPlnCmpntAttrDefColNm(int index)
		{
			makeColumnsArray();
			Column column = (Column)m_SelectedColumns[index];
			return column.FlPlnCmpntAttrDefColNm;
		}

		public int getPercentageColumnWidth(int index)
		{
			// The visible columns are loaded first, so a width asked for before any other getter
			// is computed over them.
			makeColumnsArray();
			makeColumnWidths();
			Column column = (Column)m_SelectedColumns[index];
			return column.PercentWidth;
		}

		public int ItemCount
		{
			get
			{
				return m_Items.Count;
			}
		}

		/// <summary>
		/// Reads the row attribute directly, whether or not that column is selected. A missing
		/// attribute gives an empty string.
		/// </summary>
		public string getItemByFlPlnCmpntAttrDefColNm(int index, string strFlPlnCmpntAttrDefColNm)
		{
			XmlAttribute attr = (XmlAttribute)m_Items.Item(index).Attributes.GetNamedItem(strFlPlnCmpntAttrDefColNm);
			if (attr == null) 
				return "";
			else
				return attr.Value;
		}

		/// <summary>
		/// row indexes the Data items and column indexes the selected columns, so the attribute
		/// read is the selected column's name on that row.
		/// </summary>
		public string getItemByRowColumnIndex(int row, int column)
		{
			makeColumnsArray();
			Column col = (Column)m_SelectedColumns[column];
			XmlAttribute attr = (XmlAttribute)m_Items.Item(row).Attributes.GetNamedItem(col.FlPlnCmpntAttrDefColNm);
			if (attr == null) 
				return "";
			else
				return attr.Value;
		}


		/// <summary>
		/// Write-only. The weights only take effect if set before the first
		/// getPercentageColumnWidth call.
		/// </summary>
		public byte Wheight1
		{
			set 
			{ 
				weight1 = value; 
			}
		}

		public byte Wheight2
		{
			set 
			{ 
				weight2 = value; 
			}
		}

		public byte Wheight3
		{
			set 
			{ 
				weight3 = value; 
			}
		}

		private void reLoad()
		{
			m_doc.LoadXml(m_irmQuery.ResultList);
			XmlElement root = m_doc.DocumentElement;
			m_MetaData = (XmlElement)root.SelectSingleNode("MetaData");
			m_Data = (XmlElement)root.SelectSingleNode("Data");
			m_Items = m_Data.SelectNodes("./List/Item");          
		}

		/// <summary>
		/// Fills only an empty list, so columns chosen through AddColumn replace the default of all
		/// visible ones.
		/// </summary>
		private void makeColumnsArray()
		{

			if (m_SelectedColumns.Count==0)
			{
				XmlNodeList nodes = m_MetaData.SelectNodes("./List/Item");
				for (int i=0;i<nodes.Count;i++)
				{
					Column column = new Column(nodes.Item(i));
					if (column.IsVisible)
					m_SelectedColumns.Add(column);
				}
			}
		}

		private void makeColumnWidths()
		{
			if (!widthsDone)
			{
				float totalWidth = 0;
				// Set before the loops, so even an empty column list counts as done.
				widthsDone = true;

				for (int i=0;i<m_SelectedColumns.Count;i++)
					totalWidth = totalWidth + wheightByFlPlnCmpntAttrDefDatTyp( ((Column)m_SelectedColumns[i]).FlPlnCmpntAttrDefDatTyp);
					
				for (int i=0;i<m_SelectedColumns.Count;i++)
				{
					float col = wheightByFlPlnCmpntAttrDefDatTyp( ((Column)m_SelectedColumns[i]).FlPlnCmpntAttrDefDatTyp);
					// Example with default weights: string, integer and boolean columns weigh
					// 3+2+1=6, giving 50, 33 and 16. Truncation can leave the sum below 100.
					int colWidth = (int)((col/totalWidth) * 100);
					((Column)m_SelectedColumns[i]).PercentWidth=colWidth;
				}
			
			}
		}

		/// <summary>
		/// The byte code is cast to the enum, so codes matching no case fall to weight2.
		/// </summary>
		private int wheightByFlPlnCmpntAttrDefDatTyp(int nFlPlnCmpntAttrDefDatTyp)
		{
			switch ((IRMConstants.AttributeDataTypes)nFlPlnCmpntAttrDefDatTyp)
			{
				case IRMConstants.AttributeDataTypes.BINARY:
					return weight1;
				case IRMConstants.AttributeDataTypes.BOOLEAN:
					return weight1;
				case IRMConstants.AttributeDataTypes.CLOB:
					return weight3;
				case IRMConstants.AttributeDataTypes.DATE:
					return weight2;
				case IRMConstants.AttributeDataTypes.DATETIME:
					return weight3;
				case IRMConstants.AttributeDataTypes.DOUBLE:
					return weight2;
				case IRMConstants.AttributeDataTypes.INTEGER:
					return weight2;
				case IRMConstants.AttributeDataTypes.STRING:
					return weight3;
				case IRMConstants.AttributeDataTypes.VIRTUAL:
					return weight2;
				default:
					return weight2;
			}
		}

	}

	public class IRMLifeCycleResultList : IRMResultList
	{
		public IRMLifeCycleResultList(IRMQuery irmQuery) : base(irmQuery)
		{
		}

		public IRMLifeCycleResultList(string resultList) : base(resultList)
		{
		}


		public bool isRoot(int index)
		{
			XmlAttribute attr = (XmlAttribute)m_Items.Item(index).Attributes.GetNamedItem("isRoot");
			if (attr == null)
				return false;

			// Only the exact value "1" marks a root.
			return attr.Value == "1";			
		}

		public bool hasConflict(int index)
		{
			XmlAttribute attr = (XmlAttribute)m_Items.Item(index).Attributes.GetNamedItem("Conflict");
			if (attr == null)
				return false;

			// Any value other than "0", including an empty one, counts as a conflict.
			return attr.Value != "0";			
		}

	}

	/// <summary>
	/// Exposes Item elements from arbitrary XML by index. The names of the primary-key and caption
	/// attributes are given by the caller.
	/// </summary>
	public class IRMList
	{

		private XmlNodeList m_items;
		private XmlElement m_root;
		string m_strPrimaryKeyAttributeName;
		string m_strCaptionAttributeName;

		public IRMList(string xmlList, string strPrimaryKeyAttributeName, string strCaptionAttributeName)
		{
			m_strPrimaryKeyAttributeName = strPrimaryKeyAttributeName;
			m_strCaptionAttributeName = strCaptionAttributeName;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xmlList);
			m_root = doc.DocumentElement;
			// This list holds Item elements at any depth and tracks the document, so removeItem
			// shrinks it and later indexes shift down.
			m_items =  m_root.GetElementsByTagName("Item");
		}

		public string XML
		{
			get
			{
				return m_root.OuterXml;
			}
		}

		public int Count
		{
			get
			{
				return m_items.Count;
			}
		}

		public string PrimaryKey(int index)
		{
			return getVal(index,m_strPrimaryKeyAttributeName,"");
		}

		public string Caption(int index)
		{
			return getVal(index,m_strCaptionAttributeName,"");
		}

		/// <summary>
		/// Unlike PrimaryKey and Caption, a missing attribute throws here instead of returning an
		/// empty string.
		/// </summary>
		public string getAttributeValue(int index,string attrName)
		{
			XmlNode node = m_items.Item(index).Attributes.GetNamedItem(attrName);
			if (node == null)
				throw new Exception("Invalid Attribute: " + attrName);
			else
				return node.Value;
		}

		public void removeItem(int index)
		{
			// The item must be a direct child of the root for RemoveChild to accept it.
			m_root.RemoveChild(m_items.Item(index));
		}

		/// <summary>
		/// defaultVal is returned when the attribute is missing or empty.
		/// </summary>
		private string getVal(int index,string attrName, string defaultVal)
		{
			XmlNode n = m_items.Item(index).Attributes.GetNamedItem(attrName);
			if (n != null)
			{
				string s = n.Value;
				if (s.Length>0) 
					defaultVal = s;
			}
			return defaultVal;
		}

	}

	/// <summary>
	/// Reads one MetaData item's attributes once, at construction. Only PercentWidth changes
	/// afterwards.
	/// </summary>
	public class Column
	{
		private string m_strFlPlnCmpntAttrDefCapt;
		private string m_strFlPlnCmpntAttrDefColNm;
		private byte m_nFlPlnCmpntAttrDefDatTyp;
		private int m_nFlPlnCmpntAttrDefNo;
		private int m_nFlPlnCmpntDefID;
		private int m_nPckLstID;
		private bool m_isVisible;
		/// <summary>
		/// Stays 10 until makeColumnWidths assigns a computed width.
		/// </summary>
		private int m_nPercentWidth = 10 ;


		/// <summary>
		/// Caption, column name, data type and FlPlnCmpntDefID are required, and a missing one
		/// fails on null. The data type must parse into a byte.
		/// </summary>
		public Column(XmlNode node)
		{
			m_strFlPlnCmpntAttrDefCapt = node.Attributes.GetNamedItem("FlPlnCmpntAttrDefCapt").Value;
			m_strFlPlnCmpntAttrDefColNm = node.Attributes.GetNamedItem("FlPlnCmpntAttrDefColNm").Value;
			string s = node.Attributes.GetNamedItem("FlPlnCmpntAttrDefDatTyp").Value;
			m_nFlPlnCmpntAttrDefDatTyp = Convert.ToByte(s);

			XmlNode attr = node.Attributes.GetNamedItem("FlPlnCmpntAttrDefNo");
			// -999 stands for a missing or empty number. PckLstID below uses 0 in the same way.
			if (attr == null)
				m_nFlPlnCmpntAttrDefNo = -999;
			else
			{
				s = attr.Value;
				m_nFlPlnCmpntAttrDefNo = (s=="")? -999 : Convert.ToInt32(s);
			}

			m_nFlPlnCmpntDefID = Convert.ToInt32(node.Attributes.GetNamedItem("FlPlnCmpntDefID").Value);

			attr = node.Attributes.GetNamedItem("PckLstID");
			if (attr == null)
				m_nPckLstID = 0;
			else
			{
				s = attr.Value;
				m_nPckLstID = (s=="")? 0 : Convert.ToInt32(s);
			}

			attr = node.Attributes.GetNamedItem("Visible");
			if (attr == null)
				m_isVisible = true;
			else
			{
				s=attr.Value;
				// Only "0" hides the column. A missing attribute or any other value leaves it
				// visible.
				m_isVisible =(s.Equals("0")) ? false: true;		
			}
				
		}

		public bool IsVisible 
		{ 
			get
			{
				return m_isVisible;
			}
		}

		public int PercentWidth
		{
			get
			{
				return m_nPercentWidth;
			}
			set
			{
				m_nPercentWidth = value;
			}
		}

		public String FlPlnCmpntAttrDefCapt
		{
			get
			{
				return m_strFlPlnCmpntAttrDefCapt;
			}
		}

		public String FlPlnCmpntAttrDefColNm
		{
			get
			{
				return m_strFlPlnCmpntAttrDefColNm;
			}
		}

		public byte FlPlnCmpntAttrDefDatTyp
		{
			get
			{
				return m_nFlPlnCmpntAttrDefDatTyp;
			}
		}

		public int FlPlnCmpntAttrDefNo
		{
			get
			{
				return m_nFlPlnCmpntAttrDefNo;
			}
		}

		public int FlPlnCmpntDefID
		{
			get
			{
				return m_nFlPlnCmpntDefID;
			}
		}

		public int PckLstID
		{
			get
			{
				return m_nPckLstID;
			}
		}

	} 

	
}

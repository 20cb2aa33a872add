using System;
using System.Security;
using System.Xml;

namespace com.ibm.gre
{
	/// <summary>
	/// The attribute control-mask flags a template carries for each field.
	/// </summary>
	public class IRMAttrCntrlMsk
	{
		public const int VISIBLE = 1;
		public const int ACTIVE = 2;
		public const int REQUIRED = 4;
		public const int SECURITY = 8;

		private static readonly int[] m_flags = { VISIBLE, ACTIVE, REQUIRED, SECURITY };
		private static readonly string[] m_names = { "VISIBLE", "ACTIVE", "REQUIRED", "SECURITY" };

		/// <summary>
		/// The names of the flags set in the mask, joined by " | "; "" when none is set.
		/// </summary>
		public static string toStringRepresentation(int mask)
		{
			string names = "";
			for (int i = 0; i < m_flags.Length; i++)
			{
				if ((mask & m_flags[i]) != 0)
					names = (names.Length == 0) ? m_names[i] : names + " | " + m_names[i];
			}
			return names;
		}
	}

	/// <summary>
	/// The fields of a component template. Visibility and the active (editable) state are kept in
	/// each field's control mask, and the active fields make up the Fields text sent to the server.
	/// </summary>
	public class IRMFields
	{
		private XmlDocument m_doc;
		private XmlNodeList m_fields;

		public IRMFields(string templateXml)
		{
			m_doc = new XmlDocument();
			m_doc.XmlResolver = null;
			m_doc.LoadXml(templateXml);
			m_fields = m_doc.DocumentElement.SelectNodes("Field");
		}

		/// <summary>
		/// The definition the template is for, which a new component is added as.
		/// </summary>
		public long FlPlnCmpntDefID
		{
			get { return Convert.ToInt64(m_doc.DocumentElement.GetAttribute("FlPlnCmpntDefID")); }
		}

		public int Count
		{
			get { return m_fields.Count; }
		}

		public string getFlPlnCmpntAttrDefColNm(int index)
		{
			return field(index).GetAttribute("FlPlnCmpntAttrDefColNm");
		}

		public string getFlPlnCmpntAttrDefCapt(int index)
		{
			return field(index).GetAttribute("FlPlnCmpntAttrDefCapt");
		}

		public string getValue(int index)
		{
			return field(index).InnerText;
		}

		public void setValue(int index, string value)
		{
			field(index).InnerText = value;
		}

		public bool isVisible(int index)
		{
			return (mask(index) & IRMAttrCntrlMsk.VISIBLE) != 0;
		}

		public bool isActive(int index)
		{
			return (mask(index) & IRMAttrCntrlMsk.ACTIVE) != 0;
		}

		public void hideSecurityFields()
		{
			for (int i = 0; i < m_fields.Count; i++)
				if ((mask(i) & IRMAttrCntrlMsk.SECURITY) != 0)
					setFlag(i, IRMAttrCntrlMsk.VISIBLE, false);
		}

		public void inactivateSecurityFields()
		{
			for (int i = 0; i < m_fields.Count; i++)
				if ((mask(i) & IRMAttrCntrlMsk.SECURITY) != 0)
					setFlag(i, IRMAttrCntrlMsk.ACTIVE, false);
		}

		public void setVisabilityByFlPlnCmpntAttrDefColNm(string strFlPlnCmpntAttrDefColNm, bool visible)
		{
			for (int i = 0; i < m_fields.Count; i++)
				if (getFlPlnCmpntAttrDefColNm(i) == strFlPlnCmpntAttrDefColNm)
					setFlag(i, IRMAttrCntrlMsk.VISIBLE, visible);
		}

		public void setActiveStateByFlPlnCmpntAttrDefColNm(string strFlPlnCmpntAttrDefColNm, bool active)
		{
			for (int i = 0; i < m_fields.Count; i++)
				if (getFlPlnCmpntAttrDefColNm(i) == strFlPlnCmpntAttrDefColNm)
					setFlag(i, IRMAttrCntrlMsk.ACTIVE, active);
		}

		/// <summary>
		/// &lt;Fields&gt;&lt;Field FlPlnCmpntAttrDefColNm="…"&gt;value&lt;/Field&gt;…&lt;/Fields&gt;
		/// with the value of every active field.
		/// </summary>
		public string FieldsXML
		{
			get
			{
				string xml = "<Fields>";
				for (int i = 0; i < m_fields.Count; i++)
					if (isActive(i))
						xml += "<Field FlPlnCmpntAttrDefColNm=\"" + SecurityElement.Escape(getFlPlnCmpntAttrDefColNm(i)) + "\">" + SecurityElement.Escape(getValue(i)) + "</Field>";
				return xml + "</Fields>";
			}
		}

		private XmlElement field(int index)
		{
			return (XmlElement)m_fields.Item(index);
		}

		private int mask(int index)
		{
			string s = field(index).GetAttribute("AttrCntrlMsk");
			return (s == "") ? 0 : Convert.ToInt32(s);
		}

		private void setFlag(int index, int flag, bool on)
		{
			int m = on ? (mask(index) | flag) : (mask(index) & ~flag);
			field(index).SetAttribute("AttrCntrlMsk", Convert.ToString(m));
		}
	}
}

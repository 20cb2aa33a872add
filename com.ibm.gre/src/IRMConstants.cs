using System;

namespace com.ibm.gre
{
	public class IRMConstants
	{
		/// <summary>
		/// The data types of file plan component attributes, as the server sends them in
		/// FlPlnCmpntAttrDefDatTyp.
		/// </summary>
		public enum AttributeDataTypes
		{
			BINARY = 1,
			BOOLEAN = 2,
			CLOB = 3,
			DATE = 4,
			DATETIME = 5,
			DOUBLE = 6,
			INTEGER = 7,
			STRING = 8,
			VIRTUAL = 9
		}
	}
}

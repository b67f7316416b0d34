namespace LORLANIX.FileCreate
{
	/// <summary>
	/// One field of a record layout: element ID, XML tag, data type name and maximum length.
	/// Written from its caller (RecordSpec).
	/// </summary>
	public class FieldSpec
	{
		public FieldSpec(string elementID, string xmlTag, string dataType, int length)
		{
			ElementID = elementID;
			XML_Tag = xmlTag;
			DataType = dataType;
			Length = length;
		}

		public string ElementID { get; set; }
		public string XML_Tag { get; set; }
		public string DataType { get; set; }
		public int Length { get; set; }
	}
}

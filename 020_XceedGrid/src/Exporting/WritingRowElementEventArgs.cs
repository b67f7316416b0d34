/*
 * Event data that adds the row being written to the inherited attribute collection.
 */
namespace Xceed.Grid.Exporting
{
	public class WritingRowElementEventArgs:WritingElementEventArgs
	{
		Row m_row;

		public WritingRowElementEventArgs( XMLSSAttributeCollection attributes, Row row):base(attributes)
		{
			this.m_row = row;
		}

		public Row Row
		{
			get
			{
				return this.m_row;
			}
		}
	}
}

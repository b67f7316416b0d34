/*
 * Event data for writing one cell, carrying the cell, its type attribute and a value string on top
 * of the inherited attribute collection.
 */
namespace Xceed.Grid.Exporting
{
	public class WritingCellElementEventArgs:WritingElementEventArgs
	{
		Cell m_cell;
		XMLSSAttribute m_typeAttribute;
		string m_value;

		public WritingCellElementEventArgs( XMLSSAttributeCollection attributes, Cell cell, XMLSSAttribute typeAttribute, string value ):base(attributes)
		{
			this.m_cell = cell;
			this.m_typeAttribute = typeAttribute;
			this.m_value = value;
		}

		public Cell Cell
		{
			get
			{
				return this.m_cell;
			}
		}

		public XMLSSAttribute TypeAttribute
		{
			get
			{
				return this.m_typeAttribute;
			}
		}

		public string Value
		{
			get
			{
				return this.m_value;
			}
			// Value is the only member a handler can reassign; Cell and TypeAttribute stay as
			// given to the constructor.
			set
			{
				this.m_value = value;
			}
		}
	}
}

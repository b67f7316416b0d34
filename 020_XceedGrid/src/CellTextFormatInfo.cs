/*
 * Supplies the text settings used to format a cell value: format provider, format specifier, null
 * value, null text and StringFormat. The base class returns neutral defaults (null, or an empty
 * string) and serves as Empty. Two private subclasses forward each property to a cell or a column,
 * reading it at every access.
 */
using System;
using System.Drawing;

namespace Xceed.Grid
{
	public class CellTextFormatInfo
	{
		public static readonly CellTextFormatInfo Empty = new CellTextFormatInfo();

		/// <summary>
		/// The returned object reads the cell on each property access; a null cell throws
		/// ArgumentNullException.
		/// </summary>
		public static CellTextFormatInfo CreateFromCell( Cell cell )
		{
			return new CellTextFormatInfoCell( cell );
		}

		public static CellTextFormatInfo CreateFromColumn( Column column )
		{
			return new CellTextFormatInfoColumn( column );
		}

		internal CellTextFormatInfo()
		{
		}

		public virtual System.IFormatProvider FormatProvider
		{
			get
			{
				return null;
			}
		}

		public virtual string FormatSpecifier
		{
			get
			{
				return string.Empty;
			}
		}

		public virtual object NullValue
		{
			get
			{
				return null;
			}
		}

		public virtual string NullText
		{
			get
			{
				return string.Empty;
			}
		}

		public virtual StringFormat StringFormat
		{
			get
			{
				return null;
			}
		}

		#region class CellTextFormatInfoCell

		/// <summary>
		/// StringFormat fetches the cell's merged display style on first use and reuses it for
		/// later reads on the same instance.
		/// </summary>
		private class CellTextFormatInfoCell : CellTextFormatInfo
		{
			private Cell m_cell;
			private StatelessVisualGridElementStyle m_mergedVisualStyle;

			public CellTextFormatInfoCell( Cell cell )
			{
				if( cell == null )
					throw new ArgumentNullException( "cell" );

				m_cell = cell;
			}

			public override System.IFormatProvider FormatProvider
			{
				get
				{
					return m_cell.FormatProvider;
				}
			}

			public override string FormatSpecifier
			{
				get
				{
					return m_cell.FormatSpecifier;
				}
			}

			public override object NullValue
			{
				get
				{
					return m_cell.NullValue;
				}
			}

			public override string NullText
			{
				get
				{
					return m_cell.NullText;
				}
			}

			public override StringFormat StringFormat
			{
				get
				{
					if( m_mergedVisualStyle == null )
						m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

					return m_cell.GetStringFormat( m_mergedVisualStyle.HorizontalAlignment, m_mergedVisualStyle.VerticalAlignment, m_mergedVisualStyle.WordWrap, m_mergedVisualStyle.ClipPartialLine, m_mergedVisualStyle.Trimming );
				}
			}
		}

		#endregion

		#region class CellTextFormatInfoColumn

		/// <summary>
		/// A column has no merged style, so StringFormat is built from the column's own alignment,
		/// word wrap, partial-line clipping and trimming, with no separate vertical alignment.
		/// </summary>
		private class CellTextFormatInfoColumn : CellTextFormatInfo
		{
			private Column m_column;

			public CellTextFormatInfoColumn( Column column )
			{
				if( column == null )
					throw new ArgumentNullException( "column" );

				m_column = column;
			}

			public override IFormatProvider FormatProvider
			{
				get
				{
					return m_column.FormatProvider;
				}
			}

			public override string FormatSpecifier
			{
				get
				{
					return m_column.FormatSpecifier;
				}
			}

			public override object NullValue
			{
				get
				{
					return m_column.NullValue;
				}
			}

			public override string NullText
			{
				get
				{
					return m_column.NullText;
				}
			}

			public override StringFormat StringFormat
			{
				get
				{
					return VisualGridElement.GetStringFormat( m_column.Alignment,
						m_column.WordWrap, m_column.ClipPartialLine, m_column.Trimming );
				}
			}
		}

		#endregion
	}
}

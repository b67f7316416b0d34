/*
 * Supplies the formatting and colour values used when a cell's image is drawn, read either from a
 * column or from a cell. Callers get an instance from CreateFromCell or CreateFromColumn, and each
 * private subclass forwards its overridden properties to its source object. The base instance,
 * exposed as Empty, returns Color.Empty for both colours and a null theme. The cell variant builds
 * its merged display style on first use and reuses it for the string format and both colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.UI;

namespace Xceed.Grid
{
	public class CellImageFormatInfo : CellTextFormatInfo
	{
		/// <summary>
		/// Each getter reads the column when it is called, so a later change to the column shows up
		/// on the next read.
		/// </summary>
		private class CellImageFormatInfoColumn : CellImageFormatInfo
		{
			public CellImageFormatInfoColumn( Column column )
			{
				if( column == null )
					throw new ArgumentNullException( "column" );

				m_column = column;
			}

			public override System.IFormatProvider FormatProvider
			{
				get
				{
					return m_column.FormatProvider;
				}
			}
			public override System.String FormatSpecifier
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
			public override System.String NullText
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
					// The column supplies one Alignment value, while the cell variant passes
					// separate horizontal and vertical alignments taken from its merged style.
					return VisualGridElement.GetStringFormat( m_column.Alignment, m_column.WordWrap, m_column.ClipPartialLine, m_column.Trimming );
				}
			}

			public override Color ForeColor
			{
				get
				{
					return m_column.ForeColor;
				}
			}

			public override Color BackColor
			{
				get
				{
					return m_column.BackColor;
				}
			}

			public override Theme Theme
			{
				get
				{
					// A column that is not attached to a grid has no GridControl, and the theme is
					// then null.
					GridControl gc = m_column.GridControl;

					if( gc != null )
						return gc.Theme;
					else
						return null;
				}
			}

			private Column m_column;
		}

		private class CellImageFormatInfoCell : CellImageFormatInfo
		{
			public CellImageFormatInfoCell( Cell cell )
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
			public override System.String FormatSpecifier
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
			public override System.String NullText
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
					// The merged style is fetched once and this class never resets it. An instance
					// therefore keeps the cell's style as it was at first access, so a new
					// instance is needed to see later style changes.
					if( m_mergedVisualStyle == null )
						m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

					return m_cell.GetStringFormat( m_mergedVisualStyle.HorizontalAlignment, m_mergedVisualStyle.VerticalAlignment, m_mergedVisualStyle.WordWrap, m_mergedVisualStyle.ClipPartialLine, m_mergedVisualStyle.Trimming );
				}
			}

			public override Color ForeColor
			{
				get
				{
					if( m_mergedVisualStyle == null )
						m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

					return m_mergedVisualStyle.ForeColor;
				}
			}

			public override Color BackColor
			{
				get
				{
					if( m_mergedVisualStyle == null )
						m_mergedVisualStyle = m_cell.GetMergedDisplayVisualStyle();

					return m_mergedVisualStyle.BackColor;
				}
			}

			public override Xceed.UI.Theme Theme
			{
				get
				{
					GridControl gc = m_cell.GridControl;
					if( gc != null )
						return gc.Theme;
					else
						return null;
				}
			}

			private Cell m_cell;
			private StatelessVisualGridElementStyle m_mergedVisualStyle;
		}

		public static CellImageFormatInfo CreateFromCell( Cell cell )
		{
			return new CellImageFormatInfoCell( cell );
		}

		public static CellImageFormatInfo CreateFromColumn( Column column )
		{
			return new CellImageFormatInfoColumn( column );
		}

		/// <summary>
		/// The constructor is internal, so outside code gets instances only through the two factory
		/// methods or Empty.
		/// </summary>
		internal CellImageFormatInfo()
		{
		}

		public virtual Color ForeColor
		{
			get { return Color.Empty; }
		}

		public virtual Color BackColor
		{
			get { return Color.Empty; }
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual Theme Theme
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// This is a shared default whose colours are Color.Empty and whose theme is null.
		/// </summary>
		public static readonly CellImageFormatInfo Empty = new CellImageFormatInfo();
	}
} //end of namespace Xceed.Grid

/*
 * Lets a grid use a combo box both to edit a cell in place and to paint a cell's value without
 * showing the control. ICellEditor members forward to the nested ComboBoxCellEditor. It reads and
 * writes SelectedValue, SelectedItem or Text depending on whether a data source with a value
 * member is set and on DropDownStyle, and it tells null apart from DBNull. Cell painting and
 * list-item drawing share GetImageToDisplay, which matches a value to an ImageList index through
 * ImageMaps. Cell text comes from GetTextToPaint. ActivateControl copies the cell's alignment and
 * trimming into fields that OnDrawItem reads when drawing the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
	[ToolboxItem( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class GridComboBox : Xceed.Grid.Controls.ThemedComboBox, ICellEditor, ICellViewer
	{
		/// <summary>
		/// Owner-drawn variable mode makes WinForms call OnMeasureItem for each item, so items
		/// carrying images can get their own height.
		/// </summary>
		public GridComboBox()
		{
			// Doit être OwnerDraw comme les autres controles bases du TextModified
			//	ce mode de dessin est supportée par le PaintManager
			base.DrawMode = DrawMode.OwnerDrawVariable;

			// DropDownList is only the starting style. ComboBoxCellEditor and GetTextToPaint
			// branch on whatever DropDownStyle is at call time.
			this.DropDownStyle = ComboBoxStyle.DropDownList;

			m_cellEditor = new ComboBoxCellEditor( this );
		}

		/// <summary>
		/// Expose the protected key and character tests so ComboBoxCellEditor can defer to the
		/// combo's own input handling.
		/// </summary>
		internal bool InternalIsInputKey( Keys keyData )
		{
			return this.IsInputKey( keyData );
		}
		internal bool InternalIsInputChar( char charCode )
		{
			return this.IsInputChar( charCode );
		}

		internal ICellEditor CellEditor
		{
			get
			{
				return m_cellEditor;
			}
		}

		/// <summary>
		/// Each explicit ICellEditor member only forwards to m_cellEditor.
		/// </summary>
		void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
		{
			m_cellEditor.SetControlValue( value, customFormatProvider );
		}
		object ICellEditor.GetControlValue()
		{
			return m_cellEditor.GetControlValue();
		}
		void ICellEditor.ActivateControl( Cell cell )
		{
			m_cellEditor.ActivateControl( cell );
		}
		bool ICellEditor.IsActivationKey( Keys keyData )
		{
			return m_cellEditor.IsActivationKey( keyData );
		}
		bool ICellEditor.IsActivationChar( char charCode )
		{
			return m_cellEditor.IsActivationChar( charCode );
		}
		bool ICellEditor.IsInputKey( Keys keyData )
		{
			return m_cellEditor.IsInputKey( keyData );
		}
		bool ICellEditor.IsInputChar( char charCode )
		{
			return m_cellEditor.IsInputChar( charCode );
		}
		Control ICellEditor.Control
		{
			get
			{
				return m_cellEditor.Control;
			}
		}

		bool ICellEditor.InPlace
		{
			get
			{
				return m_cellEditor.InPlace;
			}
		}

		bool ICellEditor.HandleActivationClick
		{
			get
			{
				return m_cellEditor.HandleActivationClick;
			}
		}

		int ICellEditor.GetFittedWidth()
		{
			return m_cellEditor.GetFittedWidth();
		}
		int ICellEditor.GetFittedHeight( AutoHeightMode mode )
		{
			return m_cellEditor.GetFittedHeight( mode );
		}

		/// <summary>
		/// Paints from the cell value directly, without loading it into the control. The image
		/// comes from the ImageMaps lookup and the text from GetTextToPaint unless DisplayStyle is
		/// Image. Both are laid out by GridImageBase.PaintImage with the style's font, fore color
		/// and alignment.
		/// </summary>
		bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
		{
			Image image = this.GetImageToDisplay( cell.Value );

			string textToPaint = ( this.DisplayStyle != DisplayStyle.Image ) ? this.GetTextToPaint( cell ) : string.Empty;

			StatelessVisualGridElementStyle cellStyle = e.DisplayVisualStyle;

			StringFormat stringFormat = cell.GetStringFormat( cellStyle.HorizontalAlignment,
				cellStyle.VerticalAlignment, cellStyle.WordWrap, cellStyle.ClipPartialLine,
				cellStyle.Trimming );

			try
			{
				// Inset by one pixel on each side: a cell at (0,0) sized 100 by 20 paints into
				// (1,1) sized 98 by 18.
				Rectangle r = e.DisplayRectangle;
				r.Width -= 2;
				r.X += 1;

				r.Height -= 2;
				r.Y += 1;

				GridImageBase.PaintImage( e.Graphics,
										r,
										image,
										this.ImageAlign,
										textToPaint,
										cellStyle.Font,
										cellStyle.ForeColor,
										stringFormat );
			}
			finally
			{
				// Disposed in the finally so the format is released even if painting throws.
				stringFormat.Dispose();
			}

			return true;
		}

		/// <summary>
		/// Adds the ImageList image width (unless DisplayStyle is Text) to the measured text width
		/// plus 2 (unless DisplayStyle is Image). Example: 16-pixel images and text measuring 40.3
		/// give 16 + 41 + 2 = 59. Empty text adds nothing. The image width counts even if no map
		/// matches the value.
		/// </summary>
		int ICellViewer.GetFittedWidth( Cell cell )
		{
			int theWidth = 0;

			if( this.DisplayStyle != DisplayStyle.Text )
			{
				if( m_imageList != null )
					theWidth += m_imageList.ImageSize.Width;
			}

			if( this.DisplayStyle != DisplayStyle.Image )
			{
				string textToPaint = this.GetTextToPaint( cell );

				if( textToPaint.Length > 0 )
				{
					PaintManager paintManager = cell.GridControl.PaintManager;
					// Graphics borrowed from the grid's PaintManager must be handed back through
					// ReleaseGraphics, which is why the finally is there.
					Graphics graphics = paintManager.GetGraphics();

					try
					{
						theWidth += Size.Ceiling( graphics.MeasureString( textToPaint, cell.Font ) ).Width + 2;
					}
					finally
					{
						paintManager.ReleaseGraphics();
					}
				}
			}
			return theWidth;
		}

		/// <summary>
		/// Returns the larger of the image height and the height of a measured "W" plus 2, so the
		/// result does not depend on the cell's actual text. Each part stays -1 when its kind is
		/// not shown, so the result is -1 only for Image style with no ImageList.
		/// </summary>
		int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
		{
			int textHeight = -1;
			int imageHeight = -1;

			if( this.DisplayStyle != DisplayStyle.Text )
			{
				if( m_imageList != null )
				{
					Size imageSize = m_imageList.ImageSize;

					imageHeight = imageSize.Height;
				}
			}

			if( this.DisplayStyle != DisplayStyle.Image )
			{
				PaintManager paintManager = cell.GridControl.PaintManager;
				Graphics graphics = paintManager.GetGraphics();

				try
				{
					// Add a small spacing between the cells
					textHeight = Size.Ceiling( graphics.MeasureString( "W", cell.Font ) ).Height + 2;
				}
				finally
				{
					paintManager.ReleaseGraphics();
				}
			}

			return Math.Max( textHeight, imageHeight );
		}

		// we explicitely override all of the Draw properties to
		// hide it from the designer, so that the designer throws an
		// error when the user tries to set the DrawMode
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		private new DrawMode DrawMode
		{
			// Getter only: hiding the base setter keeps the owner-draw mode chosen in the
			// constructor.
			get
			{
				return base.DrawMode;
			}
		}

		/// <summary>
		/// Text style or no ImageList gives font height and text width. Image style gives the image
		/// size. Otherwise the taller height wins and the widths add up. Example: 16 by 16 images
		/// and text of 50.6 by 13.2 give height 16 and width (int)66.6 = 66.
		/// </summary>
		protected override void OnMeasureItem( MeasureItemEventArgs e )
		{
			SizeF stringSize = e.Graphics.MeasureString( this.GetItemText( this.Items[ e.Index ] ), this.Font );

			if( ( this.DisplayStyle == DisplayStyle.Text ) || ( this.ImageList == null ) )
			{
				e.ItemHeight = this.FontHeight;
				e.ItemWidth = ( int ) stringSize.Width;
			}
			else if( this.DisplayStyle == DisplayStyle.Image )
			{
				e.ItemHeight = this.ImageList.ImageSize.Height;
				e.ItemWidth = this.ImageList.ImageSize.Width;
			}
			else
			{
				e.ItemHeight = ( int ) Math.Max( this.ImageList.ImageSize.Height, stringSize.Height );
				e.ItemWidth = ( int ) ( this.ImageList.ImageSize.Width + stringSize.Width );
			}

			base.OnMeasureItem( e );
		}

		/// <summary>
		/// The image is looked up by the item's ValueMember value when a ValueMember is set,
		/// otherwise by the item itself, so ImageMap values must match whichever of those applies.
		/// </summary>
		protected override void OnDrawItem( DrawItemEventArgs e )
		{
			// Draw the background of the item.
			e.DrawBackground();

			// the list is empty, we have nothing to paint.
			if( e.Index == -1 )
				return;

			Object listItem = this.Items[ e.Index ];
			Object itemValue = listItem;
			if( ( ( this.ValueMember != null ) && ( this.ValueMember.Length > 0 ) ) )
				itemValue = this.FilterItemOnProperty( listItem, this.ValueMember );

			Image image = this.GetImageToDisplay( itemValue );

			string textToPaint = string.Empty;

			if( this.DisplayStyle != DisplayStyle.Image )
			{
				textToPaint = this.GetItemText( listItem );
			}

			StringFormat stringFormat = new StringFormat();

			try
			{
				// TextAlign holds the cell alignment copied by ActivateControl, mapped to near,
				// center or far on each axis.
				stringFormat.Alignment = GridImageBase.IsLeftAlign( this.TextAlign ) ? StringAlignment.Near :
					GridImageBase.IsCenterAlign( this.TextAlign ) ? StringAlignment.Center : StringAlignment.Far;

				stringFormat.LineAlignment = GridImageBase.IsTopAlign( this.TextAlign ) ? StringAlignment.Near :
					GridImageBase.IsMiddleAlign( this.TextAlign ) ? StringAlignment.Center : StringAlignment.Far;

				stringFormat.Trimming = this.Trimming;

				GridImageBase.PaintImage( e.Graphics,
										e.Bounds,
										image,
										this.ImageAlign,
										textToPaint,
										e.Font,
										e.ForeColor,
										stringFormat );
			}
			finally
			{
				stringFormat.Dispose();
			}

			base.OnDrawItem( e );
		}

		[Description( "The list of images that will be used by the GridComboBox when needed." )]
		[Category( "Behavior" )]
		[DefaultValue( null )]
		public ImageList ImageList
		{
			get
			{
				return m_imageList;
			}
			set
			{
				m_imageList = value;
			}
		}

		/// <summary>
		/// There is no setter; maps are added or removed through the returned list.
		/// GetImageToDisplay uses the first valid entry whose value matches.
		/// </summary>
		[Browsable( false )]
		public ImageMapList ImageMaps
		{
			get
			{
				return m_imageMaps;
			}
		}

		[Description( "The alignment of the images in the GridComboBox" )]
		[Category( "Behavior" )]
		[Localizable( true )]
		[DefaultValue( ContentAlignment.MiddleLeft )]
		public ContentAlignment ImageAlign
		{
			get
			{
				return m_imageAlign;
			}
			set
			{
				m_imageAlign = value;
			}
		}

		/// <summary>
		/// Read-only here; ComboBoxCellEditor.ActivateControl writes the field from the active
		/// cell, and OnDrawItem reads it.
		/// </summary>
		[Browsable( false )]
		public ContentAlignment TextAlign
		{
			get
			{
				return m_textAlign;
			}
		}

		[Browsable( false )]
		public StringTrimming Trimming
		{
			get
			{
				return m_textTrimming;
			}
		}

		[Description( "Indicating how the content of the GridComboBox will be displayed." )]
		[Category( "Appearance" )]
		[DefaultValue( DisplayStyle.TextAndImage )]
		public DisplayStyle DisplayStyle
		{
			get
			{
				return m_displayStyle;
			}
			set
			{
				m_displayStyle = value;
			}
		}

		/// <summary>
		/// Scans ImageMaps in order and returns the first entry whose index lies inside
		/// ImageList.Images and whose Value equals the given value by object.Equals. Entries with
		/// out-of-range indexes are skipped. Returns null when there is no ImageList, when the
		/// style is Text, or when nothing matches.
		/// </summary>
		private Image GetImageToDisplay( Object value )
		{
			if( ( m_imageList == null ) || ( this.DisplayStyle == DisplayStyle.Text ) )
				return null;

			int imageListCount = m_imageList.Images.Count;

			foreach( ImageMap imageMap in m_imageMaps )
			{
				int imageIndex = imageMap.ImageIndex;

				if( ( imageIndex >= 0 ) && ( imageIndex < imageListCount ) )
					if( object.Equals( imageMap.Value, value ) == true )
						return m_imageList.Images[ imageIndex ];
			}

			return null;
		}

		/// <summary>
		/// Uses one of three routes. With a data source, a ValueMember and a DisplayMember, it
		/// searches Items for the first item whose value equals the cell value. An unbound
		/// DropDownList with a DisplayMember looks up the cell value itself in Items. In any other
		/// case, or when nothing matches, the cell's own display text is used.
		/// </summary>
		private string GetTextToPaint( Cell cell )
		{
			// if there is a datasource and there is a value member
			// the actual value is an ID and should be converted into a string.
			if( ( this.DataSource != null ) && ( this.ValueMember.Length > 0 ) )
			{
				if( ( this.DisplayMember != null ) &&
					( this.DisplayMember.Length > 0 ) )
				{
					// NOTE: There could be duplicates ValueMembers, so we are arbitrary taking the first one.
					foreach( Object item in this.Items )
					{
						if( object.Equals( cell.Value, this.FilterItemOnProperty( item, this.ValueMember ) ) == true )
							return this.GetItemText( item );
					}
				}
			}
			else if( ( this.DropDownStyle == ComboBoxStyle.DropDownList ) &&
				( this.DisplayMember != null ) && ( this.DisplayMember.Length > 0 ) &&
				( cell.Value != null ) )
			{
				// we have a drop-down list and a display member, we need to get the displayed
				// value based on the value member of the items in the list.
				int index = this.Items.IndexOf( cell.Value );

				if( index >= 0 )
					return this.GetItemText( this.Items[ index ] );
			}

			// we cannot find a display member, we return the ToString of
			// the current value of the cell.
			return cell.GetDisplayTextCore();
		}

		/// <summary>
		/// Remembers whether the last value set was null or DBNull, so that an untouched empty
		/// editor hands back that same empty value.
		/// </summary>
		private class ComboBoxCellEditor : ICellEditor
		{
			public ComboBoxCellEditor( GridComboBox gridComboBox )
			{
				m_gridComboBox = gridComboBox;
			}

			#region ICellEditor Members

			/// <summary>
			/// Both flags are cleared first, and the branches below mirror those in
			/// GetControlValue. With a data source and a ValueMember, the value is chosen through
			/// SelectedValue. An unbound DropDownList selects the value as an item, so it must be
			/// one of Items. Other styles show the value converted to a string.
			/// </summary>
			public void SetControlValue( object value, IFormatProvider customFormatProvider )
			{
				m_valueWasNull = false;
				m_valueWasDBNull = false;

				if( value == DBNull.Value )
				{
					m_valueWasDBNull = true;

					m_gridComboBox.SelectedItem = null;
					m_gridComboBox.Text = string.Empty;

					return;
				}

				if( value == null )
				{
					m_valueWasNull = true;

					m_gridComboBox.SelectedItem = null;
					m_gridComboBox.Text = string.Empty;
					return;
				}

				if( ( m_gridComboBox.DataSource != null ) && ( m_gridComboBox.ValueMember.Length > 0 ) )
				{
					m_gridComboBox.SelectedValue = value;
				}
				else
				{
					if( m_gridComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
					{
						// SelectedItem has been to object to set the selected item.
						m_gridComboBox.SelectedItem = value;
						// SelectedValue is not available on a drop down list with no databinding.
					}
					else
					{
						// DropDown style can only be set to a string
						m_gridComboBox.Text = ( string ) XceedConvert.ChangeType( value,
							SystemTypes.StringType, customFormatProvider );
					}
				}
			}

			/// <summary>
			/// If Text is empty and a null or DBNull was remembered, that same value is returned.
			/// Otherwise the result comes from whichever of SelectedValue, SelectedItem or Text
			/// SetControlValue wrote. For example, a DBNull cell left untouched comes back as
			/// DBNull. Once Text is non-empty, the flags are ignored.
			/// </summary>
			public object GetControlValue()
			{
				if( m_gridComboBox.Text == string.Empty )
				{
					if( ( m_valueWasDBNull == true ) || ( m_valueWasNull == true ) )
					{
						if( m_valueWasNull == true )
						{
							// we need to return the same value back
							return null;
						}
						else
						{
							return DBNull.Value;
						}
					}
				}

				if( ( m_gridComboBox.DataSource != null ) && ( m_gridComboBox.ValueMember.Length > 0 ) )
				{
					return m_gridComboBox.SelectedValue;
				}
				else
				{
					if( m_gridComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
						return m_gridComboBox.SelectedItem;
					else
						return m_gridComboBox.Text;
				}
			}

			/// <summary>
			/// Stores the cell's alignment and trimming for OnDrawItem; no value or color is
			/// applied here.
			/// </summary>
			public void ActivateControl( Cell cell )
			{
				// Apply cell alignment info to be used when painting the combo items.
				m_gridComboBox.m_textAlign = cell.Alignment;
				m_gridComboBox.m_textTrimming = cell.Trimming;
			}

			/// <summary>
			/// Key combinations are matched exactly with Array.IndexOf, so an extra modifier makes
			/// a key not match.
			/// </summary>
			private static readonly Keys[] DropDownActivationKeys = new Keys[]
			{
				Keys.Back | Keys.Space | Keys.Alt,
				Keys.RButton | Keys.MButton | Keys.Space | Keys.Alt
			};

			private static readonly Keys[] DropDownListActivationKeys = new Keys[]
			{
				Keys.Back | Keys.Space | Keys.Alt,
				Keys.RButton | Keys.MButton | Keys.Space | Keys.Alt,
				Keys.Space
			};

			/// <summary>
			/// Simple style never starts editing from a key. DropDownList also accepts a plain
			/// Space, from its third table entry.
			/// </summary>
			public bool IsActivationKey( Keys keyData )
			{
				if( m_gridComboBox.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList )
					return ( System.Array.IndexOf<Keys>( DropDownListActivationKeys, keyData ) != -1 );
				else if( m_gridComboBox.DropDownStyle == System.Windows.Forms.ComboBoxStyle.Simple )
					return false;
				else
					return ( System.Array.IndexOf<Keys>( DropDownActivationKeys, keyData ) != -1 );
			}

			/// <summary>
			/// In DropDownList no typed character starts editing. Other styles accept any
			/// non-control character, e.g. 'a' yes and backspace no.
			/// </summary>
			public bool IsActivationChar( char charCode )
			{
				if( m_gridComboBox.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList )
					return false;
				else
					return !Char.IsControl( charCode );
			}

			public bool IsInputKey( Keys keyData )
			{
				if( ( keyData == System.Windows.Forms.Keys.Left ) ||
					( keyData == System.Windows.Forms.Keys.Right ) )
				{
					// Let the cell do its key processing itself (selection change).
					return false;
				}

				return m_gridComboBox.InternalIsInputKey( keyData );
			}

			public bool IsInputChar( char charCode )
			{
				return m_gridComboBox.InternalIsInputChar( charCode );
			}

			public Control Control
			{
				get
				{
					return m_gridComboBox;
				}
			}

			public bool InPlace
			{
				get
				{
					return true;
				}
			}

			public bool HandleActivationClick
			{
				get
				{
					return true;
				}
			}

			/// <summary>
			/// Width is -1, while the height is the combo's PreferredHeight plus one pixel.
			/// </summary>
			public int GetFittedWidth()
			{
				return -1;
			}

			public int GetFittedHeight( AutoHeightMode mode )
			{
				return m_gridComboBox.PreferredHeight + 1;
			}

			#endregion

			private GridComboBox m_gridComboBox;
			private bool m_valueWasNull;
			private bool m_valueWasDBNull;
		}

		/// <summary>
		/// Read by image lookup, fitting and measuring; while it is null no image is ever shown.
		/// </summary>
		private System.Windows.Forms.ImageList m_imageList;

		private ComboBoxCellEditor m_cellEditor;
		/// <summary>
		/// Created once, and ImageMaps has no setter to replace it.
		/// </summary>
		private ImageMapList m_imageMaps = new ImageMapList();
		private ContentAlignment m_imageAlign = ContentAlignment.MiddleLeft;
		/// <summary>
		/// Kept at this default until ActivateControl copies a cell's alignment.
		/// </summary>
		private ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
		private StringTrimming m_textTrimming = StringTrimming.Character;
		private DisplayStyle m_displayStyle = DisplayStyle.TextAndImage;
	}
}

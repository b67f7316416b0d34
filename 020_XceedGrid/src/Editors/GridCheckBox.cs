/*
 * Lets a grid use a check box both to edit a cell in place and to paint a cell's value. Every
 * ICellEditor member is forwarded to a nested CheckBoxCellEditor, which turns cell values into a
 * CheckState and back, and remembers whether an indeterminate state came from DBNull. To paint,
 * the control is loaded with the cell's value and style, resized to the rectangle from
 * GetEditorDisplayRectangle, and drawn through a translated Graphics. ApplyCellStyle decides once,
 * on its first call, which of back color, fore color and check alignment it may overwrite from the
 * cell style.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
	[ToolboxItem( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class GridCheckBox : Xceed.Grid.Controls.ThemedCheckBox, ICellEditor, ICellViewer, ICellEditorPositioning
	{
		/// <summary>
		/// Sets a flat style and creates the editor object that the explicit ICellEditor members
		/// forward to.
		/// </summary>
		public GridCheckBox()
		{
			this.FlatStyle = FlatStyle.Flat;

			// m_cellEditor must exist before any ICellEditor member runs, because each one
			// dereferences it without a check.
			m_cellEditor = new CheckBoxCellEditor( this );
		}

		/// <summary>
		/// When true (the default), the editor and the painted box fill the cell minus a one-pixel
		/// border. When false, they use a fixed 13 by 13 box placed by the cell alignment.
		/// </summary>
		public bool FitToCell
		{
			get
			{
				return m_fitToCell;
			}
			set
			{
				m_fitToCell = value;
			}
		}

		/// <summary>
		/// Expose the control's protected key and character tests so CheckBoxCellEditor can answer
		/// IsInputKey and IsInputChar from the control's own input handling.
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
		/// Each explicit ICellEditor member only forwards to m_cellEditor, so editing behavior is
		/// changed there, not here.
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
		/// Replaces the grid's proposed bounds with the same rectangle that PaintCellValue draws
		/// into, so the live editor and the painted value line up.
		/// </summary>
		void ICellEditorPositioning.CalculateEditorBounds( Cell cell, ref Rectangle bounds )
		{
			bounds = this.GetEditorDisplayRectangle( bounds, cell.Alignment );
		}

		/// <summary>
		/// Worked example with FitToCell false: a cell at (10,20) sized 50 by 30 shrinks to (11,21)
		/// sized 48 by 28. MiddleCenter then gives X = 11 + (48-13)/2 = 28 and Y = 21 + (28-13)/2 =
		/// 28, so the result is (28,28,13,13).
		/// </summary>
		private Rectangle GetEditorDisplayRectangle( Rectangle cellDisplayRectangle,
			ContentAlignment cellAlignment )
		{
			// A negative Inflate moves each edge inward by one pixel, so width and height each
			// drop by two.
			cellDisplayRectangle.Inflate( -1, -1 );

			// NOTE : The dimension of the CheckBox (13 * 13) is the fixed size shown on the default 
			// theme. We put this size for UI designs reasons (checkboxa and combos which are properly
			// alligned in the grid).
			if( m_fitToCell )
				return cellDisplayRectangle;

			Rectangle editorRectangle = new Rectangle( 
				cellDisplayRectangle.X,
				cellDisplayRectangle.Y,
				13,
				13
			);

			// Left alignments keep X at the inset left edge. An alignment value not listed here
			// also leaves X unchanged.
			switch( cellAlignment )
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					break;

				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					// Integer division rounds the centering offset down. In a cell narrower than
					// 13 pixels the offset is negative and the box starts left of the cell.
					editorRectangle.X = cellDisplayRectangle.X + 
						( cellDisplayRectangle.Width - editorRectangle.Width ) / 2;

					break;

				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					editorRectangle.X = cellDisplayRectangle.Right - editorRectangle.Width;

					break;
			}

			// Same scheme on the vertical axis: top keeps Y, middle centers it, bottom aligns the
			// box's bottom with the inset bottom.
			switch( cellAlignment )
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					break;

				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					editorRectangle.Y = cellDisplayRectangle.Y + 
						( cellDisplayRectangle.Height - editorRectangle.Height ) / 2;

					break;

				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					editorRectangle.Y = cellDisplayRectangle.Bottom - editorRectangle.Height;

					break;
			}

			return editorRectangle;
		}

		/// <summary>
		/// Paints with this control itself, so a paint changes its CheckState, colors, CheckAlign
		/// and Size. Any exception during the paint is caught and reported as false.
		/// </summary>
		bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
		{
			try
			{
				ICellEditor cellEditor = this;
				// The cast to ICellEditor is needed because SetControlValue is implemented
				// explicitly. The call also resets or sets the editor's DBNull flag.
				cellEditor.SetControlValue( cell.Value, cell.FormatProvider );

				this.ApplyCellStyle( cell );

				Rectangle editorRectangle = this.GetEditorDisplayRectangle( e.DisplayRectangle, cell.Alignment );
				// we must set the size BEFORE calling PaintCheckBox()
				this.Size = editorRectangle.Size;

				// The transform moves drawing to the editor rectangle's corner. The finally undoes
				// it so later painting on the shared Graphics is not offset, even if PaintCheckBox
				// throws.
				e.Graphics.TranslateTransform( editorRectangle.X, editorRectangle.Y );

				try
				{
					this.PaintCheckBox( e.Graphics, true, this.Theme );
				}
				finally
				{
					e.Graphics.TranslateTransform( -editorRectangle.X, -editorRectangle.Y );
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The viewer reports -1 for both fitted sizes, while the editor reports a fixed 13.
		/// </summary>
		int ICellViewer.GetFittedWidth( Cell cell )
		{
			return -1;
		}
		int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
		{
			return -1;
		}

		/// <summary>
		/// Copies back color, fore color and check alignment from the cell's merged style onto the
		/// control. Any of the three found explicitly set on the control is skipped.
		/// ShouldSerializeValue judges this only on the first call, so a property set on the
		/// control after that call is still overwritten.
		/// </summary>
		private void ApplyCellStyle( Cell cell )
		{
			PropertyDescriptor backColorProperty;
			PropertyDescriptor foreColorProperty;
			PropertyDescriptor alignmentProperty;

			if( !m_ambientnessChecked )
			{
				m_ambientnessChecked = true;

				backColorProperty = TypeDescriptor.GetProperties( this )[ "BackColor" ];
				if( backColorProperty != null
					&& backColorProperty.ShouldSerializeValue( this ) )
					m_useCellBackColor = false;

				foreColorProperty = TypeDescriptor.GetProperties( this )[ "ForeColor" ];
				if( foreColorProperty != null
					&& foreColorProperty.ShouldSerializeValue( this ) )
					m_useCellForeColor = false;

				alignmentProperty = TypeDescriptor.GetProperties( this )[ "CheckAlign" ];
				if( alignmentProperty != null
					&& alignmentProperty.ShouldSerializeValue( this ) )
					m_useCellAlignment = false;
			}

			// If all three properties were set on the control, the merged style is not even
			// fetched.
			if( !m_useCellBackColor
				&& !m_useCellForeColor
				&& !m_useCellAlignment )
				return;

			StatelessVisualGridElementStyle cellStyle = 
				cell.GetMergedDisplayVisualStyle();

			// Any other ArgumentException aborts the remaining steps silently. Properties already
			// assigned by then keep their new values.
			try
			{
				// For some reasons, when the style contains a Color.Empty.BackColor, a FromArgb(0) will be assigned
				// to the editor, instead of an Empty Color.
				// A 'value of 0 is not valid for 'argb', argument name: value'.
				// So, we must be able to tell if the color was brought from the merged cell style
				// or if it's simply from the GridCheckBox's default value.
				// If it's from the merged cell style, we must apply Color.FromArgb( 255, color.R, color.G, color.B )
				// instead of Color.FromArgb( color.A, color.R, color.G, color.B ).
				if( m_useCellBackColor )
				{
					Color cellBackColor = cellStyle.BackColor;

					try
					{
						this.BackColor = cellBackColor;
					}
					catch( ArgumentException )
					{
						this.BackColor = Color.FromArgb( 255, cellBackColor );
					}
				}

				if( m_useCellForeColor )
				{
					Color cellForeColor = cellStyle.ForeColor;

					try
					{
						this.ForeColor = cellForeColor;
					}
					catch( ArgumentException )
					{
						// Same fallback as the back color: if the setter rejects the color, it is
						// retried with alpha forced to 255.
						this.ForeColor = Color.FromArgb( 255, cellForeColor );
					}
				}
				// Maps the style's separate horizontal and vertical alignments onto one
				// ContentAlignment. Default counts as Center on both axes. The result is applied
				// to CheckAlign only when m_useCellAlignment is true.
				ContentAlignment alignment = ContentAlignment.MiddleCenter;

				switch( cellStyle.HorizontalAlignment )
				{
					case HorizontalAlignment.Center:
					case HorizontalAlignment.Default:
						switch( cellStyle.VerticalAlignment )
						{
							case VerticalAlignment.Default:
							case VerticalAlignment.Center:
								alignment = ContentAlignment.MiddleCenter;
								break;

							case VerticalAlignment.Bottom:
								alignment = ContentAlignment.BottomCenter;
								break;

							case VerticalAlignment.Top:
								alignment = ContentAlignment.TopCenter;
								break;
						}

						break;

					case HorizontalAlignment.Left:
						switch( cellStyle.VerticalAlignment )
						{
							case VerticalAlignment.Default:
							case VerticalAlignment.Center:
								alignment = ContentAlignment.MiddleLeft;
								break;

							case VerticalAlignment.Bottom:
								alignment = ContentAlignment.BottomLeft;
								break;

							case VerticalAlignment.Top:
								alignment = ContentAlignment.TopLeft;
								break;
						}

						break;

					case HorizontalAlignment.Right:
						switch( cellStyle.VerticalAlignment )
						{
							case VerticalAlignment.Default:
							case VerticalAlignment.Center:
								alignment = ContentAlignment.MiddleRight;
								break;

							case VerticalAlignment.Bottom:
								alignment = ContentAlignment.BottomRight;
								break;

							case VerticalAlignment.Top:
								alignment = ContentAlignment.TopRight;
								break;
						}

						break;
				}

				if( m_useCellAlignment )
					this.CheckAlign = alignment;
			}
			catch( ArgumentException )
			{
			}
		}


		/// <summary>
		/// Maps cell values to and from CheckState. Its only state records whether the last
		/// Indeterminate came from DBNull, so GetControlValue can return the same kind of empty
		/// value.
		/// </summary>
		class CheckBoxCellEditor : ICellEditor
		{
			public CheckBoxCellEditor( GridCheckBox gridCheckBox )
			{
				m_gridCheckBox = gridCheckBox;
			}

			#region ICellEditor Members

			/// <summary>
			/// The flag is cleared first so a DBNull flag from an earlier cell never outlives a new
			/// value. null and DBNull both show Indeterminate. Any other value is converted to
			/// bool: true gives Checked, false gives Unchecked.
			/// </summary>
			public void SetControlValue( object value, IFormatProvider customFormatProvider )
			{
				m_valueWasDBNull = false;

				if( value == null )
				{
					// Reset state
					m_gridCheckBox.CheckState = CheckState.Indeterminate;
					return;
				}

				if( value == DBNull.Value )
				{
					m_valueWasDBNull = true;
					m_gridCheckBox.CheckState = CheckState.Indeterminate;
					return;
				}

				bool booleanValue = (bool) XceedConvert.ChangeType( value,
					SystemTypes.BooleanType, customFormatProvider );

				m_gridCheckBox.CheckState = booleanValue ? CheckState.Checked : CheckState.Unchecked;
			}

			/// <summary>
			/// Checked and Unchecked return a bool whatever type the cell value had. Indeterminate
			/// returns DBNull only when the last value set was DBNull, otherwise null.
			/// </summary>
			public object GetControlValue()
			{
				switch( m_gridCheckBox.CheckState )
				{
					case CheckState.Checked:
						return true;

					case CheckState.Unchecked:
						return false;

					default:
						if( m_valueWasDBNull == true )
							return DBNull.Value;
						else
							return null;
				}
			}

			/// <summary>
			/// Only restyles the control; the value is loaded separately through SetControlValue.
			/// </summary>
			public void ActivateControl( Cell cell )
			{
				// Cell color
				m_gridCheckBox.ApplyCellStyle( cell );
			}

			/// <summary>
			/// Only the Space key starts editing; IsActivationChar rejects every character.
			/// </summary>
			public bool IsActivationKey( Keys keyData )
			{
				return ( keyData == System.Windows.Forms.Keys.Space );
			}

			public bool IsActivationChar( char charCode )
			{
				return false;
			}

			public bool IsInputKey( Keys keyData )
			{
				return m_gridCheckBox.InternalIsInputKey( keyData );
			}

			public bool IsInputChar( char charCode )
			{
				return m_gridCheckBox.InternalIsInputChar( charCode );
			}

			public Control Control
			{
				get
				{
					return m_gridCheckBox;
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
			/// The fixed 13-pixel size matches the box size used when FitToCell is false.
			/// </summary>
			public int GetFittedWidth()
			{
				return 13;
			}

			public int GetFittedHeight( AutoHeightMode mode )
			{
				return 13;
			}

			#endregion

			private GridCheckBox m_gridCheckBox;
			private bool m_valueWasDBNull;
		}

		/// <summary>
		/// Set on the first ApplyCellStyle call so the explicit-property test runs once.
		/// </summary>
		private bool m_ambientnessChecked;
		private CheckBoxCellEditor m_cellEditor;
		/// <summary>
		/// Each of these three stays true unless that first test finds the matching property
		/// explicitly set on the control.
		/// </summary>
		private bool m_useCellBackColor = true;
		private bool m_useCellForeColor = true;
		private bool m_useCellAlignment = true;
		private bool m_fitToCell = true;
	}
}

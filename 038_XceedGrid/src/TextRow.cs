using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using Xceed.Grid.Reporting;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
	/// <summary>
	/// Represents a DataRow used to display text.
	/// </summary>
	[DefaultProperty( "Text" )]
	public class TextRow : Row
	{
		#region Text Property

		/// <summary>
		/// Retrieves or sets the text for this TextRow object.
		/// </summary>
		[Description( "The text of the TextRow object." )]
		[Category( "Appearance" )]
		[System.ComponentModel.AmbientValue( null )]
		[Localizable( true )]
		[ApplyToDesigner( true )]
		public string Text
		{
			get
			{
				object objValue = this.GetPropertyValue( TextRow.TextPropertyKey );
				if( objValue != Xceed.Grid.GridElementBase.PropertyNotSetObject )
					return (string)objValue;

				return this.DefaultText;
			}
			set
			{
				if( value == null )
				{
					this.ResetText();
					return;
				}

				if( this.IsPropertyDefined( TextRow.TextPropertyKey ) &&
					value.Equals( this.GetPropertyValue( TextRow.TextPropertyKey ) ) )
					return;

				this.SetPropertyValue( TextRow.TextPropertyKey, value );

				this.SmartInvalidate( false, true );
				this.OnTextChanged( EventArgs.Empty );
			}
		}

		protected virtual string DefaultText
		{
			get
			{
				return string.Empty;
			}
		}

		public void ResetText()
		{
			if( this.IsPropertyDefined( TextRow.TextPropertyKey ) )
			{
				this.RemovePropertyValue( TextRow.TextPropertyKey );

				this.SmartInvalidate( false, true );
				this.OnTextChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeText()
		{
			return this.IsPropertyDefined( TextRow.TextPropertyKey );
		}

		private static readonly object TextPropertyKey = new object();

		#endregion

		#region TextChanged Event

		/// <summary>
		/// Raised when the value of the Text property is changed.
		/// </summary>
		[Description( "Raised when the value of the Text property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler TextChanged
		{
			add
			{
				this.AddHandler( TextRow.TextChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( TextRow.TextChangedEventKey, value );
			}
		}

		protected virtual void OnTextChanged( EventArgs e )
		{
			this.RaiseEvent( TextRow.TextChangedEventKey, e );
		}

		private static readonly object TextChangedEventKey = new object();

		#endregion

		#region Constructor

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.TextRow"/> class.
		/// </summary>
		public TextRow()
			: base()
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.TextRow"/> class.
		/// </summary>
		/// <param name="text">The text to display in TextRow object.</param>
		public TextRow( string text )
			: this()
		{
			if( text == null )
				throw new ArgumentNullException( "text" );

			this.Text = text;
		}

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.TextRow"/> class.
		/// </summary>
		/// <param name="rowSelector">The <see cref="Xceed.Grid.RowSelector"/> associated to this row.</param>
		public TextRow( RowSelector rowSelector )
			: base( rowSelector )
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="Xceed.Grid.TextRow"/> class by using a template.
		/// </summary>
		/// <param name="template">The <see cref="Xceed.Grid.TextRow"/> object used to create the new instance.</param>
		protected TextRow( TextRow template )
			: base( template )
		{
		}

		#endregion

		#region CreateInstance Method

		protected internal override Row CreateInstance()
		{
			return new TextRow( this );
		}

		#endregion

		#region GetFittedHeight Method

		protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
		{
			if( mode == AutoHeightMode.None )
				throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

			//We add 2 more pixels since we also draw a 1-pixel margin for both the top and the bottom.
			return ( int )( double )Math.Ceiling( ( double )this.Font.GetHeight( graphics ) ) + 2;
		}

		#endregion

		#region PaintForeground Method

		protected internal override void PaintForeground( GridPaintEventArgs e )
		{
			string text = this.Text;

			if( text.Length != 0 )
			{
				using( Brush brush = new SolidBrush( e.DisplayVisualStyle.ForeColor ) )
				{
					StatelessVisualGridElementStyle style = e.DisplayVisualStyle;

					using( StringFormat stringFormat = this.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap,
							style.ClipPartialLine, style.Trimming ) )
					{
						//We add 1 more pixel to also draw a 1-pixel margin for the left.
						Rectangle displayRectangle = e.DisplayRectangle;
						displayRectangle.Width -= 2;
						displayRectangle.X += 1;
						//We add 1 more pixel to also draw a 1-pixel margin for the top.
						displayRectangle.Height -= 2;
						displayRectangle.Y += 1;

						e.Graphics.DrawString( text, style.Font, brush, displayRectangle, stringFormat );
					}
				}
			}
		}

		#endregion
	}
}

/*
 * Holds the optional appearance settings of a GroupByRow (cell back color, fore color, font and
 * layout) and copies the ones that are set onto a row in Apply. Each setting lives in the
 * inherited Properties bag under its own static key object. A missing key means the setting is not
 * set, and the getter then falls back to a virtual Default value that subclasses can override.
 * Setters and Reset methods raise the setting's own changed event, whose handler then calls
 * OnStyleChanged so listeners on the whole style hear of it too. The Xml wrapper properties and
 * ShouldSerialize methods keep unset values out of XML and designer output.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using ComponentModelSerialization = System.ComponentModel;
using Xceed.Utils.XmlSerialization;
using Xceed.Editors;
using System.ComponentModel;
using System.Security.Permissions;

namespace Xceed.Grid
{
  ///<summary>
  ///	Provides information about the visual appearance of a <see cref="GroupByRow"></see>
  ///</summary>
	public class GroupByRowStyle : VisualGridElementStyle
	{
		#region CellBackColor Property

		/// <summary>
		/// A private identity object used only as the key into Properties; being static, the one
		/// key is shared by all instances, while each instance's bag holds its own value.
		/// </summary>
		private static readonly object CellBackColorPropertyKey = new object();

		[XmlIgnore]
		public Color CellBackColor
		{
			get
			{
				// Key absence, not a special color value, marks the setting as unset, so a
				// Color.Empty stored explicitly still counts as defined.
				if( Properties.Contains( CellBackColorPropertyKey ) )
					return ( Color )Properties[ CellBackColorPropertyKey ];

				return this.DefaultCellBackColor;
			}

			// Assigning the value the getter already returns as the default still stores it, so
			// the setting becomes defined and the event fires; only a repeat of an already stored
			// value is skipped.
			set
			{
				//If the property is already set to the proposed value, 
				//we do not need to do anything.
				if( Properties.Contains( CellBackColorPropertyKey ) 
					&& ( Color ) Properties[ CellBackColorPropertyKey ] == value )
				{
					return;
				}

				//Set the property                  
				Properties[ CellBackColorPropertyKey ] = value;

				// Raised only after the new value is stored, so handlers that read CellBackColor
				// see the new color.
				this.OnCellBackColorChanged( EventArgs.Empty );
			}
		}

		protected virtual Color DefaultCellBackColor
		{
			get
			{
				return Color.Empty;
			}
		}

		/// <summary>
		/// Apply copies the back color to a row only when this is true.
		/// </summary>
		[XmlIgnore,
		Browsable( false )]
		public bool IsCellBackColorDefined
		{
			get
			{
				return Properties.Contains( CellBackColorPropertyKey );
			}
		}

		/// <summary>
		/// Removing the key returns the getter to DefaultCellBackColor; when nothing was stored, no
		/// event is raised.
		/// </summary>
		public void ResetCellBackColor()
		{
			if( Properties.Contains( CellBackColorPropertyKey ) )
			{
				Properties.Remove( CellBackColorPropertyKey );
				this.OnCellBackColorChanged( EventArgs.Empty );
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeCellBackColor()
		{
			return this.IsCellBackColorDefined;
		}

		[Description( "Raised when the value of the CellBackColor property is changed" ),
		Category( "Property Changed" )]
		public event EventHandler CellBackColorChanged;

		/// <summary>
		/// Raises the per-property event first, then the style-wide OnStyleChanged; an override
		/// that skips this base call loses both notifications.
		/// </summary>
		protected virtual void OnCellBackColorChanged( EventArgs e )
		{
			if( this.CellBackColorChanged != null )
				this.CellBackColorChanged( this, e );

			this.OnStyleChanged( e );
		}


		/// <summary>
		/// Color is marked XmlIgnore, so XmlSerializer reads and writes this XmlColor wrapper
		/// instead; the setter goes through CellBackColor, so loading XML marks the setting defined
		/// and raises the changed event.
		/// </summary>
		[XmlElement( "CellBackColor" )]
		[ComponentModelSerialization.DesignerSerializationVisibility( ComponentModelSerialization.DesignerSerializationVisibility.Hidden )]
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public XmlColor XmlCellBackColor
		{
			get
			{
				return new XmlColor( this.CellBackColor );
			}

			set
			{
				this.CellBackColor = value.ToColor();
			}
		}

		/// <summary>
		/// Mirrors ShouldSerializeCellBackColor so the XML element is written only when a color was
		/// set, not for the default.
		/// </summary>
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeXmlCellBackColor()
		{
			return this.ShouldSerializeCellBackColor();
		}
		#endregion

		#region CellForeColor Property

		/// <summary>
		/// Same pattern as the back color: presence of this key in Properties means the fore color
		/// was set explicitly, and Apply copies it only then.
		/// </summary>
		private static readonly object CellForeColorPropertyKey = new object();

		[XmlIgnore]
		public Color CellForeColor
		{
			get
			{
				if( Properties.Contains( CellForeColorPropertyKey ) )
					return ( Color )Properties[ CellForeColorPropertyKey ];

				return this.DefaultCellForeColor;
			}

			set
			{
				//If the property is already set to the proposed value, 
				//we do not need to do anything.
				if( Properties.Contains( CellForeColorPropertyKey ) 
					&& ( Color ) Properties[ CellForeColorPropertyKey ] == value )
				{
					return;
				}

				//Set the property                  
				Properties[ CellForeColorPropertyKey ] = value;

				this.OnCellForeColorChanged( EventArgs.Empty );
			}
		}

		protected virtual Color DefaultCellForeColor
		{
			get
			{
				return Color.Empty;
			}
		}

		[XmlIgnore,
		Browsable( false )]
		public bool IsCellForeColorDefined
		{
			get
			{
				return Properties.Contains( CellForeColorPropertyKey );
			}
		}

		public void ResetCellForeColor()
		{
			if( Properties.Contains( CellForeColorPropertyKey ) )
			{
				Properties.Remove( CellForeColorPropertyKey );
				this.OnCellForeColorChanged( EventArgs.Empty );
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeCellForeColor()
		{
			return this.IsCellForeColorDefined;
		}

		[Description( "Raised when the value of the CellForeColor property is changed" ),
		Category( "Property Changed" )]
		public event EventHandler CellForeColorChanged;

		protected virtual void OnCellForeColorChanged( EventArgs e )
		{
			if( this.CellForeColorChanged != null )
				this.CellForeColorChanged( this, e );

			this.OnStyleChanged( e );
		}

		[XmlElement( "CellForeColor" )]
		[ComponentModelSerialization.DesignerSerializationVisibility( ComponentModelSerialization.DesignerSerializationVisibility.Hidden )]
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public XmlColor XmlCellForeColor
		{
			get
			{
				return new XmlColor( this.CellForeColor );
			}

			set
			{
				this.CellForeColor = value.ToColor();
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeXmlCellForeColor()
		{
			return this.ShouldSerializeCellForeColor();
		}
		#endregion

		#region CellFont Property

		private static readonly object CellFontPropertyKey = new object();

		[XmlIgnore]
		[Category( "Appearance" )]
		[Description( "The font of the cells of the GroupByRow." )]
		[Localizable( true )]
		[ApplyToDesigner( true )]
		[AmbientValue(null)]
		public Font CellFont
		{
			get
			{
				if( Properties.Contains( CellFontPropertyKey ) )
					return ( Font )Properties[ CellFontPropertyKey ];

				return this.DefaultCellFont;
			}

			// Null is treated as a reset rather than stored, so Properties never holds a null
			// font; for example, CellFont = null after a font was set removes the entry and raises
			// CellFontChanged once.
			set
			{
				// It should never be null
				if( value == null )
				{
					this.ResetCellFont();
					return;
				}

				//If the property is already set to the proposed value, 
				//we do not need to do anything.
				if( Properties.Contains( CellFontPropertyKey ) 
					&& ( Font )Properties[ CellFontPropertyKey ] == value )
				{
					return;
				}

				// The check above uses ==, which for Font compares references, so assigning a new
				// Font object with the same family and size still stores it and raises the event.
				Properties[ CellFontPropertyKey ] = value;
				this.OnCellFontChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// A null default means an unset CellFont reads as null, which XmlCellFont turns into a
		/// null element.
		/// </summary>
		protected virtual Font DefaultCellFont
		{
			get
			{
				return null;
			}
		}

		[XmlIgnore,
		Browsable( false )]
		public bool IsCellFontDefined
		{
			get
			{
				return Properties.Contains( CellFontPropertyKey );
			}
		}

		public void ResetCellFont()
		{
			if( this.Properties.Contains( CellFontPropertyKey ) )
			{
				this.Properties.Remove( CellFontPropertyKey );
				this.OnCellFontChanged( EventArgs.Empty );
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeCellFont()
		{
			return this.IsCellFontDefined;
		}

		[Description( "Raised when the value of the CellFont property is changed." ),
		Category( "Property Changed" )]
		public event EventHandler CellFontChanged;

		protected virtual void OnCellFontChanged( EventArgs e )
		{
			if( this.CellFontChanged != null )
				this.CellFontChanged( this, e );

			this.OnStyleChanged( e );
		}

		/// <summary>
		/// IsNullable lets XmlSerializer write and read an explicit null; a null read back goes
		/// through the CellFont setter and therefore resets the font.
		/// </summary>
		[XmlElement( "CellFont", IsNullable = true )]
		[ComponentModelSerialization.DesignerSerializationVisibility( ComponentModelSerialization.DesignerSerializationVisibility.Hidden )]
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public XmlFont XmlCellFont
		{
			get
			{
				if( this.CellFont != null )
					return new XmlFont( this.CellFont );
				else
					return null;
			}

			set
			{
				this.CellFont = ( value == null ) ? null : value.ToFont();
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeXmlCellFont()
		{
			return this.ShouldSerializeCellFont();
		}
		#endregion

		#region CellLayout Property

		private static readonly object CellLayoutPropertyKey = new object();

		/// <summary>
		/// Unlike the color and font settings, this enum is serialized directly, with no XmlIgnore
		/// and no wrapper property.
		/// </summary>
		public GroupByCellLayout CellLayout
		{
			get
			{
				if( Properties.Contains( CellLayoutPropertyKey ) )
					return ( GroupByCellLayout ) Properties[ CellLayoutPropertyKey ];

				return this.DefaultCellLayout;
			}

			set
			{
				//If the property is already set to the proposed value, 
				//we do not need to do anything.
				if( Properties.Contains( CellLayoutPropertyKey ) 
					&& ( GroupByCellLayout ) Properties[ CellLayoutPropertyKey ] == value )
				{
					return;
				}

				//Set the property                  
				Properties[ CellLayoutPropertyKey ] = value;

				this.OnCellLayoutChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// An unset layout reads as Hierarchical, but Apply pushes only defined values, so this
		/// default never overwrites a row's layout.
		/// </summary>
		protected virtual GroupByCellLayout DefaultCellLayout
		{
			get
			{
				return GroupByCellLayout.Hierarchical;
			}
		}

		[Browsable( false ), XmlIgnore]
		public bool IsCellLayoutDefined
		{
			get
			{
				return Properties.Contains( CellLayoutPropertyKey );
			}
		}

		[Description( "Raised when the value of the CellLayout property is changed" ),
		Category( "Property Changed" )]
		public event EventHandler CellLayoutChanged;

		public void ResetCellLayout()
		{
			if( Properties.Contains( CellLayoutPropertyKey ) )
			{
				Properties.Remove( CellLayoutPropertyKey );
				this.OnCellLayoutChanged( EventArgs.Empty );
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeCellLayout()
		{
			return this.IsCellLayoutDefined;
		}

		protected virtual void OnCellLayoutChanged( EventArgs e )
		{
			if( this.CellLayoutChanged != null )
				this.CellLayoutChanged( this, e );

			this.OnStyleChanged( e );
		}
		#endregion


		public GroupByRowStyle()
		{
		}

		/// <summary>
		/// base.Apply runs first for every element, so inherited settings are applied even when the
		/// element is not a GroupByRow and the method returns early. Only defined settings are
		/// copied, so an unset one leaves the row's current value unchanged.
		/// </summary>
		public override void Apply( GridElement element )
		{
			base.Apply( element );

			GroupByRow groupByRow = element as GroupByRow;

			if( groupByRow == null )
				return;

			if( this.IsCellBackColorDefined )
				groupByRow.CellBackColor = this.CellBackColor;

			if( this.IsCellForeColorDefined )
				groupByRow.CellForeColor = this.CellForeColor;
      
      if( this.IsCellFontDefined )
        groupByRow.CellFont = this.CellFont;

			if( this.IsCellLayoutDefined )
				groupByRow.CellLayout = this.CellLayout;
		}

		/// <summary>
		/// Goes through the protected copy constructor so the copy keeps this runtime type.
		/// </summary>
		public override object Clone()
		{
			return new GroupByRowStyle( this );
		}


		/// <summary>
		/// Adds no copying of its own; what a clone carries over is decided by the base copy
		/// constructor.
		/// </summary>
		protected GroupByRowStyle( GroupByRowStyle groupByRowStyle )
			: base( groupByRowStyle )
		{
			;
		}
	}
}

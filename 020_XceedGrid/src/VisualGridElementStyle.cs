/*
 * Adds a hot-state style to the general visual style. HotVisualStyle is a nested
 * StatelessVisualGridElementStyle kept in the inherited Properties bag and created from
 * DefaultHotVisualStyle the first time it is read. A hot style counts as defined only when it is
 * stored and differs from the default, so merely reading it does not mark it as set. Apply clones
 * a defined hot style onto a VisualGridElement, and Clone, Equals and GetHashCode include it
 * alongside the base settings.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Xceed.Editors;
using Xceed.Utils.XmlSerialization;
using Xceed.Utils.Data;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;

namespace Xceed.Grid
{
  ///<summary>
  ///	Provides information about the visual appearance of a <see cref="VisualGridElement"></see>.
  ///</summary>
	[DesignerAttribute( "Xceed.Grid.Design.VisualGridElementStyleDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
	public class VisualGridElementStyle : StatelessVisualGridElementStyle
	{
		public VisualGridElementStyle()
		{
		}

		/// <summary>
		/// A source hot style that differs from the default is cloned, so the two styles never
		/// share one nested instance; otherwise the key is removed so this object builds its own
		/// default on first read.
		/// </summary>
		protected VisualGridElementStyle(
			VisualGridElementStyle visualGridElementStyle )
			: base( visualGridElementStyle )
		{
			if( visualGridElementStyle.ShouldSerializeHotVisualStyle() )
			{
				this.HotVisualStyle = ( StatelessVisualGridElementStyle )visualGridElementStyle.HotVisualStyle.Clone();
			}
			else
			{
				Properties.Remove( HotVisualStylePropertyKey );
			}
		}

		#region HotVisualStyle Property

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[
		Category( "Appearance" ),
		Description( "Represents the style of a VisualGridElement in a hot state." ),
		ApplyToDesigner( false ),
		TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )
		]
		public StatelessVisualGridElementStyle HotVisualStyle
		{
			get
			{
				// Caching the default on first read makes later reads return the same instance, so
				// changes made on the returned object stick, which Content designer serialization
				// depends on.
				if( !Properties.Contains( VisualGridElementStyle.HotVisualStylePropertyKey ) )
				{
					StatelessVisualGridElementStyle defaultStyle = this.DefaultHotVisualStyle;
					Properties[ VisualGridElementStyle.HotVisualStylePropertyKey ] = defaultStyle;
					return defaultStyle;
				}

				return ( StatelessVisualGridElementStyle )Properties[ VisualGridElementStyle.HotVisualStylePropertyKey ];
			}

			set
			{
				// Order matters: a value equal to the default becomes a reset before the
				// stored-value check, so assigning a fresh default removes a custom style and
				// raises the event instead of storing a copy of the default.
				if( value == null )
					throw new ArgumentNullException( "value", "HotVisualStyle cannot be null." );

				if( value.Equals( this.DefaultHotVisualStyle ) )
				{
					//Remove the property
					this.ResetHotVisualStyle();
					return;
				}

				//If the property is already set to the proposed value, 
				//we do not need to do anything.
				if( Properties.Contains( VisualGridElementStyle.HotVisualStylePropertyKey )
					&& value.Equals( Properties[ VisualGridElementStyle.HotVisualStylePropertyKey ] ) )
				{
					return;
				}

				//Set the property                  
				Properties[ VisualGridElementStyle.HotVisualStylePropertyKey ] = value;
				this.OnHotVisualStyleChanged( EventArgs.Empty );
			}
		}

		protected virtual StatelessVisualGridElementStyle DefaultHotVisualStyle
		{
			get
			{
				return new StatelessVisualGridElementStyle();
			}
		}

		[
		XmlIgnore,
		Browsable( false )
		]
		public bool IsHotVisualStyleDefined
		{
			get
			{
				return this.ShouldSerializeHotVisualStyle();
			}
		}

		private static readonly object HotVisualStylePropertyKey = new object();

		public void ResetHotVisualStyle()
		{
			if( this.ShouldSerializeHotVisualStyle() )
			{
				Properties.Remove( VisualGridElementStyle.HotVisualStylePropertyKey );
				this.OnHotVisualStyleChanged( EventArgs.Empty );
			}
		}

		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeHotVisualStyle()
		{
			// Compares against a newly built default, so a stored style whose settings all equal
			// the default values no longer counts as defined.
			if( Properties.Contains( VisualGridElementStyle.HotVisualStylePropertyKey )
				&& !( ( StatelessVisualGridElementStyle )Properties[ VisualGridElementStyle.HotVisualStylePropertyKey ] ).Equals( this.DefaultHotVisualStyle ) )
			{
				return true;
			}

			return false;
		}


		[Description( "Raised when the value of the HotVisualStyle property is changed." ),
		Category( "Property Changed" )]
		public event EventHandler HotVisualStyleChanged;

		protected virtual void OnHotVisualStyleChanged( EventArgs e )
		{
			if( this.HotVisualStyleChanged != null )
				this.HotVisualStyleChanged( this, e );

			this.OnStyleChanged( e );
		}
		#endregion


		/// <summary>
		/// The clone keeps later edits to the element's hot style from changing this style, and the
		/// reverse.
		/// </summary>
		public override void Apply( GridElement element )
		{
			base.Apply( element );

			VisualGridElement visualElement = element as VisualGridElement;
			if( visualElement != null )
			{
				if( this.IsHotVisualStyleDefined )
					visualElement.HotVisualStyle = ( StatelessVisualGridElementStyle )HotVisualStyle.Clone();
			}
		}

		public override object Clone()
		{
			return new VisualGridElementStyle( this );
		}

		public override bool Equals( object obj )
		{
			VisualGridElementStyle visualGridElementStyle = obj as VisualGridElementStyle;

			if( visualGridElementStyle == null )
				return false;

			// Reading HotVisualStyle on both objects stores a default entry in either bag if none
			// was there; that entry does not change IsHotVisualStyleDefined.
			if( !this.HotVisualStyle.Equals( visualGridElementStyle.HotVisualStyle ) )
				return false;

			return base.Equals( obj );
		}

		/// <summary>
		/// XORs in the nested style's hash so the hot style, which Equals also compares, affects
		/// the result.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode()
				^ this.HotVisualStyle.GetHashCode();
		}
	}
}

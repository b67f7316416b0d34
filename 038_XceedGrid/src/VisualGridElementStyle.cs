using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;						//to access Gradient Map 

namespace Xceed.Grid
{
  /// <summary>
  /// Represents the visual style for a VisualGridElement.
  /// </summary>
  [Designer( "Xceed.Grid.Design.VisualGridElementStyleDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class VisualGridElementStyle : StatelessVisualGridElementStyle
  {
    /// <summary>
    /// Keys the hot style in the inherited Properties bag; the value is stored only when read or
    /// set, so a missing key means the style is still at its default.
    /// </summary>
    private static readonly object HotVisualStylePropertyKey = new object();

    public VisualGridElementStyle()
    {
    }

    /// <summary>
    /// Copy constructor used by Clone. It deep-copies the hot style only when it differs from the
    /// default, so the copy never shares a hot style with the source.
    /// </summary>
    protected VisualGridElementStyle( VisualGridElementStyle visualGridElementStyle )
      : base( visualGridElementStyle )
    {
      if( visualGridElementStyle.ShouldSerializeHotVisualStyle() )
      {
        this.HotVisualStyle = (StatelessVisualGridElementStyle)( visualGridElementStyle.HotVisualStyle.Clone() );
      }
      else
      {
        // Clears any hot style the base copy may have carried, so the copy reads back as the
        // default.
        this.Properties.Remove( HotVisualStylePropertyKey );
      }
    }

    /// <summary>
    /// Gets or sets the style of a visual element in it's hot state.
    /// </summary>
    [Description( "Represents the style of a VisualGridElement in a hot state." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    public StatelessVisualGridElementStyle HotVisualStyle
    {
      get
      {
        // On first read the default is created and stored, so the caller can change that object in
        // place and later reads return the same object.
        if( this.Properties.Contains( HotVisualStylePropertyKey ) == false )
        {
          StatelessVisualGridElementStyle hotVisualStyle = this.DefaultHotVisualStyle;
          this.Properties[ HotVisualStylePropertyKey ] = hotVisualStyle;
          return hotVisualStyle;
        }

        return (StatelessVisualGridElementStyle)this.Properties[ HotVisualStylePropertyKey ];
      }

      set
      {
        if( value == null )
          throw new ArgumentNullException( "value", "HotVisualStyle cannot be null." );

        // Assigning a value equal to the default removes the stored entry instead of keeping it,
        // so IsHotVisualStyleDefined stays false for it.
        if( value.Equals( this.DefaultHotVisualStyle ) )
        {
          this.ResetHotVisualStyle();
          return;
        }

        if( this.Properties.Contains( HotVisualStylePropertyKey ) )
        {
          // Assigning an equal style is ignored and raises no change event.
          if( value.Equals( this.Properties[ HotVisualStylePropertyKey ] ) )
            return;
        }

        this.Properties[ HotVisualStylePropertyKey ] = value;

        this.OnHotVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Gets the default HotVisualStyle.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultHotVisualStyle
    {
      get
      {
        // Returns a new instance on each read, so callers compare with Equals and never by
        // reference.
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// Gets a value indicating whether the HotVisualStyle property has been modified and should be serialized.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsHotVisualStyleDefined
    {
      get
      {
        return this.ShouldSerializeHotVisualStyle();
      }
    }

    /// <summary>
    /// Resets the HotVisualStyle property to its default value.
    /// </summary>
    public void ResetHotVisualStyle()
    {
      if( this.ShouldSerializeHotVisualStyle() )
      {
        this.Properties.Remove( HotVisualStylePropertyKey );
        this.OnHotVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Determines whether the HotVisualStyle property should be serialized.
    /// </summary>
    /// <remarks>
    /// This method is not intended for general use.
    /// </remarks>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeHotVisualStyle()
    {
      // A stored entry alone is not enough, because the getter stores the default on first read;
      // the entry must also differ from the default.
      if( ( this.Properties.Contains( HotVisualStylePropertyKey ) )
      && ( ( this.HotVisualStyle.Equals( this.DefaultHotVisualStyle ) ) == false ) )
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Occurs when the value of the HotVisualStyle property is changed.
    /// </summary>
    [Description( "Raised when the value of the HotVisualStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler HotVisualStyleChanged;

    /// <summary>
    /// Raises the HotVisualStyleChanged event.
    /// </summary>
    /// <param name="e">An EventArgs that contains the event data.</param>
    protected virtual void OnHotVisualStyleChanged( EventArgs e )
    {
      if( this.HotVisualStyleChanged != null )
      {
        this.HotVisualStyleChanged( this, e );
      }

      // Any hot style change is also reported as a general style change.
      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Ensures the style of the grid element is set to the style in this instance.
    /// </summary>
    public override void Apply( GridElement element )
    {
      base.Apply( element );

      VisualGridElement visualElement = element as VisualGridElement;

      // The hot style is copied only when it differs from the default, and each element gets its
      // own clone so later edits do not spread between elements.
      if( ( visualElement != null ) && ( this.IsHotVisualStyleDefined ) )
      {
        visualElement.HotVisualStyle = (StatelessVisualGridElementStyle)( this.HotVisualStyle.Clone() );
      }
    }

    /// <summary>
    /// Creates a new VisualGridElementStyle that is a copy of the current instance.
    /// </summary>
    /// <returns>A new VisualGridElementStyle that is a copy of this instance.</returns>
    public override object Clone()
    {
      return new VisualGridElementStyle( this );
    }

    /// <summary>
    /// Determines whether the specified Object is equal to the current Object.
    /// </summary>
    /// <param name="obj">The Object to compare with the current Object.</param>
    /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
    public override bool Equals( Object obj )
    {
      VisualGridElementStyle style = obj as VisualGridElementStyle;
      if( style == null )
        return false;

      // Reading HotVisualStyle here can store a default in either style's property bag, but that
      // stored default still compares equal.
      if( !this.HotVisualStyle.Equals( style.HotVisualStyle ) )
        return false;

      return base.Equals( obj );
    }

    /// <summary>
    /// Generates a unique hash code for the current VisualGridElementStyle.
    /// </summary>
    /// <returns>The hash code generated for the current VisualGridElementStyle.</returns>
    public override int GetHashCode()
    {
      // Equal styles give equal hash codes, since both parts come from values that Equals also
      // compares.
      return base.GetHashCode() ^ this.HotVisualStyle.GetHashCode();
    }
  }
}

/*
 * An ordered collection of GradientStop items built on CollectionBase. Add requires each stop's
 * offset to be no lower than the last one, so GetOffsetColorPairs returns parallel offset and
 * color arrays in that order. Two lists are equal when their stops are equal position by position.
 * The hash is the XOR of the element hashes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using Xceed.Utils.Data;

namespace Xceed.Grid
{
  /// <summary>
  /// A collection of GradientStop items.
  /// </summary>

  [Editor( "Xceed.Grid.Design.GradientStopsUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
  public class GradientStopList : CollectionBase
  {
    public GradientStopList()
    {
    }

    public int IndexOf( GradientStop gradientStop )
    {
      // Compares items with the == operator, whereas Equals below calls Equals on each element.
      int count = this.Count;

      for( int i = 0; i < count; i++ )
      {
        GradientStop tmpGradientStop = this[i];

        if( gradientStop == tmpGradientStop )
        {
          return i;
        }
      }

      return -1;
    }

    public GradientStop this[ int index ]
    {
      get
      {
        return ( GradientStop )( this.List[ index ] );
      }
    }

    public bool Contains( GradientStop gradientStop )
    {
      if( this.IndexOf( gradientStop ) == -1 )
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// CollectionBase calls this before an item is inserted, so a null value is rejected before it
    /// enters the list.
    /// </summary>
    protected override void OnInsert( int index, object value )
    {
      base.OnInsert( index, value );

      GradientStop gradientStop = ( GradientStop )value;

      if( gradientStop == null )
      {
        throw new ArgumentNullException( "gradientStop", "Impossible to add a null GradientStop to the collection." );
      }
    }

    public int Add( GradientStop gradientStop )
    {
      int count = this.Count;

      // The new stop is compared only with the last stop. Example: with stops at 0.0 and 0.5,
      // adding 0.5 is accepted and adding 0.3 throws.
      if( ( count > 0 ) && ( gradientStop.Offset < this[count - 1].Offset ) )
      {
        throw new ArgumentOutOfRangeException( "gradientStop", gradientStop, "The gradient stop's offset must be greater than or equal to the offset of the last gradient stop added." );
      }

      int index = this.List.Add( gradientStop );
      return index;
    }

    public void Remove( GradientStop gradientStop )
    {
      int index = this.IndexOf( gradientStop );

      // A stop that is not found throws instead of being ignored.
      if( index == -1 )
      {
        throw new InvalidOperationException( "No matching GradientStop can be found in the collection." );
      }

      this.RemoveAt( index );
    }

    public override bool Equals( object obj )
    {
      GradientStopList gradientStopList = obj as GradientStopList;

      if( gradientStopList == null )
        return false;

      int count = gradientStopList.Count;

      if( count != this.Count )
        return false;

      // Order matters: the same stops in a different order are not equal.
      for( int i = 0; i < count; i++ )
      {
        if( !this[ i ].Equals( gradientStopList[ i ] ) )
          return false;
      }

      return true;
    }

    public override int GetHashCode()
    {
      int count = this.Count;
      int hashCode = 0;

      for( int i = 0; i < count; i++ )
      {
        // XOR does not depend on order, so reordered lists hash the same, and an empty list hashes
        // to 0.
        hashCode ^= this[i].GetHashCode();
      }

      return hashCode;
    }

    public void GetOffsetColorPairs( out double[] offsets, out System.Drawing.Color[] colors )
    {
      int count = this.Count;
      double[] offsetsArray = new double[ count ];
      System.Drawing.Color[] colorsArray = new System.Drawing.Color[ count ];

      // Entry i of both arrays comes from the same stop; an empty list yields two zero-length
      // arrays.
      for( int i = 0; i < count; i++ )
      {
        GradientStop gradientStop = ( GradientStop )( List[ i ] );

        offsetsArray[ i ] = gradientStop.Offset;
        colorsArray[ i ] = gradientStop.Color;
      }

      offsets = offsetsArray;
      colors = colorsArray;
    }
  }
}

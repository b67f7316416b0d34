/*
 * Keeps StepRule objects in CompareTo order and snaps a size onto them. Every Snap overload scans
 * the rules from last to first and lets the first rule whose From..To range holds the value do the
 * snapping. If no rule holds it, SnapMinMax clamps the value into min..max and both deltas become
 * zero. The return value is the amount clipped off. The adjustment overload snaps once at the
 * current value and, if that moved it, checks again at the adjusted value through the protected
 * Snap.
 */
using System;
using System.Collections;

namespace Xceed.DockingWindows.Layout
{
  public class StepRuleCollection : CollectionBase
  {
    #region Constructor

    public StepRuleCollection()
    {
    }

    /// <summary>
    /// A null item leaves the collection empty, since Add ignores null.
    /// </summary>
    public StepRuleCollection( StepRule item )
    {
      Add( item );
    }

    /// <summary>
    /// A single float argument binds to the (float step) constructor instead, because C# prefers a
    /// candidate applicable in normal form over the expanded params form.
    /// </summary>
    public StepRuleCollection( params float[] items )
    {
      // Each float becomes a StepRule added through Add, so the list stays sorted and holds only
      // StepRule instances.
      foreach( float item in items )
      {
        Add( new StepRule( item ) );
      }
    }

    public StepRuleCollection( float from, float to, float step )
    {
      // Only one rule is held, so adding straight to InnerList cannot break the sort order; the
      // two constructors below do the same.
      InnerList.Add( new StepRule( from, to, step ) );
    }

    public StepRuleCollection( float from, float step )
    {
      InnerList.Add( new StepRule( from, step ) );
    }

    public StepRuleCollection( float step )
    {
      InnerList.Add( new StepRule( step ) );
    }

    #endregion

    #region Operators

    /// <summary>
    /// Lets one StepRule be given wherever a StepRuleCollection is expected; null converts to an
    /// empty collection.
    /// </summary>
    public static implicit operator StepRuleCollection ( StepRule rule )
    {
      return new StepRuleCollection( rule );
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Discards both deltas and returns only the clipped amount; value is still snapped in place.
    /// </summary>
    public double Snap( ref double value, float min, float max )
    {
      float negativeDelta, positiveDelta;

      return this.Snap(
        ref value,
        out positiveDelta,
        out negativeDelta,
        min,
        max );
    }

    public double Snap(
      ref double value,
      out float negativeDelta,
      out float positiveDelta,
      float min,
      float max )
    {
      double clippedValue;
      double internalValue = value;

      clippedValue = 0;
      negativeDelta = 0f;
      positiveDelta = 0f;

      float to;
      int i;

      // Walks from the end, so when ranges overlap, the rule stored last in sort order wins.
      for( i = this.InnerList.Count - 1; i >= 0; i-- )
      {
        StepRule stepRule = (StepRule)this.InnerList[ i ];
        to = stepRule.To;

        if( ( internalValue <= to ) && ( internalValue >= stepRule.From ) )
        {
          clippedValue = stepRule.Snap( ref value, out negativeDelta, out positiveDelta, min, max );
          break;
        }
      }

      // i is -1 only when no rule matched, which includes an empty collection, so the value is
      // just clamped.
      if( i < 0 )
      {
        clippedValue = this.SnapMinMax( ref value, min, max );

        positiveDelta = 0;
        negativeDelta = 0;
      }

      return clippedValue;
    }

    /// <summary>
    /// The matched rule first snaps a copy (internalValue) with the adjustment. If the adjustment
    /// is non-zero and the rule moved the copy, validValue gets the raw adjustment added and the
    /// protected Snap decides the result at that new position. Otherwise the rule's output becomes
    /// validValue directly. With no containing rule, the adjustment is added and the plain overload
    /// snaps or clamps it.
    /// </summary>
    public double Snap(
      ref double validValue,
      double adjustment,
      out float negativeDelta,
      out float positiveDelta,
      float min,
      float max )
    {
      double clippedValue;
      double internalValue = validValue;

      clippedValue = 0.0d;
      positiveDelta = 0;
      negativeDelta = 0;

      double oldValue;
      float to;
      int i;

      for( i = this.InnerList.Count - 1; i >= 0; i-- )
      {
        StepRule stepRule = (StepRule)this.InnerList[ i ];
        to = stepRule.To;

        if( ( internalValue <= to ) && ( internalValue >= stepRule.From ) )
        {
          oldValue = internalValue;
          clippedValue = stepRule.Snap( ref internalValue, adjustment, out negativeDelta, out positiveDelta, min, max );

          if( ( adjustment != 0 ) && ( internalValue != oldValue ) )
          {
            validValue = validValue + adjustment;
            // Passes the rule's snapped value and clip along, so they are reused if the adjusted
            // value still lies in the same rule.
            clippedValue = this.Snap( ref validValue, ref negativeDelta, ref positiveDelta, internalValue, clippedValue, min, max, stepRule );
            break;
          }
          else
          {
            validValue = internalValue;
            break;
          }
        }
      }

      if( i < 0 )
      {
        validValue = validValue + adjustment;
        clippedValue = this.Snap( ref validValue, out negativeDelta, out positiveDelta, min, max );
      }

      return clippedValue;
    }

    /// <summary>
    /// value already includes the adjustment. If it now lies in a different rule, that rule snaps
    /// it afresh and replaces the deltas. If it lies in cachedRule, value becomes snappedValue, and
    /// clipped and the deltas from the first stage are kept. Outside every rule it is clamped with
    /// zero deltas.
    /// </summary>
    protected double Snap(
      ref double value,
      ref float negativeDelta,
      ref float positiveDelta,
      double snappedValue,
      double clipped,
      float min,
      float max,
      StepRule cachedRule )
    {
      double internalValue = value;
      float to;
      int i;

      for( i = this.InnerList.Count - 1; i >= 0; i-- )
      {
        StepRule stepRule = (StepRule)this.InnerList[ i ];
        to = stepRule.To;

        if( ( internalValue <= to ) && ( internalValue >= stepRule.From ) )
        {
          // Reference identity, not CompareTo or Equals, decides whether this is the rule already
          // applied.
          if( !object.ReferenceEquals( stepRule, cachedRule ) )
          {
            clipped = stepRule.Snap( ref value, out negativeDelta, out positiveDelta, min, max );
            break;
          }
          else
          {
            value = snappedValue;
            break;
          }
        }
      }

      if( i < 0 )
      {
        clipped = this.SnapMinMax( ref value, min, max );
        negativeDelta = 0;
        positiveDelta = 0;
      }

      return clipped;
    }

    /// <summary>
    /// Clamps value into min..max and returns how far it overshot. Value 5 with min 10 returns -5
    /// and sets value to 10; value 120 with max 100 returns 20 and sets 100; a value in range
    /// returns 0.
    /// </summary>
    protected double SnapMinMax( ref double value, float min, float max )
    {
      double clippedValue;
      double internalValue = value;

      clippedValue = 0.0d;

      if( internalValue < min )
      {
        clippedValue = internalValue - min;
        internalValue = min;
      }
      else if( internalValue > max )
      {
        clippedValue = internalValue - max;
        internalValue = max;
      }

      value = internalValue;

      return clippedValue;
    }

    public int Add( StepRule item )
    {
      int index;

      if( item != null )
      {
        // Scans back past each element that compares greater; this costs one comparison when items
        // arrive already ascending.
        for( index = this.InnerList.Count - 1;
          ( index >= 0 ) && ( item.CompareTo( this.InnerList[ index ] ) < 0 );
          index-- ) ;

        index++;

        // Inserting at index puts the new item after an element that does not compare higher than
        // it, so an equal or lower element ends up before it. Returns that index, or -1 for null.
        this.InnerList.Insert( index, (object)item );
      }
      else
      {
        index = -1;
      }

      return index;
    }

    /// <summary>
    /// Removes the first element equal to item; null or an absent item leaves the list unchanged.
    /// </summary>
    public void Remove( StepRule item )
    {
      if( item != null )
      {
        this.InnerList.Remove( (object)item );
      }
    }

    #endregion

  }
}

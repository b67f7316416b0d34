/*
 * Describes a grid of allowed values, multiples of Step counted from From and limited to the range
 * From..To, and snaps values onto it. SnapCore rounds a value down onto the grid and clamps it.
 * ComputeDeltas reports how far the value can move down (negativeDelta) or up (positiveDelta) in
 * one move. The Snap overloads first narrow the range to a caller's min and max. The adjustment
 * overload decides whether a requested move is large enough to reach another grid point. A Step of
 * 0 means no snapping, and CompareTo orders rules by From, then To.
 */
using System;

namespace Xceed.DockingWindows.Layout
{
    public class StepRule : IComparable
    {
        // FIELDS
        protected float m_from;
        protected float m_to;
        /// <summary>
        /// 0 disables the snap-down in SnapCore.
        /// </summary>
        protected float m_step = 0;

        // CTOR
        public StepRule()
        {
            From = 0f;
            // Defaults: grid origin 0, unbounded above, no step.
            To = Limits.InfiniteSizeComponent;
            Step = 0f;
        }

        public StepRule( float from, float to, float step )
        {
            From = from;
            To = to;
            Step = step;
        }

        public StepRule( float from, float step )
        {
            From = from;
            To = Limits.InfiniteSizeComponent;
            Step = step;
        }

        public StepRule( float step )
        {
            From = 0f;
            To = Limits.InfiniteSizeComponent;
            Step = step;
        }

        // METHODS
        public int CompareTo( object o )
        {
            float result = 0;
            StepRule rule;

            if( ( rule = o as StepRule ) != null )
            {
                // Orders by From, then To. Two unbounded To values give infinity minus infinity,
                // which is NaN; NaN is neither below nor above 0, so such rules compare equal.
                result = From - rule.From;
                if( result == 0 )
                    result = To - rule.To;
            }
            else
            {
                // object is null or cannot be casted as StepRule, therefore, it's smaller.
                result = 1;
            }

            // Collapses the float difference to -1, 0 or 1; a cast to int would turn a difference
            // such as 0.5 into 0.
            if( result < 0 )
                return -1;
            else if( result > 0 )
                return 1;

            return 0;
        }

        /// Snaps to value represented by "step", with the offset determined by "from".
        /// Returns the delta of the adjustment.
        protected double SnapCore( float from, float to, ref double value, out float negativeDelta, out float positiveDelta )
        {
            double result;

            // The value is aligned on 'from' + 'stepno' * 'step'.
            double newValue = value;
            // Snaps down to m_from plus a whole number of steps: with m_from 10 and step 25, 70
            // gives 70 - (60 % 25) = 60. The remainder keeps the sign of its dividend, so values
            // below m_from move up toward it instead (0 gives 10).
            if( m_step != 0 )
                newValue = newValue - ( newValue - m_from ) % m_step; // snap down.

            // Validate against the Min/Max bounds.
            ComputeDeltas( from, to, ref newValue, out negativeDelta, out positiveDelta );

            // Returns how much snapping and clamping removed (the value before minus after) and
            // writes the snapped value back through value.
            result = value - newValue;
            value = newValue;
            return result;
        }

        /// <summary>
        /// from and to bound the range, while m_from sets the grid origin; value is clamped into
        /// [from, to], and the out values give the room for one move down (0 or negative) and up.
        /// </summary>
        protected void ComputeDeltas( float from, float to, ref double value, out float negativeDelta, out float positiveDelta )
        {
            // Below the range: clamp to from; a full step up is possible and nothing down.
            if( value < from )
            {
                value = from;
                positiveDelta = m_step;
                negativeDelta = 0;
                return;
            }

            if( value >= to )
            {
                value = to;
                positiveDelta = 0;
            }
            else
            {
                // floorTo is the highest grid point not above to, kept no lower than from. With
                // step 0 or an infinite to, the remainder is NaN, which counts as room for a full
                // step. With m_from 0, to 100 and step 30, floorTo is 90, so at 95 positiveDelta
                // is 5 (the rest up to to) and below 90 it is 30.
                double floorTo = to - ( ( to - m_from ) % m_step );
                if( floorTo < from )
                    floorTo = from;

                if( ( value < floorTo ) || double.IsNaN( floorTo ) )
                    positiveDelta = m_step;
                else
                    positiveDelta = (float) ( to - value );
            }

            // Within one step of from, the move down is the distance back to from, so 20 with from
            // 0 and step 30 gives -20; further up it is a full -step. Capping at to means every
            // value in a range shorter than one step measures back to from.
            double modifiedFrom = from + m_step;

            // Ensure modifiedFrom does not go higher than the to.
            if( modifiedFrom > to )
                modifiedFrom = to;

            if( value > modifiedFrom )
                negativeDelta = -m_step; // strict negation permits intelligent steps from a fixed value
            else
                negativeDelta = (float) ( from - value );
        }

        /// <summary>
        /// Uses the rule's own From and To as the range.
        /// </summary>
        public double Snap( ref double value )
        {
            float negativeDelta, positiveDelta;
            return this.SnapCore( m_from, m_to, ref value, out negativeDelta, out positiveDelta );
        }

        public double Snap( ref double value, out float negativeDelta, out float positiveDelta, float min, float max )
        {
            float snapFrom;
            // The range is the overlap of the rule's range and [min, max]: the larger lower bound
            // and the smaller upper bound.
            if( min >= m_from )
                snapFrom = min;
            else
                snapFrom = m_from;

            float snapTo;
            if( max <= m_to )
                snapTo = max;
            else
                snapTo = m_to;

            return this.SnapCore( snapFrom, snapTo, ref value, out negativeDelta, out positiveDelta );
        }

        /// <summary>
        /// Moves validValue by adjustment only if the move reaches another grid point. The deltas
        /// are measured on a copy, so validValue stays as given when the move is not applied.
        /// </summary>
        public double Snap( ref double validValue, double adjustment, out float negativeDelta, out float positiveDelta, float min, float max )
        {
            double result;

            float snapFrom;
            if( min >= m_from )
                snapFrom = min;
            else
                snapFrom = m_from;

            float snapTo;
            if( max <= m_to )
                snapTo = max;
            else
                snapTo = m_to;

            double value = validValue;
            this.ComputeDeltas( snapFrom, snapTo, ref value, out negativeDelta, out positiveDelta );

            value = validValue + adjustment;

            bool modificationApplied;
            // A move down applies only if it goes further than negativeDelta. The target is then
            // snapped up to the next grid point, so it moves by whole steps without overshooting:
            // from 90 with step 30, -40 aims at 50 and lands on 60.
            if( adjustment < 0 ) // down
            {
                modificationApplied = adjustment < negativeDelta;

                if( modificationApplied )
                {
                    double mod;
                    mod = ( value - m_from ) % m_step;
                    if( ( mod != 0 ) && ( m_step != 0 ) )
                    {
                        value -= mod;
                        value += m_step; // snap up.
                    }
                }
            }
            else // up
            {
                // A move up applies only if it goes past positiveDelta, and SnapCore then snaps
                // the target down: from 60 with step 30 and to 200, +40 aims at 100, lands on 90
                // and returns 10, while +20 is not applied.
                modificationApplied = adjustment > positiveDelta;
            }

            // When applied, validValue becomes the snapped value and the return is what SnapCore
            // removed; otherwise validValue is unchanged and the unused adjustment is returned.
            if( modificationApplied )
            {
                validValue = value;
                result = this.SnapCore( snapFrom, snapTo, ref validValue, out negativeDelta, out positiveDelta );
            }
            else
                result = adjustment;

            return result;
        }

        // PROPERTIES
        public float From
        {
            get
            {
                return m_from;
            }

            set
            {
                m_from = value;
            }
        }

        public float To
        {
            get
            {
                return m_to;
            }

            set
            {
                m_to = value;
            }
        }

        public float Step
        {
            get
            {
                return m_step;
            }

            set
            {
                m_step = value;
            }
        }
    }
}

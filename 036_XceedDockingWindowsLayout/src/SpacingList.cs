/*
 * Holds a list of float spacings built on RepeatedList, with operators that let the list be
 * written like an expression. A float converts to a one-value list, + appends a value, * sets the
 * repetition count and ++ starts a new sequence. These operators change the list they are given
 * and return it, not a copy.
 */
using System.Collections.Generic;

namespace Xceed.DockingWindows.Layout
{
    public class SpacingList : RepeatedList
    {
        // CTOR
        public SpacingList()
        {
        }

        public SpacingList( float value )
        {
            AddToSequence( value );
        }

        public SpacingList( params float[] values )
        {
            foreach( float value in values )
                AddToSequence( value );
        }

        // METHODS
        public new int Add( float value )
        {
            // Hides the inherited Add with a float-only version that goes through AddToSequence.
            return base.AddToSequence( value );
        }

        // OPERATORS
        public static implicit operator SpacingList( float value )
        {
            return new SpacingList( value );
        }

        public static SpacingList operator +( SpacingList spacingList, float value )
        {
            spacingList.Add( value );
            return spacingList;
        }

        public static SpacingList operator *( SpacingList spacingList, int value )
        {
            spacingList.NumRepetitions = value;
            return spacingList;
        }

        public static SpacingList operator ++( SpacingList spacingList )
        {
            spacingList.AddNewSequence();
            return spacingList;
        }

        // METHODS
        protected override int AddToSequence( object value, RepeatedSequence sequence )
        {
            // The unboxing cast needs exactly a boxed float; a boxed double or int throws
            // InvalidCastException.
            float term = (float) value;
            return sequence.List.Add( term );
        }
    }
}

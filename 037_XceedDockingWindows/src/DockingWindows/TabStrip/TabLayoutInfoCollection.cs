/*
 * A typed list of TabLayoutInfo entries built on ListBase, which adds lookup of an entry by the
 * tab it describes. Its members pass straight through to the matching ListBase calls, casting
 * items back to TabLayoutInfo on read.
 */
using System;

using Xceed.Utils.Collections;

namespace Xceed.DockingWindows.TabStrip
{
    internal class TabLayoutInfoCollection : ListBase
    {
        public TabLayoutInfoCollection( TabStrip tabStrip )
        {
            if( tabStrip == null )
                throw new ArgumentNullException( "tabStrip" );

            m_tabStrip = tabStrip;
        }

        /// <summary>
        /// Linear scan in list order that returns the first entry whose Tab matches, or -1 when
        /// none does; a null tab throws instead of returning -1.
        /// </summary>
        public int GetIndexFromTab( Tab tab )
        {
            if( tab == null )
                throw new ArgumentNullException( "tab" );

            for( int i = 0; i < this.Count; ++i )
            {
                if( this[ i ].Tab == tab )
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Unlike GetIndexFromTab, an absent tab yields null rather than -1, but a null tab still
        /// throws through that call.
        /// </summary>
        public TabLayoutInfo GetTabLayoutInfoFromTab( Tab tab )
        {
            int index = this.GetIndexFromTab( tab );

            if( index == -1 )
                return null;

            return this[ index ];
        }

        public void RemoveAt( int index )
        {
            base.ListRemoveAt( index );
        }

        public void Insert( int index, TabLayoutInfo tabLayoutInfo )
        {
            base.ListInsert( index, tabLayoutInfo );
        }

        public void Remove( TabLayoutInfo tabLayoutInfo )
        {
            base.ListRemove( tabLayoutInfo );
        }

        public bool Contains( TabLayoutInfo tabLayoutInfo )
        {
            return base.ListContains( tabLayoutInfo );
        }

        public void Clear()
        {
            base.ListClear();
        }

        public int IndexOf( TabLayoutInfo tabLayoutInfo )
        {
            return base.ListIndexOf( tabLayoutInfo );
        }

        public int Add( TabLayoutInfo tabLayoutInfo )
        {
            return base.ListAdd( tabLayoutInfo );
        }

        public TabLayoutInfo this[ int index ]
        {
            get
            {
                return ( ( TabLayoutInfo )base.ListGetItem( index ) );
            }
            set
            {
                base.ListSetItem( index, value );
            }
        }

        public void CopyTo( TabLayoutInfo[] array, int startIndex )
        {
            base.CopyTo( array, startIndex );
        }

        // Fields
        TabStrip m_tabStrip;
    }
}

using System;

using Xceed.Utils.Collections;

namespace Xceed.DockingWindows.TabStrip
{
    /// <summary>
    /// Typed list of tabs that keeps the owning strip's selection and layout in step after every
    /// change.
    /// </summary>
    internal class TabCollection : ListBase
    {
        public TabCollection( TabStrip tabStrip )
        {
            // The owning strip is required because every change notifies it.
            if( tabStrip == null )
                throw new ArgumentNullException( "tabStrip" );

            m_tabStrip = tabStrip;
        }

        public void RemoveAt( int index )
        {
            base.ListRemoveAt( index );
        }

        public void Insert( int index, Tab tab )
        {
            base.ListInsert( index, tab );
        }

        public void Remove( Tab tab )
        {
            base.ListRemove( tab );
        }

        public bool Contains( Tab tab )
        {
            return base.ListContains( tab );
        }

        public void Clear()
        {
            base.ListClear();
        }

        public int IndexOf( Tab tab )
        {
            return base.ListIndexOf( tab );
        }

        public int Add( Tab tab )
        {
            return base.ListAdd( tab );
        }

        public Tab this[ int index ]
        {
            get
            {
                return ( ( Tab )base.ListGetItem( index ) );
            }
            set
            {
                base.ListSetItem( index, value );
            }
        }

        public void CopyTo( Tab[] array, int startIndex )
        {
            base.CopyTo( array, startIndex );
        }

        public void SetChildIndex( Tab child, int newIndex )
        {
            // InvalidateLayout can be expensive, so only call it if the ArraySetChildIndex method returns true
            if( base.ArraySetChildIndex( child, newIndex ) )
            {
                m_tabStrip.InvalidateLayout();
            }
        }

        protected override void OnInsertComplete( int index, object value )
        {
            Tab tab = ( Tab )value;

            // A count of one means the list was empty before this insert, so a first tab is always
            // selected.
            if( this.Count == 1 )
            {
                // Set the selected tab if this is the first tab added
                m_tabStrip.SelectedTab = tab;
            }

            // Selection is set before layout is invalidated, so the new layout already sees the
            // selected tab.
            m_tabStrip.SetTabCollapsedState( tab );

            m_tabStrip.InvalidateLayout();

            base.OnInsertComplete( index, value );
        }

        protected override void OnClearComplete()
        {
            // Unselect the previously selected tab because there are no tabs anymore
            m_tabStrip.SelectedTab = null;

            m_tabStrip.InvalidateLayout();

            base.OnClearComplete();
        }

        protected override void OnRemoveComplete( int index, object value )
        {
            // After the last tab goes, the selection is cleared, so the check below cannot match.
            if( this.Count == 0 )
            {
                // The TabCollection is empty, therefore there is no selected tab
                m_tabStrip.SelectedTab = null;
            }

            if( m_tabStrip.SelectedTab == value )
            {
                // Keeps the same position, clamped to the new end: removing selected index 2 of 3
                // selects index 1, removing index 0 selects the tab that moved into slot 0.
                int newSelectionIndex = ( index >= this.Count ) ? ( this.Count - 1 ) : ( index );

                // Set the selected tab to the tab at the same index than the previously selected tab
                m_tabStrip.SelectedTab = this[ newSelectionIndex ];
            }

            m_tabStrip.InvalidateLayout();

            base.OnRemoveComplete( index, value );
        }

        protected override void OnSetComplete( int index, object oldValue, object newValue )
        {
            m_tabStrip.InvalidateLayout();

            base.OnSetComplete( index, oldValue, newValue );
        }

        // Fields
        TabStrip m_tabStrip;
    }
}

/*
 * Holds the tab whose close button was clicked; because it derives from CancelEventArgs, a handler
 * can set Cancel.
 */
using System;
using System.ComponentModel;

namespace Xceed.DockingWindows.TabStrip
{
    internal class CloseButtonClickEventArgs : CancelEventArgs
    {
        // Methods
        internal CloseButtonClickEventArgs( Tab tab )
        {
            // Rejecting null here means the Tab property never returns null.
            if( tab == null )
                throw new ArgumentNullException( "tab" );

            m_tab = tab;
        }

        // Properties
        public Tab Tab
        {
            get
            {
                return m_tab;
            }
        }

        // Fields
        Tab m_tab;
    }
}

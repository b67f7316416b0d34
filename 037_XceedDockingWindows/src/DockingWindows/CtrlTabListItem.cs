/*
 * Holds the text, image, font, tag and bounds of one list entry, and raises ItemChange only when a
 * new value differs from the stored one; Tag is stored without any notification. Bounds can be
 * read from anywhere, while BoundsInternal is its only setter and is internal, so code in the
 * assembly places the item and listeners such as CtrlTabItemCollection hear about the move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
  internal class CtrlTabListItem
  {
    private string m_text = string.Empty;
    private Image m_imege;
    private object m_tag;
    private Rectangle m_bounds = Rectangle.Empty;
    /// <summary>
    /// Starts with the Windows Forms default font, so an item has a usable font before one is
    /// assigned.
    /// </summary>
    private Font m_font = Control.DefaultFont;

    public CtrlTabListItem()
    {
    }

    public CtrlTabListItem( string text, Image imege )
    {
      m_text = text;
      m_imege = imege;
    }

    public CtrlTabListItem( string text )
    {
      m_text = text;
    }

    public event EventHandler ItemChange;

    public object Tag
    {
      get
      {
        return m_tag;
      }

      set
      {
        m_tag = value;
      }
    }

    public Font Font
    {
      get
      {
        return m_font;
      }
      set
      {
        if( m_font != value )
        {
          m_font = value;
          this.OnItemChange();
        }
      }
    }

    public string Text
    {
      get
      {
        return m_text;
      }
      set
      {
        // String inequality compares contents, so assigning equal text raises nothing.
        if( m_text != value )
        {
          m_text = value;
          this.OnItemChange();
        }
      }
    }

    public Image Image
    {
      get
      {
        return m_imege;
      }
      set
      {
        if( m_imege != value )
        {
          m_imege = value;
          this.OnItemChange();
        }
      }
    }
    
    internal Rectangle BoundsInternal
    {
      get
      {
        return m_bounds;
      }
      set
      {
        // Rectangle equality compares location and size, so applying the same layout again raises
        // no event.
        if( m_bounds != value )
        {
          m_bounds = value;
          this.OnItemChange();
        }
      }
    }

    public Rectangle Bounds
    {
      get
      {
        return m_bounds;
      }
    }

    protected virtual void OnItemChange()
    {
      if( this.ItemChange != null )
        this.ItemChange( this, EventArgs.Empty );
    }
  }
}

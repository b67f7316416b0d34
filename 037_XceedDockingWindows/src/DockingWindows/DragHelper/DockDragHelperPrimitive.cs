/*
 * Holds two small drag-helper types: MarginsRect, a mutable set of four integer edge offsets, and
 * DragHelperPrimitiveBase, which records a DockPrimitiveTypes value at construction and offers
 * SetActive and Dispose as empty hooks for subclasses.
 */
using System;
using System.Windows.Forms;

namespace Xceed.DockingWindows.DragHelper
{
  internal class MarginsRect
  {
    private Int32 m_left;
    public Int32 Left
    {
      get
      {
        return m_left;
      }
      set
      {
        // The equality check only skips a redundant store; the setter raises nothing, and any
        // integer, including a negative one, is accepted.
        if( m_left != value )
        {
          m_left = value;
        }
      }
    }

    private Int32 m_top;
    public Int32 Top
    {
      get
      {
        return m_top;
      }
      set
      {
        if( m_top != value )
        {
          m_top = value;
        }
      }
    }

    private Int32 m_right;
    public Int32 Right
    {
      get
      {
        return m_right;
      }
      set
      {
        if( m_right != value )
        {
          m_right = value;
        }
      }
    }

    private Int32 m_bottom;
    public Int32 Bottom
    {
      get
      {
        return m_bottom;
      }
      set
      {
        if( m_bottom != value )
        {
          m_bottom = value;
        }
      }
    }

    /// <summary>
    /// Arguments are stored as given, in left, top, right, bottom order, with no range checks.
    /// </summary>
    public MarginsRect( Int32 left, Int32 top, Int32 rigth, Int32 bottom )
    {
      m_left = left;
      m_top = top;
      m_right = rigth;
      m_bottom = bottom;
    }

  }

  internal class DragHelperPrimitiveBase
  {
    /// <summary>
    /// Starts as None, but the only constructor overwrites it, and nothing in this class changes it
    /// afterwards, so PrimitiveType reports the constructor argument.
    /// </summary>
    protected DockPrimitiveTypes m_type = DockPrimitiveTypes.None;
    public DockPrimitiveTypes PrimitiveType
    {
      get
      {
        return m_type;
      }
    }

    public DragHelperPrimitiveBase( DockPrimitiveTypes type )
    {
      m_type = type;
    }

    public virtual void SetActive( Boolean active )
    {
    }

    public virtual void Dispose()
    {
    }
  }
}

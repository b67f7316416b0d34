// Stand-in (stubs/Xceed): the UI-state classes of Xceed.UI the themes paint from (UIState and the column-header,
// row-header, scroll-bar, selection, group, text-box and tree states). They follow the repository's own
// ButtonUIState/CheckBoxUIState: a BitVector32 of flags whose masks are chained in declaration order.
using System;
using System.Collections.Specialized;

namespace Xceed.UI
{
  public abstract class UIState
  {
    protected UIState( int uiStateFlags )
    {
      m_state = new BitVector32( uiStateFlags );
    }

    public int Flags
    {
      get { return m_state.Data; }
    }

    protected BitVector32 m_state;
  }

  public class ColumnHeaderUIState : UIState
  {
    static ColumnHeaderUIState()
    {
      Disabled = BitVector32.CreateMask();
      Down = BitVector32.CreateMask( Disabled );
      Hot = BitVector32.CreateMask( Down );
      First = BitVector32.CreateMask( Hot );
      Last = BitVector32.CreateMask( First );
      Alone = BitVector32.CreateMask( Last );
      SortAscending = BitVector32.CreateMask( Alone );
      SortDescending = BitVector32.CreateMask( SortAscending );
      TextLeft = BitVector32.CreateMask( SortDescending );
      TextRight = BitVector32.CreateMask( TextLeft );
    }

    public ColumnHeaderUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Disabled;
    public static readonly int Down;
    public static readonly int Hot;
    public static readonly int First;
    public static readonly int Last;
    public static readonly int Alone;
    public static readonly int SortAscending;
    public static readonly int SortDescending;
    public static readonly int TextLeft;
    public static readonly int TextRight;

    public bool IsDisabled { get { return m_state[ ColumnHeaderUIState.Disabled ]; } }
    public bool IsDown { get { return m_state[ ColumnHeaderUIState.Down ]; } }
    public bool IsHot { get { return m_state[ ColumnHeaderUIState.Hot ]; } }
    public bool IsFirst { get { return m_state[ ColumnHeaderUIState.First ]; } }
    public bool IsLast { get { return m_state[ ColumnHeaderUIState.Last ]; } }
    public bool IsAlone { get { return m_state[ ColumnHeaderUIState.Alone ]; } }
    public bool IsSortAscending { get { return m_state[ ColumnHeaderUIState.SortAscending ]; } }
    public bool IsSortDescending { get { return m_state[ ColumnHeaderUIState.SortDescending ]; } }
    public bool IsTextLeft { get { return m_state[ ColumnHeaderUIState.TextLeft ]; } }
    public bool IsTextRight { get { return m_state[ ColumnHeaderUIState.TextRight ]; } }
    public bool IsMiddle { get { return !this.IsFirst && !this.IsLast && !this.IsAlone; } }
    public bool IsTextCentered { get { return !this.IsTextLeft && !this.IsTextRight; } }
  }

  public class ScrollBarUIState : UIState
  {
    static ScrollBarUIState()
    {
      Disabled = BitVector32.CreateMask();
      PreviousButtonDown = BitVector32.CreateMask( Disabled );
      PreviousButtonHot = BitVector32.CreateMask( PreviousButtonDown );
      PreviousShaftDown = BitVector32.CreateMask( PreviousButtonHot );
      PreviousShaftHot = BitVector32.CreateMask( PreviousShaftDown );
      ThumbDown = BitVector32.CreateMask( PreviousShaftHot );
      ThumbHot = BitVector32.CreateMask( ThumbDown );
      NextShaftDown = BitVector32.CreateMask( ThumbHot );
      NextShaftHot = BitVector32.CreateMask( NextShaftDown );
      NextButtonDown = BitVector32.CreateMask( NextShaftHot );
      NextButtonHot = BitVector32.CreateMask( NextButtonDown );
    }

    public ScrollBarUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Disabled;
    public static readonly int PreviousButtonDown;
    public static readonly int PreviousButtonHot;
    public static readonly int PreviousShaftDown;
    public static readonly int PreviousShaftHot;
    public static readonly int ThumbDown;
    public static readonly int ThumbHot;
    public static readonly int NextShaftDown;
    public static readonly int NextShaftHot;
    public static readonly int NextButtonDown;
    public static readonly int NextButtonHot;

    public bool IsDisabled { get { return m_state[ ScrollBarUIState.Disabled ]; } }
    public bool IsPreviousButtonDown { get { return m_state[ ScrollBarUIState.PreviousButtonDown ]; } }
    public bool IsPreviousButtonHot { get { return m_state[ ScrollBarUIState.PreviousButtonHot ]; } }
    public bool IsPreviousShaftDown { get { return m_state[ ScrollBarUIState.PreviousShaftDown ]; } }
    public bool IsPreviousShaftHot { get { return m_state[ ScrollBarUIState.PreviousShaftHot ]; } }
    public bool IsThumbDown { get { return m_state[ ScrollBarUIState.ThumbDown ]; } }
    public bool IsThumbHot { get { return m_state[ ScrollBarUIState.ThumbHot ]; } }
    public bool IsNextShaftDown { get { return m_state[ ScrollBarUIState.NextShaftDown ]; } }
    public bool IsNextShaftHot { get { return m_state[ ScrollBarUIState.NextShaftHot ]; } }
    public bool IsNextButtonDown { get { return m_state[ ScrollBarUIState.NextButtonDown ]; } }
    public bool IsNextButtonHot { get { return m_state[ ScrollBarUIState.NextButtonHot ]; } }
  }

  public class SelectionUIState : UIState
  {
    static SelectionUIState()
    {
      Active = BitVector32.CreateMask();
      Inactive = BitVector32.CreateMask( Active );
    }

    public SelectionUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Active;
    public static readonly int Inactive;

    public bool IsActive { get { return m_state[ SelectionUIState.Active ]; } }
    public bool IsInactive { get { return m_state[ SelectionUIState.Inactive ]; } }
  }

  public class RowHeaderUIState : UIState
  {
    static RowHeaderUIState()
    {
      Disabled = BitVector32.CreateMask();
      Down = BitVector32.CreateMask( Disabled );
      Hot = BitVector32.CreateMask( Down );
      First = BitVector32.CreateMask( Hot );
      Last = BitVector32.CreateMask( First );
      Alone = BitVector32.CreateMask( Last );
    }

    public RowHeaderUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Disabled;
    public static readonly int Down;
    public static readonly int Hot;
    public static readonly int First;
    public static readonly int Last;
    public static readonly int Alone;

    public bool IsDisabled { get { return m_state[ RowHeaderUIState.Disabled ]; } }
    public bool IsDown { get { return m_state[ RowHeaderUIState.Down ]; } }
    public bool IsHot { get { return m_state[ RowHeaderUIState.Hot ]; } }
    public bool IsFirst { get { return m_state[ RowHeaderUIState.First ]; } }
    public bool IsLast { get { return m_state[ RowHeaderUIState.Last ]; } }
    public bool IsAlone { get { return m_state[ RowHeaderUIState.Alone ]; } }
  }

  public class GroupUIState : UIState
  {
    static GroupUIState()
    {
      Expanded = BitVector32.CreateMask();
      Hot = BitVector32.CreateMask( Expanded );
    }

    public GroupUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Expanded;
    public static readonly int Hot;

    public bool IsExpanded { get { return m_state[ GroupUIState.Expanded ]; } }
    public bool IsHot { get { return m_state[ GroupUIState.Hot ]; } }
  }

  public class NormalGroupUIState : UIState
  {
    static NormalGroupUIState()
    {
      Expanded = BitVector32.CreateMask();
      Hot = BitVector32.CreateMask( Expanded );
    }

    public NormalGroupUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Expanded;
    public static readonly int Hot;

    public bool IsExpanded { get { return m_state[ NormalGroupUIState.Expanded ]; } }
    public bool IsHot { get { return m_state[ NormalGroupUIState.Hot ]; } }
  }

  public class TextBoxUIState : UIState
  {
    static TextBoxUIState()
    {
      Disabled = BitVector32.CreateMask();
      Hot = BitVector32.CreateMask( Disabled );
      Focused = BitVector32.CreateMask( Hot );
      ReadOnly = BitVector32.CreateMask( Focused );
    }

    public TextBoxUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Disabled;
    public static readonly int Hot;
    public static readonly int Focused;
    public static readonly int ReadOnly;

    public bool IsDisabled { get { return m_state[ TextBoxUIState.Disabled ]; } }
    public bool IsHot { get { return m_state[ TextBoxUIState.Hot ]; } }
    public bool IsFocused { get { return m_state[ TextBoxUIState.Focused ]; } }
    public bool IsReadOnly { get { return m_state[ TextBoxUIState.ReadOnly ]; } }
  }

  public class TreeUIState : UIState
  {
    static TreeUIState()
    {
      Expanded = BitVector32.CreateMask();
    }

    public TreeUIState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }

    public static readonly int Expanded;

    public bool IsExpanded { get { return m_state[ TreeUIState.Expanded ]; } }
  }

  /// <summary>The state a group-by row is painted in (no flags are defined: 0 is the basic state).</summary>
  public class GroupByRowState : UIState
  {
    public GroupByRowState( int uiStateFlags )
      : base( uiStateFlags )
    {
    }
  }
}

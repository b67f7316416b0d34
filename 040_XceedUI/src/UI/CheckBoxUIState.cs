using System.Collections.Specialized;
using System.Windows.Forms;
using Xceed.Utils.Drawing;

namespace Xceed.UI
{
  //**********************************************************************
  /// <summary>
  /// A class used to maintain the state of a <see cref="CheckBox"/>.
  /// </summary>
  //**********************************************************************
  public class CheckBoxUIState : UIState
  {
    /// <summary>
    /// The chain gives Disabled 1, Down 2, Hot 4, Checked 8, Mixed 16, Flat 32, Popup 64. Order
    /// decides each bit, so inserting or reordering a line changes which bit of uiStateFlags every
    /// later flag reads.
    /// </summary>
    static CheckBoxUIState()
    {
      // Chain mask offsets together from the base class.
      Disabled = BitVector32.CreateMask();
      Down = BitVector32.CreateMask( Disabled );
      // This differs from ButtonUIState, where Hot is 16 and Focused and ShowingFocusCues sit in
      // between. Flag values from one class do not carry the same meaning in the other.
      Hot = BitVector32.CreateMask( Down );
      Checked = BitVector32.CreateMask( Hot );
      Mixed = BitVector32.CreateMask( Checked );
      Flat = BitVector32.CreateMask( Mixed );
      // Popup holds the last bit. A new flag chained from it keeps all bits distinct.
      Popup = BitVector32.CreateMask( Flat );
    }

    /// <summary>
    /// The flags are handed to the base class unchanged. Combine the masks above, so Checked | Hot
    /// gives 12.
    /// </summary>
    public CheckBoxUIState( int uiStateFlags )
      : base( uiStateFlags )
    {

    }

    #region IsDown Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is down.
    /// </summary>
    //**********************************************************************
    public bool IsDown
    {
      get
      {
        // Each property tests one mask against m_state, and other bits are ignored.
        return m_state[ CheckBoxUIState.Down ];
      }
    }

    #endregion

    #region IsHot Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets a value indicating whether the mouse pointer is over the control and the control is 
    /// available for selection.
    /// </summary>
    //**********************************************************************
    public bool IsHot
    {
      get
      {
        return m_state[ CheckBoxUIState.Hot ];
      }
    }

    #endregion

    #region IsDisabled Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets a value indicating whether the control is disabled.
    /// </summary>
    //**********************************************************************
    public bool IsDisabled
    {
      get
      {
        return m_state[ CheckBoxUIState.Disabled ];
      }
    }

    #endregion

    #region IsIdle Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is idle, i.e. not disabled, nor down, 
    /// and not hot.
    /// </summary>
    //**********************************************************************
    public bool IsIdle
    {
      get
      {
        // Idleness ignores the check state and the flat or popup style. A checked, flat box with
        // no Disabled, Down or Hot bit is idle.
        return ( !this.IsDisabled && !this.IsDown && !this.IsHot );
      }
    }

    #endregion

    #region IsChecked Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is checked.
    /// </summary>
    //**********************************************************************
    public bool IsChecked
    {
      get
      {
        // Checked and Mixed are separate bits and nothing here makes them exclusive, so both can
        // read true at once.
        return m_state[ CheckBoxUIState.Checked ];
      }
    }

    #endregion

    #region IsMixed Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is mixed.
    /// </summary>
    //**********************************************************************
    public bool IsMixed
    {
      get
      {
        return m_state[ CheckBoxUIState.Mixed ];
      }
    }

    #endregion

    #region IsUnChecked Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is not checked.
    /// </summary>
    //**********************************************************************
    public bool IsUnChecked
    {
      get
      {
        // True only when both Checked and Mixed are clear. Either bit alone, or both together,
        // makes this false.
        return ( !this.IsMixed && !this.IsChecked );
      }
    }

    #endregion

    #region IsFlat Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is flat.
    /// </summary>
    //**********************************************************************
    public bool IsFlat
    {
      get
      {
        return m_state[ CheckBoxUIState.Flat ];
      }
    }

    #endregion

    #region IsPopup Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is a popup (flat until the reaches the hot state).
    /// </summary>
    //**********************************************************************
    public bool IsPopup
    {
      get
      {
        return m_state[ CheckBoxUIState.Popup ];
      }
    }

    #endregion

    #region IsStandard Property

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Gets if the check box is standard, i.e. neither popup nor flat.
    /// </summary>
    //**********************************************************************
    public bool IsStandard
    {
      get
      {
        // Both Flat and Popup must be clear. With both set, IsFlat and IsPopup each read true and
        // the box is not standard.
        return ( !this.IsPopup && !this.IsFlat );
      }
    }

    #endregion

    #region public static readonly int Disabled

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents the disabled state.
    /// </summary>
    //**********************************************************************
    public static readonly int Disabled;

    #endregion

    #region public static readonly int Down

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents the down state.
    /// </summary>
    //**********************************************************************
    public static readonly int Down;

    #endregion

    #region public static readonly int Hot

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents the hot state, i.e. when the mouse pointer is over the control,
    /// the control is available for selection, and the mouse button is not pressed.
    /// </summary>
    //**********************************************************************
    public static readonly int Hot;

    #endregion

    #region public static readonly int Checked

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents the checked state.
    /// </summary>
    //**********************************************************************
    public static readonly int Checked;

    #endregion

    #region public static readonly int Mixed

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents the mixed state.
    /// </summary>
    //**********************************************************************
    public static readonly int Mixed;

    #endregion

    #region public static readonly int Flat

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents a flat state.
    /// </summary>
    //**********************************************************************
    public static readonly int Flat;

    #endregion

    #region public static readonly int Popup

    //**********************************************************************
    /// <since>5.4.0</since>
    /// <summary>
    /// Represents a popup state.
    /// </summary>
    //**********************************************************************
    public static readonly int Popup;

    #endregion
  }
}

using System.Collections.Specialized;
using System.Windows.Forms;
using Xceed.Utils.Drawing;

namespace Xceed.UI
{
  //**********************************************************************
  /// <summary>
  /// A class used to maintain the state of a <see cref="Button"/>.
  /// </summary>
  //**********************************************************************
  public class ButtonUIState : UIState
  {
    /// <summary>
    /// Each CreateMask call returns the next bit after the mask it is given: Disabled 1, Down 2,
    /// Focused 4, ShowingFocusCues 8, Hot 16, AcceptButton 32, Flat 64, Popup 128. A flag's bit
    /// depends only on its place in this chain. Inserting or reordering a line changes which bit of
    /// uiStateFlags every later flag reads, for all callers that pass raw integers.
    /// </summary>
    static ButtonUIState()
    {
      // Chain mask offsets together from the base class.
      Disabled = BitVector32.CreateMask();
      Down = BitVector32.CreateMask( Disabled );
      Focused = BitVector32.CreateMask( Down );
      ShowingFocusCues = BitVector32.CreateMask( Focused );
      Hot = BitVector32.CreateMask( ShowingFocusCues );
      AcceptButton = BitVector32.CreateMask( Hot );
      Flat = BitVector32.CreateMask( AcceptButton );
      // Popup holds the last bit. A new flag must be chained from it so it cannot overlap an
      // existing bit.
      Popup = BitVector32.CreateMask( Flat );
    }

    /// <summary>
    /// The flags are passed to the base class unchanged. Build them by OR-ing the masks above, so
    /// Down | Hot gives 18.
    /// </summary>
    public ButtonUIState( int uiStateFlags )
      : base( uiStateFlags )
    {

    }

    #region IsDown Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is down.
    /// </summary>
    //**********************************************************************
    public bool IsDown
    {
      get
      {
        // Each property tests a single mask against m_state. Bits outside the eight masks are
        // carried along but never read here.
        return m_state[ ButtonUIState.Down ];
      }
    }

    #endregion

    #region IsHot Property

    //**********************************************************************
    /// <summary>
    /// Gets a value indicating whether the mouse pointer is over the control and the control is 
    /// available for selection.
    /// </summary>
    //**********************************************************************
    public bool IsHot
    {
      get
      {
        // Hot is 16 here but 4 in CheckBoxUIState, so flags built for one class do not carry the
        // same meaning in the other.
        return m_state[ ButtonUIState.Hot ];
      }
    }

    #endregion

    #region IsDisabled Property

    //**********************************************************************
    /// <summary>
    /// Gets a value indicating whether the control is disabled.
    /// </summary>
    //**********************************************************************
    public bool IsDisabled
    {
      get
      {
        return m_state[ ButtonUIState.Disabled ];
      }
    }

    #endregion

    #region IsIdle Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is idle, i.e. not accept button, nor disabled, nor down, 
    /// nor focused, and not hot.
    /// </summary>
    //**********************************************************************
    public bool IsIdle
    {
      get
      {
        // Only these five flags count. ShowingFocusCues, Flat and Popup do not affect idleness, so
        // a flat button with no other bit set is idle.
        return ( !this.IsAcceptButton && !this.IsDisabled && !this.IsDown && !this.IsFocused && !this.IsHot );
      }
    }

    #endregion

    #region IsFocused Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is focused.
    /// </summary>
    //**********************************************************************
    public bool IsFocused
    {
      get
      {
        return m_state[ ButtonUIState.Focused ];
      }
    }

    #endregion

    #region IsShowingFocusCues Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is showing focus cues.
    /// </summary>
    //**********************************************************************
    public bool IsShowingFocusCues
    {
      get
      {
        // This bit is read on its own. Nothing here requires Focused to be set alongside it.
        return m_state[ ButtonUIState.ShowingFocusCues ];
      }
    }

    #endregion

    #region IsAcceptButton Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is an accept button.
    /// </summary>
    //**********************************************************************
    public bool IsAcceptButton
    {
      get
      {
        return m_state[ ButtonUIState.AcceptButton ];
      }
    }

    #endregion

    #region IsFlat Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is flat.
    /// </summary>
    //**********************************************************************
    public bool IsFlat
    {
      get
      {
        return m_state[ ButtonUIState.Flat ];
      }
    }

    #endregion

    #region IsPopup Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is a popup (flat until the reaches the hot state).
    /// </summary>
    //**********************************************************************
    public bool IsPopup
    {
      get
      {
        return m_state[ ButtonUIState.Popup ];
      }
    }

    #endregion

    #region IsStandard Property

    //**********************************************************************
    /// <summary>
    /// Gets if the button is standard, i.e. neither popup nor flat.
    /// </summary>
    //**********************************************************************
    public bool IsStandard
    {
      get
      {
        // True only when neither bit is set. With both Flat and Popup set, IsFlat and IsPopup both
        // read true and the button is not standard.
        return ( !this.IsPopup && !this.IsFlat );
      }
    }

    #endregion

    #region public static readonly int Disabled

    //**********************************************************************
    /// <summary>
    /// Represents the disabled state.
    /// </summary>
    //**********************************************************************
    public static readonly int Disabled;

    #endregion

    #region public static readonly int Down

    //**********************************************************************
    /// <summary>
    /// Represents the down state.
    /// </summary>
    //**********************************************************************
    public static readonly int Down;

    #endregion

    #region public static readonly int Focused

    //**********************************************************************
    /// <summary>
    /// Represents the focused state.
    /// </summary>
    //**********************************************************************
    public static readonly int Focused;

    #endregion

    #region public static readonly int ShowingFocusCues

    //**********************************************************************
    /// <summary>
    /// Represents a state where focus cues are being shown.
    /// </summary>
    //**********************************************************************
    public static readonly int ShowingFocusCues;

    #endregion

    #region public static readonly int Hot

    //**********************************************************************
    /// <summary>
    /// Represents the hot state, i.e. when the mouse pointer is over the control,
    /// the control is available for selection, and the mouse button is not pressed.
    /// </summary>
    //**********************************************************************
    public static readonly int Hot;

    #endregion

    #region public static readonly int AcceptButton

    //**********************************************************************
    /// <summary>
    /// Represents the accept button.
    /// </summary>
    //**********************************************************************
    public static readonly int AcceptButton;

    #endregion

    #region public static readonly int Flat

    //**********************************************************************
    /// <summary>
    /// Represents a flat state.
    /// </summary>
    //**********************************************************************
    public static readonly int Flat;

    #endregion

    #region public static readonly int Popup

    //**********************************************************************
    /// <summary>
    /// Represents a popup state.
    /// </summary>
    //**********************************************************************
    public static readonly int Popup;

    #endregion
  }
}

/*
 * A WinForms text box that edits its value through a character mask, and that also serves as a
 * grid cell editor and a cell viewer. By default the placeholder characters '#', '9', 'A', 'a',
 * '@' and '&' accept input. Any other mask character is a displayed literal, a '\' makes the next
 * character literal, and a leading '>' or '<' forces upper or lower case. Two strings are kept in
 * step: RawText holds only the characters typed at placeholders, and Text holds the merged display
 * with literals and blank placeholders. Setting RawText rebuilds Text through Merge, and assigning
 * Text parses it back through ValidateText. Key, mouse and clipboard handlers map caret positions
 * between display, mask and raw indexes, edit RawText and move the caret; flags set in OnKeyDown
 * are read in OnKeyPress and cleared in OnKeyUp. A nested adapter supplies the ICellEditor
 * behaviour the control forwards to, and the ICellViewer members paint and measure cell values
 * through the same merge.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using Microsoft.Win32;
using Xceed.Grid.Collections;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
  /// <summary>
  /// Hidden from the toolbox and from code completion. RawText and RawTextChanged are the designer
  /// defaults because RawText, not Text, is the value the nested cell editor reads and writes.
  /// </summary>
  [
  DefaultEvent( "RawTextChanged" ),
  DefaultProperty( "RawText" ),
  EditorBrowsable( EditorBrowsableState.Never ),
  ToolboxItem( false )
  ]
  public class GridMaskedTextBox : System.Windows.Forms.TextBox, ICellEditor, 
    ICellEditorPositioning, ICellViewer
  {
    #region Private Fields

    /// <summary>
    /// Full mask as assigned, including any leading '&gt;' or '&lt;'. Every method strips that
    /// first character into a local maskNoCasing before indexing, so the mask indexes used below
    /// never count it.
    /// </summary>
    private string m_mask = string.Empty;
    /// <summary>
    /// Only the characters entered at placeholder positions, without literals or padding; with an
    /// empty mask it equals the displayed text.
    /// </summary>
    private string m_rawText = string.Empty;
    /// <summary>
    /// When false, ModifyText skips IsCharValid and accepts typing past the mask's last
    /// placeholder, and IsActivationChar stops checking the first placeholder.
    /// </summary>
    private bool m_strictValidation = true;
    /// <summary>
    /// Read by ModifyText, ModifyRawText and the plain-text OnKeyPress path; the Insert key toggles
    /// it.
    /// </summary>
    private bool m_overwrite;
    /// <summary>
    /// When true, gaining focus selects all text; when false, DoSelectOnFocus places the caret
    /// after the entered text instead.
    /// </summary>
    private bool m_selectOnFocus = true;
    private const BorderStyle DefaultBorderStyle = BorderStyle.None;
    /// <summary>
    /// Placeholder set returned by MaskChars; a mask character in this set accepts input unless a
    /// preceding '\' escapes it, and IsCharValid decides what each one accepts.
    /// </summary>
    private char[] m_maskChars = new char[] { '#', '9', 'A', 'a', '@', '&' };
    /// <summary>
    /// True when the mask begins with '&gt;' or '&lt;'; the Mask setter keeps it in step, including
    /// when it rolls back.
    /// </summary>
    private bool m_casedMask;
    /// <summary>
    /// Gate for the Text setter: true parses assigned text against the mask, false stores it as is.
    /// Internal code sets it to false while assigning text that is already merged, so that text is
    /// not parsed back into RawText.
    /// </summary>
    private bool m_validateText = true;
    /// <summary>
    /// Set in OnKeyDown when the key was processed there, so OnKeyPress swallows the matching
    /// character and OnKeyUp marks the key up handled; OnKeyUp clears it.
    /// </summary>
    private bool m_handledOnKeyDown = false;
    /// <summary>
    /// Set for Ctrl+C so OnKeyPress lets the native control see the character and copy; cleared in
    /// OnKeyUp.
    /// </summary>
    private bool m_clipboardOperation = false;
    /// <summary>
    /// True when the caret sits at the start of the selection because it was made leftward, so
    /// GetCurrentCursorPosition and the arrow helpers measure from SelectionStart rather than from
    /// the selection's end.
    /// </summary>
    private bool m_reverseSelection = false;
    /// <summary>
    /// Set, when there is no real mask, while Ctrl is held with another key, so OnKeyPress neither
    /// inserts nor overwrites for that chord; cleared in OnKeyUp.
    /// </summary>
    private bool m_control = false;
    /// <summary>
    /// Caret position captured at key down and at mouse down; OnMouseUp compares it with
    /// SelectionStart to detect a leftward drag.
    /// </summary>
    private int m_previousCursorPos = 0;
    /// <summary>
    /// Adapter that carries the ICellEditor logic; every explicit ICellEditor member of this
    /// control forwards to it.
    /// </summary>
    private MaskedTextBoxCellEditor m_cellEditor;

    #endregion //Private Fields

    #region Constructor
    /// <summary>
    /// Sets up a borderless editor that keeps the size it is given and does not accept Enter or
    /// Tab. It replaces the default context menu with one rebuilt on each popup, and it creates the
    /// cell editor adapter last so the adapter wraps an already configured control.
    /// </summary>
    public GridMaskedTextBox()
    {
      this.BorderStyle = BorderStyle.None;
      this.AutoSize = false;
      this.WordWrap = true;
      this.ScrollBars = ScrollBars.None;
      this.AcceptsReturn = false;
      this.AcceptsTab = false;
      this.CreateContextMenu();
      this.m_cellEditor = new MaskedTextBoxCellEditor( this );
    }
    #endregion //Constructor

    #region Properties

    #region CharacterCasing Property

    /// <summary>
    /// Hidden from designers and code completion and only forwards to the base; masked input takes
    /// its casing from a leading '&gt;' or '&lt;' in Mask instead.
    /// </summary>
    [
    Browsable( false ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public new CharacterCasing CharacterCasing
    {
      get
      {
        return base.CharacterCasing;
      }
      set
      {
        base.CharacterCasing = value;
      }
    }

    #endregion //CharacterCasing Property

    #region Mask Property

    [
    Category( "Behavior" ),
    DefaultValue( "" ),
    Description( "The mask used to edit the content of a cell." ),
    Localizable( true ),
    RefreshProperties( RefreshProperties.Repaint )
    ]
    public string Mask
    {
      get
      {
        return m_mask;
      }
      // Assigning a mask re-renders the current RawText through MergeWithValidation. If RawText
      // does not fit the new mask, the old mask and casing flag are restored and the GridException
      // is rethrown, so a failed assignment leaves the control as it was.
      set
      {
        if( value == null )
          throw new ArgumentNullException( "Mask" );
        if( this.m_mask == value )
          return;

        // Mask is case sensitive if it starts with '>' or '<'
        if( value.StartsWith( ">" ) || value.StartsWith( "<" ) )
          m_casedMask = true;
        else
          m_casedMask = false;

        // Saved for rollback; m_mask must already hold the new value before SetText, because the
        // merge reads it through Mask.
        string maskSave = m_mask;
        m_mask = value;
        
        try
        {
          this.SetText();
          this.OnMaskChanged( EventArgs.Empty );
        }
        catch
        {
          m_mask = maskSave;
          m_casedMask = maskSave.StartsWith( ">" ) || maskSave.StartsWith( "<" );
          throw;
        }
        finally
        {
          // SetText turns validation off before merging and turns it back on only after success,
          // so this restores it when the merge throws.
          this.m_validateText = true;
        }
      }
    }

    #endregion //Mask Property

    #region RawText Property

    [
    Category( "Appearance" ),
    DefaultValue( "" ),
    Description( "The raw (non-formatted) text entered in the GridMaskedTextBox without the literals of the mask." ),
    Localizable( true ),
    RefreshProperties( RefreshProperties.Repaint )
    ]
    public string RawText
    {
      get
      {
        return m_rawText;
      }
      // Assigning raw text rebuilds the display with Merge, which does not validate: characters
      // fill placeholders in order, unfilled placeholders show as spaces, and raw characters
      // beyond the last placeholder are appended. For mask '(999) 999' and raw '12345', Text
      // becomes '(123) 45 '.
      set
      {
        if( value == null )
          throw new ArgumentNullException( "RawText" );
        if( this.m_rawText == value )
          return;

        this.m_rawText = value;
        // Validation is off so the Text setter stores the merged string instead of parsing it back
        // into RawText.
        this.m_validateText = false;
        this.Text = this.Merge();
        this.m_validateText = true;

        // Raised after Text has been updated, so handlers see both values in step; an equal value
        // returned earlier without raising it.
        this.OnRawTextChanged( EventArgs.Empty );
      }
    }

    #endregion //RawText Property

    #region StrictValidation Property

    [
    Category( "Behavior" ),
    DefaultValue( true ),
    Description( "Indicates whether the editor's content should be validated while it is being entered" )
    ]
    public bool StrictValidation
    {
      get
      {
        return m_strictValidation;
      }
      set
      {
        if( m_strictValidation == value )
          return;

        this.m_strictValidation = value;
        this.OnStrictValidationChanged( EventArgs.Empty );
      }
    }

    #endregion //StrictValidation Property

    #region Text Property

    [
    Category( "Appearance" ),
    ReadOnly(true),
    DefaultValue( "" ),
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Description( "The formatted text entered in the GridMaskedTextBox." )
    ]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      // With validation on, assigned text is parsed against the mask by ValidateText, which also
      // replaces RawText and throws ArgumentException on a mismatch. Internal callers turn
      // validation off to store a merged string directly.
      set
      {
        if( value == null )
          throw new ArgumentNullException( "Text" );

        if( this.m_validateText )
          base.Text = this.ValidateText( value );
        else
          base.Text = value;
      }
    }

    #endregion //Text Property

    #region Overwrite Property

    [
    Category( "Behavior" ),
    DefaultValue( false ),
    Description( "Indicates if existing text in the GridMaskedTextBox can be overwritten when keys are pressed." )
    ]
    public bool Overwrite
    {
      get
      {
        return m_overwrite;
      }
      set
      {
        if( this.m_overwrite == value )
          return;

        this.m_overwrite = value;
        this.OnOverwriteChanged( EventArgs.Empty );
      }
    }

    #endregion //Overwrite Property

    #region SelectOnFocus Property

    [
    Category( "Behavior" ),
    DefaultValue( true ),
    Description( "Indicates if the entire content of the GridMaskedTextBox should be selected when it gets focus." )
    ]
    public bool SelectOnFocus
    {
      get
      {
        return this.m_selectOnFocus;
      }
      set
      {
        if( m_selectOnFocus == value )
          return;

        this.m_selectOnFocus = value;
        this.OnSelectOnFocusChanged( EventArgs.Empty );
      }
    }

    #endregion //SelectOnFocus Property

    #region BorderStyle Property

    /// <summary>
    /// Redeclared only so the designer default is None, which matches what the constructor sets.
    /// </summary>
    [
    DefaultValue( System.Windows.Forms.BorderStyle.None )
    ]
    public new BorderStyle BorderStyle
    {
      get
      {
        return base.BorderStyle;
      }
      set
      {
        base.BorderStyle = value;
      }
    }

    #endregion //BorderStyle Property

    #endregion //Properties

    #region Events

    #region MaskChanged

    [
    Category( "Property Changed" ),
    Description( "Raised when the valus of the Mask property is changed." )
    ]
    public event EventHandler MaskChanged;

    /// <summary>
    /// Each On...Changed method raises its event only when handlers are attached. The property
    /// setters call them after the field has changed, and only when the value really changed.
    /// </summary>
    protected virtual void OnMaskChanged( EventArgs e )
    {
      if( this.MaskChanged != null )
        this.MaskChanged( this, e );
    }

    #endregion //MaskChanged

    #region RawTextChanged

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the RawText property is changed." )
    ]
    public event EventHandler RawTextChanged;

    protected virtual void OnRawTextChanged( EventArgs e )
    {
      if( this.RawTextChanged != null )
        this.RawTextChanged( this, e );
    }

    #endregion //RawTextChanged

    #region StrictValidationChanged

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the StrictValidation property is changed." )
    ]
    public event EventHandler StrictValidationChanged;

    protected virtual void OnStrictValidationChanged( EventArgs e )
    {
      if( this.StrictValidationChanged != null )
        this.StrictValidationChanged( this, e );
    }

    #endregion //StrictValidationChanged

    #region OverwriteChanged

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the Overwrite property is changed." )
    ]
    public event EventHandler OverwriteChanged;

    protected virtual void OnOverwriteChanged( EventArgs e )
    {
      if( this.OverwriteChanged != null )
        this.OverwriteChanged( this, e ); 
    }

    #endregion //OverwriteChanged

    #region SelectOnFocusChanged

    [
    Category( "Property Changed" ),
    Description( "Raised when the value of the SelectOnFocus property is changed." )
    ]
    public event EventHandler SelectOnFocusChanged;

    protected virtual void OnSelectOnFocusChanged( EventArgs e )
    {
      if( this.SelectOnFocusChanged != null )
        this.SelectOnFocusChanged( this, e );
    }

    #endregion //SelectOnFocusChanged

    #region ValidationError

    /// <summary>
    /// Raised through OnValidationError when the Validating check finds a RawText that the mask
    /// cannot accept.
    /// </summary>
    [
    Category( "Focus" ),
    Description( "Raised when the text entered into the editor does not match the mask." )
    ]
    public event EventHandler ValidationError;

    #endregion //ValidationError

    #endregion //Events

    #region Methods

    #region Public Methods

    /// <summary>
    /// With a mask, the selected displayed text, literals included, goes to the clipboard. Only the
    /// raw characters under the selection are removed, through ModifyTextOnDelete, so later raw
    /// characters shift left into the freed placeholders.
    /// </summary>
    public new void Cut()
    {
      // A mask made only of a casing prefix, or only of whitespace, counts as empty here, as it
      // does in every handler.
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      // if the mask is empty, base.Cut() is called, otherwise the cut operation
      // is applied to the raw text (because of the restrictive nature of the mask).
      if( maskNoCasing.Trim() == string.Empty )
        base.Cut();
      else
      {
        if( this.SelectionLength == 0 )
          return;
        // The second argument asks for the data to stay on the clipboard after the application
        // exits.
        Clipboard.SetDataObject( this.SelectedText, true );
        this.ModifyTextOnDelete( this.SelectionStart, this.SelectionLength );
      }
    }

    /// <summary>
    /// Inserts clipboard text into RawText at the caret rather than into Text. The caret's display
    /// index is mapped to a mask index, any selected placeholders are removed, the pasted string is
    /// inserted and filtered by ValidateRawPaste, and the caret is moved past the pasted
    /// characters.
    /// </summary>
    public new void Paste()
    {
      // call the base.Paste() method if the mask is empty.
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() == string.Empty )
      {
        base.Paste();
        return;
      }

      string paste = string.Empty;
      // Any failure while reading the clipboard, or content with no text form, ends the paste
      // without a change.
      try
      {
        paste = ( string )Clipboard.GetDataObject().GetData( typeof( string ) );
      }
      catch
      {
        return;
      }

      if( paste == null )
        return;

      // initialIndex stays a display index for the final caret. entryIndex becomes a mask index by
      // adding one for each escaping '\' before it, since escapes take mask positions but are not
      // displayed. With a mask of backslash, A, 9, 9 and the caret at 1, entryIndex becomes 2, the
      // first 9.
      int initialIndex = this.SelectionStart;
      int entryIndex = this.SelectionStart;
      // count number of literals before the entry index (return of Selection start)
      int numChars = 0;
      int compositeEntryIndex;
      for( compositeEntryIndex = 0; compositeEntryIndex < entryIndex &&
        compositeEntryIndex < maskNoCasing.Length; compositeEntryIndex++ )
      {
        // ignore '\' literals (user escape)
        if( ( maskNoCasing[ compositeEntryIndex ] == '\\' ) &&
          ( !MaskCharIsLiteralAt( compositeEntryIndex ) ) )
          entryIndex++;
      }
      // advance over the '\'
      if( ( entryIndex < maskNoCasing.Length ) &&
        ( maskNoCasing[ entryIndex ] == '\\' ) &&
        ( !MaskCharIsLiteralAt( entryIndex ) ) )
        entryIndex++;

      // take care of the selected text, remove it from the 
      // RawText and count the number of characters removed.
      if( this.SelectionLength > 0 )
      {
        // count the '\' within the selection
        int selIndex = 0;
        // The selection length is in display characters; each escape inside the selected span adds
        // one, so the span covers the same characters in mask positions.
        int realSelLength = this.SelectionLength;
        for( ; selIndex < realSelLength; selIndex++ )
        {
          if( ( ( entryIndex + selIndex ) < maskNoCasing.Length ) &&
            ( maskNoCasing[ entryIndex + selIndex ] == '\\' ) &&
            ( !MaskCharIsLiteralAt( entryIndex + selIndex ) ) )
            realSelLength++;
        }
        // count the mask characters in the selected text
        for( int selEntryIndex = entryIndex; selEntryIndex <
          entryIndex + realSelLength; selEntryIndex++ )
        {
          // Positions past the end of the mask hold appended raw characters, so each one counts.
          if( selEntryIndex < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars,
              maskNoCasing[ selEntryIndex ] ) != -1
              && ( !MaskCharIsLiteralAt( selEntryIndex ) ) )
              numChars++;
          }
          else
            numChars++;
        }
      }

      // count the number of character past the raw index
      int rawIndex = 0;
      int rawLength = this.RawText.Length;
      // rawIndex is the number of placeholders before the caret, which is where the paste lands in
      // RawText; for mask '99-99' and caret 3 it is 2.
      for( int i = 0; i < entryIndex; i++ )
      {
        if( i < maskNoCasing.Length )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1
            && ( !MaskCharIsLiteralAt( i ) ) )
            rawIndex++;
        }
        else
          rawIndex++;
      }
      // take care of inserting in front of existing text
      if( rawIndex < rawLength )
      {
        string newRawText = this.RawText;

        if( numChars > 0 )
        {
          // make sure numChars is not greater
          // than raw number of characters available
          if( numChars > ( this.RawText.Length - rawIndex ) )
            numChars = this.RawText.Length - rawIndex;

          // Delete the selected text
          newRawText = newRawText.Remove( rawIndex, numChars );
          // change new rawLength since we removed text
          rawLength = newRawText.Length;
        }

        // insert the paste on this string
        newRawText = newRawText.Insert( rawIndex, paste );

        // skip the literals included in the pasted text
        newRawText = this.ValidateRawPaste( newRawText, rawIndex, entryIndex, paste.Length );

        // set the value back on RawText
        this.RawText = newRawText;

        // The RawText setter has already redrawn Text, and the selection is collapsed before the
        // caret is placed below.
        this.SelectionLength = 0;
      }
      else
      {
        // copy and paste the content of the clipboard at the end of text of GridMaskedTextBox

        string newRawText = this.RawText + paste;
        // When the caret is at or past the end of the entered text, the paste is appended to
        // RawText and aligned with the mask from the caret's mask index; a selection here removes
        // nothing.
        newRawText = this.ValidateRawPaste( newRawText, this.RawText.Length, entryIndex, paste.Length );
        this.RawText = newRawText;
      }

      // the new cursor position will be after the paste
      int newInitialIndex = initialIndex;
      int newEntryIndex = entryIndex;

      // we have to count the characters in the new RawText - the characters in the old
      // RawText to determine the number of characters that have been
      // pasted into the GridMaskedTextBox.  Taking into account the position of the
      // cursor before the paste, and the number of characters we will advance the cursor
      // past the end of the paste.
      int pasteLength = this.RawText.Length - rawLength;

      // Walks the mask from the paste point. Each placeholder consumes one added raw character,
      // and every displayed position, literals included, moves the display caret, until all added
      // characters are passed. Pasting '12-34' into an empty box with mask '99-99' adds four raw
      // characters and leaves the caret at 5.
      while( pasteLength > 0 )
      {
        if( newEntryIndex < maskNoCasing.Length )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ newEntryIndex ] ) != -1
            && ( !MaskCharIsLiteralAt( newEntryIndex ) ) )
            pasteLength--;

          // Escaping backslashes take a mask position but no display position.
          if( maskNoCasing[ newEntryIndex ] != '\\' ||
            ( maskNoCasing[ newEntryIndex ] == '\\' && MaskCharIsLiteralAt( newEntryIndex ) ) )
            newInitialIndex++;
        }
        else
        {
          // Beyond the mask, raw and display positions advance together.
          pasteLength--;
          newInitialIndex++;
        }
        newEntryIndex++;
      }

      // Set after RawText, because redrawing Text moves the caret.
      this.SelectionStart = newInitialIndex;
    }

    #endregion

    #region Virtual methods

    /// <summary>
    /// IsCharValid returns false for any mask character its switch does not cover, so a character
    /// added to this set accepts no input unless IsCharValid is overridden as well.
    /// </summary>
    protected virtual char[] MaskChars
    { get { return m_maskChars; } }

    /// <summary>
    /// Decides whether one character may fill a placeholder: '9' takes digits; '#' digits or
    /// whitespace; 'A' letters or digits; 'a' letters, digits or whitespace; '@' letters; '&amp;'
    /// codes 32 to 126 and 128 to 255. The letter and digit tests are the Unicode ones of char, so
    /// non-Latin letters and digits pass too.
    /// </summary>
    protected virtual bool IsCharValid( char maskChar, char charToValidate )
    {
      switch( maskChar )
      {
        case '9':
        {
          if( char.IsDigit( charToValidate ) )
            return true;

          break;
        }
        case '#':
        {
          if( char.IsDigit( charToValidate ) || char.IsWhiteSpace( charToValidate ) )
            return true;

          break;
        }
        case 'A':
        {
          if( char.IsLetterOrDigit( charToValidate ) )
            return true;

          break;
        }
        case 'a':
        {
          if( char.IsLetterOrDigit( charToValidate ) || char.IsWhiteSpace( charToValidate ) )
            return true;

          break;
        }
        case '@':
        {
          if( char.IsLetter( charToValidate ) )
            return true;

          break;
        }
        case '&':
        {
          // Code 127 and the control codes below 32 are excluded, and anything above 255 is
          // rejected.
          if( ( charToValidate >= 32 && charToValidate <= 126 ) ||
            ( charToValidate >= 128 && charToValidate <= 255 ) )
            return true;

          break;
        }
        default:
          break;
      }
      return false;
    }
    #endregion //Virtual methods

    #region Events handling

    #region OnGotFocus Event

    /// <summary>
    /// Base handling runs first, then the text is selected or the caret placed according to
    /// SelectOnFocus.
    /// </summary>
    protected override void OnGotFocus( EventArgs e )
    {
      base.OnGotFocus( e );
      this.DoSelectOnFocus();
    }

    #endregion //OnGotFocus Event

    #region OnKeyDown Event

    /// <summary>
    /// With a mask, every key is marked handled unless a case below hands it back, and edits are
    /// applied to RawText here; keys that produce characters are handed back so OnKeyPress can
    /// insert them. Without a mask the native edit box does the editing, and this method only
    /// toggles Overwrite, handles casing, and sets the flags OnKeyPress reads. The base method,
    /// which raises KeyDown, runs only for keys left unhandled.
    /// </summary>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() != string.Empty )
      {
        e.Handled = true;
        m_handledOnKeyDown = true;
        // Caret before this key is processed; UpdateReverseSelection reads it again on key up.
        this.m_previousCursorPos = this.GetCurrentCursorPosition();

        switch( e.KeyCode )
        {
          case Keys.Delete:
          {
            // Delete without Alt or Shift removes forward. Shift+Delete behaves like Backspace
            // when nothing is selected and cuts when something is. Any other combination is
            // swallowed.
            if( !e.Alt && !e.Shift )
            {
              // CTRL-DEL: delete from cursor to end of GridMaskedTextBox
              if( e.Control && this.SelectionLength == 0 )
              {
                // Ctrl+Delete with no selection passes the rest of the display length, so every
                // raw character from the caret onward is removed.
                this.ModifyTextOnDelete( this.SelectionStart, this.Text.Length - this.SelectionStart );
              }
              else
              {
                // Removes the raw characters under the selection, or with none, the character in
                // the next placeholder to the right, skipping literals.
                this.ModifyTextOnDelete( this.SelectionStart, this.SelectionLength );
              }
            }
            else if( e.Shift && !e.Alt && !e.Control )
            {
              // SHIFT-DEL = CUT
              if( this.SelectionLength == 0 )
                this.ModifyTextOnBackSpace( this.SelectionStart, 0 );
              else
                this.Cut();
            }
            break;
          }
          case Keys.Back:
          {
            // Backspace without Alt or Ctrl removes the selection's raw characters, or the filled
            // placeholder before the caret, skipping literals; with Alt or Ctrl the key is
            // swallowed.
            if( !e.Alt && !e.Control )
            {
              // Back
              this.ModifyTextOnBackSpace( this.SelectionStart, this.SelectionLength );
            }
            break;
          }
          case Keys.Right:
          case Keys.Down:
          {
            // Shift+Right and Shift+Down go to the native control so it extends the selection;
            // plain presses move by the mask's rules.
            if( e.Shift )
            {
              e.Handled = false;
              m_handledOnKeyDown = false;
              break;
            }
            this.MoveCursorToRight( this.SelectionStart, this.SelectionLength );
            break;
          }
          case Keys.End:
          {
            // Shift+End is left to the native control; plain End stops at the first empty
            // placeholder.
            if( e.Shift )
            {
              e.Handled = false;
              m_handledOnKeyDown = false;
              break;
            }
            this.MoveCursorToEnd( this.SelectionStart );
            break;
          }
          case Keys.Home:
          {
            // Home is always passed through to the native control, with or without Shift.
            e.Handled = false;
            m_handledOnKeyDown = false;
            break;
          }
          case Keys.Left:
          case Keys.Up:
          {
            // Left or Up with a selection and no Shift collapses it through MoveCursorToLeft.
            // Otherwise the native control moves the caret, and Shift marks the selection as
            // growing leftward so the caret is taken to be at its start.
            if( this.SelectionLength > 0 && !e.Shift )
              this.MoveCursorToLeft( this.SelectionStart, this.SelectionLength );
            else
            {
              if( e.Shift )
                m_reverseSelection = true;
              e.Handled = false;
              m_handledOnKeyDown = false;
            }
            break;
          }
          case Keys.Insert:
          {
            // Plain Insert toggles Overwrite, Shift+Insert pastes through the masked Paste, and
            // Ctrl+Insert is handed back so the native control copies.
            if( !e.Alt && !e.Control && !e.Shift )
              this.Overwrite = !this.Overwrite;
            else if( e.Shift && !e.Control && !e.Alt )
              this.Paste();
            if( e.Control )
            {
              e.Handled = false;
              m_handledOnKeyDown = false;
            }
            break;
          }
          case Keys.Return:
          case Keys.Escape:
          {
            // Enter and Escape are swallowed here and reach neither the base nor OnKeyPress.
            break;
          }
          default:
          {
            // Ctrl+C is handed to the native control and flagged so OnKeyPress lets its character
            // through. Ctrl+X and Ctrl+V use the masked Cut and Paste, and other Ctrl chords stay
            // swallowed. Keys without Ctrl go back to the base and arrive in OnKeyPress as
            // characters.
            if( e.Control )
            {
              if( e.KeyCode == Keys.C )
              {
                e.Handled = false;
                m_handledOnKeyDown = false;
                m_clipboardOperation = true;
              }
              else if( e.KeyCode == Keys.X )
                this.Cut();
              else if( e.KeyCode == Keys.V )
                this.Paste();
            }
            else
            {
              e.Handled = false;
              m_handledOnKeyDown = false;
            }
            break;
          }
        }
      }
      else
      {
        // Mask of only '>' or '<': the native control does not edit. Enter and Escape are
        // swallowed, and Backspace goes through ModifyRawTextOnBackSpace so RawText stays the
        // source. Clipboard chords call Copy, Paste and Cut directly, and the flag stops
        // OnKeyPress from inserting their characters.
        if( m_casedMask )
        {
          switch( e.KeyCode )
          {
            case Keys.Return:
            case Keys.Escape:
            {
              e.Handled = true;
              m_handledOnKeyDown = true;
              break;
            }
            case Keys.Insert:
            {
              if( !e.Alt && !e.Control && !e.Shift )
              {
                e.Handled = true;
                m_handledOnKeyDown = true;
                this.Overwrite = !this.Overwrite;
              }
              break;
            }
            case Keys.Back:
            {
              e.Handled = true;
              m_handledOnKeyDown = true;
              // backspace: if there is a selection, the selection is removed, 
              // otherwise deletes the character before the cursor.
              if( !e.Alt && !e.Control )
                this.ModifyRawTextOnBackSpace( this.SelectionStart, this.SelectionLength );
              break;
            }
            case Keys.C:
            {
              if( e.Control )
              {
                m_handledOnKeyDown = true;
                this.Copy();
              }
              break;
            }
            case Keys.V:
            {
              if( e.Control )
              {
                m_handledOnKeyDown = true;
                this.Paste();
              }
              break;
            }
            case Keys.X:
            {
              if( e.Control )
              {
                m_handledOnKeyDown = true;
                this.Cut();
              }
              break;
            }
            default:
            {
              // Any other Ctrl chord sets m_control so OnKeyPress inserts nothing for it.
              if( e.Control )
                m_control = true;
              break;
            }
          }
        }
        else
        {
          // No mask and no casing: editing is native. m_handledOnKeyDown is set here without
          // marking the key handled, so it only stops OnKeyPress from removing a character for
          // Overwrite on Backspace, Enter, Escape or a clipboard chord, and marks their key up
          // handled.
          switch( e.KeyCode )
          {
            case Keys.Back:
            case Keys.Return:
            case Keys.Escape:
            {
              m_handledOnKeyDown = true;
              break;
            }
            case Keys.Insert:
            {
              if( !e.Alt && !e.Control && !e.Shift )
              {
                e.Handled = true;
                m_handledOnKeyDown = true;

                this.Overwrite = !this.Overwrite;
              }
              break;
            }
            case Keys.C:
            case Keys.V:
            case Keys.X:
            {
              if( e.Control )
                m_handledOnKeyDown = true;
              break;
            }
            default:
            {
              if( e.Control )
                m_control = true;
              break;
            }
          }
        }
      }

      if( !e.Handled )
        base.OnKeyDown( e );
    }

    #endregion //OnKeyDown Event

    #region OnKeyPress Event

    /// <summary>
    /// Completes keystrokes that OnKeyDown did not consume. With a mask, the character is swallowed
    /// and, unless OnKeyDown already handled the key, it is inserted through ModifyText.
    /// </summary>
    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() != string.Empty )
      {
        if( this.m_handledOnKeyDown )
          e.Handled = true;
        else
        {
          // For Ctrl+C the character is left unhandled so the native control performs the copy.
          if( !this.m_clipboardOperation )
          {
            e.Handled = true;
            this.ModifyText( this.SelectionStart, this.SelectionLength, e.KeyChar );
          }
        }
      }
      else
      {
        // Casing-only mask: the character is swallowed and inserted into RawText, converted to
        // upper case for '>' and to lower case for '<' with the current culture.
        if( m_casedMask )
        {
          e.Handled = true;
          if( !m_handledOnKeyDown && !m_control )
          {
            if( Mask.StartsWith( ">" ) )
              ModifyRawText( this.SelectionStart, this.SelectionLength, Char.ToUpper( e.KeyChar, System.Globalization.CultureInfo.CurrentCulture ) );
            else
              ModifyRawText( this.SelectionStart, this.SelectionLength, Char.ToLower( e.KeyChar, System.Globalization.CultureInfo.CurrentCulture ) );
          }
        }
        else
        {
          // Plain text mode emulates overwrite. With no selection and the caret before the end,
          // the character under the caret is removed first, and then the native control inserts
          // the typed one in its place.
          if( !m_handledOnKeyDown && !m_control )
          {
            string rawText = RawText;
            int entryIndex = SelectionStart;
            if( Overwrite && SelectionLength == 0 && ( entryIndex < rawText.Length ) )
            {
              rawText = rawText.Remove( entryIndex, 1 );
              RawText = rawText;
              SelectionStart = entryIndex;
            }
          }
        }
      }
      // Called in every mode; it raises KeyPress, and a character already marked handled is not
      // passed on to the native control.
      base.OnKeyPress( e );
    }

    #region OnKeyPress Helpers

    /// <summary>
    /// Inserts one character into RawText at the caret in the casing-only mode. It replaces the
    /// selection or, in Overwrite with no selection before the end, the character under the caret,
    /// and then puts the caret after the new character. RawText and Text coincide in this mode, so
    /// display indexes serve as raw indexes.
    /// </summary>
    private void ModifyRawText( int entryIndex, int selectionLength, char charPressed )
    {
      string rawText = RawText;

      if( selectionLength == 0 && Overwrite && entryIndex < rawText.Length )
        selectionLength = 1;

      rawText = rawText.Remove( entryIndex, selectionLength );
      rawText = rawText.Insert( entryIndex, charPressed.ToString() );
      RawText = rawText;
      SelectionStart = entryIndex + 1;
    }

    /// <summary>
    /// Backspace for the casing-only mode: removes the selection, or the character before the
    /// caret, and leaves the caret where the removed text began. At position 0 with no selection
    /// nothing changes.
    /// </summary>
    private void ModifyRawTextOnBackSpace( int backSpaceIndex, int selectionLength )
    {
      string rawText = RawText;
      if( selectionLength > 0 )
      {
        rawText = rawText.Remove( backSpaceIndex, selectionLength );
        RawText = rawText;
        SelectionStart = backSpaceIndex;
      }
      else if( backSpaceIndex > 0 )
      {
        rawText = rawText.Remove( backSpaceIndex - 1, 1 );
        RawText = rawText;
        SelectionStart = backSpaceIndex - 1;
      }
    }
    #endregion //OnKeyPress helpers

    #endregion //OnKeyPress Event

    #region OnKeyUp Event

    /// <summary>
    /// Last handler of a keystroke. It marks key up handled when key down consumed the key,
    /// resynchronises state, and then clears the per-keystroke flags, which must stay set until
    /// here because OnKeyPress reads them.
    /// </summary>
    protected override void OnKeyUp( KeyEventArgs e )
    {
      if( m_handledOnKeyDown )
        e.Handled = true;
      base.OnKeyUp( e );

      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      // Without a mask the native control changed Text directly, so RawText is copied from it; the
      // setter returns early when nothing changed.
      if( maskNoCasing.Trim() == string.Empty )
        this.RawText = this.Text;
      else
        this.m_reverseSelection = UpdateReverseSelection();

      this.m_handledOnKeyDown = false;
      this.m_clipboardOperation = false;
      this.m_control = false;
    }

    #endregion //OnKeyUp Event

    #region OnMouseDown Event

    /// <summary>
    /// After the base places the caret, a click past the entered text is pulled back to the first
    /// placeholder after that text, or to the click itself if no placeholder comes first. For mask
    /// '(999) 999' with raw '123', a click at 9 first finds position 4 after '3', then steps over
    /// ')' and ' ' and lands at 6.
    /// </summary>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );

      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() != string.Empty )
      {
        // when the click is past the existing text, move the cursor to the
        // closest position where a character can be entered.
        int rawIndex = 0;
        // rawIndex counts placeholders consumed, compositeEntryIndex display positions, and
        // maskIndex mask positions including escapes. The walk stops right after the placeholder
        // holding the last raw character; past the mask, each raw character takes one position.
        int maskIndex = 0;
        int compositeEntryIndex = 0;
        // count the number of displayed characters holding the raw text
        while( rawIndex < this.RawText.Length )
        {
          if( maskIndex < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars, maskNoCasing[ maskIndex ] )
              != -1 && ( !MaskCharIsLiteralAt( maskIndex ) ) )
              rawIndex++;

            if( maskNoCasing[ maskIndex ] != '\\' ||
              ( maskNoCasing[ maskIndex ] == '\\' && MaskCharIsLiteralAt( maskIndex ) ) )
              compositeEntryIndex++;

            maskIndex++;
          }
          else
          {
            rawIndex++;
            compositeEntryIndex++;
          }
        }

        // Only clicks beyond the entered text are adjusted; clicks within it keep the caret the
        // base placed.
        if( compositeEntryIndex < this.SelectionStart )
        {
          //	This loop increments the position of the cursor until it reaches a position where
          //	the character will be accepted by the MaskedTextbox
          int newPosition = compositeEntryIndex;
          while( ( maskIndex < maskNoCasing.Length ) &&
            ( ( Array.IndexOf( MaskChars, maskNoCasing[ maskIndex ] ) == -1 ) || //if it's not a valid mask character
            ( Array.IndexOf( MaskChars, maskNoCasing[ maskIndex ] ) != -1 && //or it's a mask character
            MaskCharIsLiteralAt( maskIndex ) ) ) ) //but it's literal
          {
            if( ( maskNoCasing[ maskIndex ] != '\\' ) ||
              ( maskNoCasing[ maskIndex ] == '\\' && MaskCharIsLiteralAt( maskIndex ) ) )
              newPosition++;

            maskIndex++;
            // The walk also stops at the click position, so the caret never ends right of where
            // the user clicked.
            if( newPosition == this.SelectionStart )
              break;
          }

          if( newPosition <= this.SelectionStart )
            this.SelectionStart = newPosition;
          else
            this.SelectionStart = compositeEntryIndex;
        }
        // Stored for OnMouseUp, which compares it with the selection start to detect a leftward
        // drag.
        this.m_previousCursorPos = this.SelectionStart;
      }
    }

    #endregion //OnMouseDown Event

    #region OnMouseUp Event

    /// <summary>
    /// Sets m_reverseSelection after a drag: a selection that starts left of where the mouse went
    /// down means the caret is at its start. A rightward selection leaves the flag as it was, and a
    /// plain click clears it.
    /// </summary>
    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      // When a selection was made from right to left, the selection is reversed;
      // when no selection is involved, the selection is not reversed.
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() != string.Empty )
      {
        if( this.SelectionLength > 0 )
        {
          if( m_previousCursorPos > SelectionStart )
          {
            m_reverseSelection = true;
            return;
          }
        }
        else
          m_reverseSelection = false;
      }
    }

    #endregion //OnMouseUp Event

    #region OnValidating Event

    /// <summary>
    /// Raises ValidationError when handlers are attached; OnValidating calls it after cancelling.
    /// </summary>
    protected virtual void OnValidationError( EventArgs e )
    {
      if( this.ValidationError != null )
        this.ValidationError( this, e );
    }

    /// <summary>
    /// During validation, if the base did not cancel, RawText is re-merged with validation only to
    /// test it; the merged string is discarded. Any failure cancels, selects all text when
    /// SelectOnFocus is on, and raises ValidationError.
    /// </summary>
    protected override void OnValidating( System.ComponentModel.CancelEventArgs e )
    {
      base.OnValidating( e );

      if( !e.Cancel )
      {
        try
        {
          this.MergeWithValidation();
        }
        catch
        {
          e.Cancel = true;
          if( this.SelectOnFocus )
            this.SelectAll();

          this.OnValidationError( EventArgs.Empty );
        }
      }
    }

    #endregion //OnValidating Event

    #endregion //Events handling

    #region Private Methods

    #region OnGotFocus Helper

    /// <summary>
    /// Either selects all text, or with SelectOnFocus off collapses the selection and, for a real
    /// mask, puts the caret at the first placeholder after the entered text. For mask '(999)' with
    /// an empty RawText the caret lands at 1, after '('. With an empty mask the caret stays where
    /// it was.
    /// </summary>
    private void DoSelectOnFocus()
    {
      if( this.m_selectOnFocus == true )
        this.SelectAll();
      else
      {
        this.SelectionLength = 0;
        string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
        if( maskNoCasing.Trim() != string.Empty )
        {
          // not SelectOnFocus, find first mask character after the text to put cursor
          int rawIndex = 0;
          int maskIndex = 0;
          int compositeEntryIndex = 0;
          while( rawIndex < this.RawText.Length )
          {
            if( maskIndex < maskNoCasing.Length )
            {
              // Same walk as in OnMouseDown: it stops right after the placeholder that holds the
              // last raw character.
              if( Array.IndexOf( MaskChars, maskNoCasing[ maskIndex ] ) != -1
                && ( !MaskCharIsLiteralAt( maskIndex ) ) )
                rawIndex++;

              if( maskNoCasing[ maskIndex ] != '\\' ||
                ( maskNoCasing[ maskIndex ] == '\\' && MaskCharIsLiteralAt( maskIndex ) ) )
                compositeEntryIndex++;

              maskIndex++;
            }
            else
            {
              rawIndex++;
              compositeEntryIndex++;
            }
          }

          // Skips the literals and escapes after the entered text, so the caret stops in front of
          // the next placeholder, or at the end of the display if none is left.
          while( ( maskIndex < maskNoCasing.Length ) &&
            ( ( Array.IndexOf( MaskChars, maskNoCasing[ maskIndex ] ) == -1 ) ||
            ( MaskCharIsLiteralAt( maskIndex ) ) ) )
          {
            if( maskNoCasing[ maskIndex ] != '\\' ||
              ( maskNoCasing[ maskIndex ] == '\\' && MaskCharIsLiteralAt( maskIndex ) ) )
              compositeEntryIndex++;

            maskIndex++;
          }

          this.SelectionStart = compositeEntryIndex;
          this.SelectionLength = 0;
        }
      }
    }

    #endregion //OnGotFocus Helper

    #region Set/Validate text Helpers

    /// <summary>
    /// Re-renders RawText under the current mask and throws GridException when it does not fit;
    /// validation is turned off so the merged text is stored as is. If the merge throws,
    /// m_validateText stays false until the caller restores it, as the Mask setter does.
    /// </summary>
    private void SetText()
    {
      this.m_validateText = false;
      this.Text = this.MergeWithValidation();
      this.m_validateText = true;
    }

    /// <summary>
    /// Parses display text back into raw text. Each placeholder takes the next text character if
    /// IsCharValid accepts it, each literal must match the text exactly, and escaping backslashes
    /// are skipped; a mismatch or text longer than the mask throws ArgumentException. Unfilled
    /// trailing positions are padded, then casing is applied. For mask '99-99' and text '12-3',
    /// RawText becomes '123' and the result is '12-3 '.
    /// </summary>
    private string ValidateText( string text )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() != string.Empty )
      {
        string newText = string.Empty;
        string newRawText = string.Empty;
        int compositeEntryIndex = 0;
        int entryIndex = 0;
        for( ; compositeEntryIndex < maskNoCasing.Length &&
          entryIndex < text.Length; compositeEntryIndex++ )
        {
          // Ignore any potential '\' and treat the next character as a literal:
          if( maskNoCasing[ compositeEntryIndex ] == '\\' && !MaskCharIsLiteralAt( compositeEntryIndex ) )
            continue;

          if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1
            && ( !MaskCharIsLiteralAt( compositeEntryIndex ) ) )
          {
            // Both strings take the accepted character; literals go to the display string only.
            if( IsCharValid( maskNoCasing[ compositeEntryIndex ], text[ entryIndex ] ) )
            {
              newText += text[ entryIndex ].ToString();
              newRawText += text[ entryIndex ].ToString();
            }
            else
              throw new ArgumentException( "The mask cannot be applied to the specified text.", "text" );
          }
          else if( maskNoCasing[ compositeEntryIndex ] != text[ entryIndex ] )
            throw new ArgumentException( "The mask cannot be applied to the specified text.", "text" );
          else
            newText += text[ entryIndex ].ToString();

          entryIndex++;
        }

        // Text characters left over after the mask ran out cannot be placed.
        if( entryIndex < text.Length )
          throw new ArgumentException( "The mask cannot be applied to the specified text.", "text" );

        // Pads the unfilled rest of the mask with a space per placeholder and the literal itself
        // elsewhere, dropping escapes.
        while( compositeEntryIndex < maskNoCasing.Length )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1
            && ( !MaskCharIsLiteralAt( compositeEntryIndex ) ) )
            newText += " ";
          else if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
            ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
            newText += maskNoCasing[ compositeEntryIndex ].ToString();

          compositeEntryIndex++;
        }

        // Casing is applied after parsing, so IsCharValid checks the characters in the case they
        // were given.
        if( m_casedMask )
        {
          if( this.Mask.StartsWith( ">" ) )
          {
            newRawText = newRawText.ToUpper( System.Globalization.CultureInfo.CurrentCulture );
            newText = newText.ToUpper( System.Globalization.CultureInfo.CurrentCulture );
          }
          else
          {
            newRawText = newRawText.ToLower( System.Globalization.CultureInfo.CurrentCulture );
            newText = newText.ToLower( System.Globalization.CultureInfo.CurrentCulture );     
          }
        }

        // Setting RawText redraws Text through Merge, and the Text setter then overwrites it with
        // the returned string.
        this.RawText = newRawText;
        return newText;
      }
      else
      {
        // Without a real mask the whole text becomes the raw text, case-converted for a
        // casing-only mask.
        if( m_casedMask )
        {
          text = ( this.Mask.StartsWith( ">" ) ) ? text.ToUpper( 
            System.Globalization.CultureInfo.CurrentCulture ) : 
            text.ToLower( System.Globalization.CultureInfo.CurrentCulture );
        }
        this.RawText = text;
        return text;
      }
    }

    /// <summary>
    /// Filters the insertLength characters inserted at rawIndex by walking the mask from
    /// entryIndexInMask. At a placeholder the character is kept; at a literal equal to it the
    /// character is dropped; at a literal that differs, the mask moves on and the character waits
    /// for the next position. Past the mask end, characters are kept. Pasting '12-34' under mask
    /// '99-99' yields '1234', and so does pasting '1234'.
    /// </summary>
    private string ValidateRawPaste( string rawText, int rawIndex,
      int entryIndexInMask, int insertLength )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      // Raw characters before the insertion point are kept unchanged.
      string newRawText = rawText.Substring( 0, rawIndex );
      while( insertLength > 0 )
      {
        if( entryIndexInMask < maskNoCasing.Length )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ entryIndexInMask ] ) != -1
            && ( !MaskCharIsLiteralAt( entryIndexInMask ) ) )
          {
            newRawText += rawText[ rawIndex ].ToString();
            rawIndex++;
            insertLength--;
          }
          else if( maskNoCasing[ entryIndexInMask ] != '\\' ||
            ( maskNoCasing[ entryIndexInMask ] == '\\' && MaskCharIsLiteralAt( entryIndexInMask ) ) )
          {
            if( maskNoCasing[ entryIndexInMask ] == rawText[ rawIndex ] )
            {
              rawIndex++;
              insertLength--;
            }
          }

          entryIndexInMask++;
        }
        else
        {
          newRawText += rawText[ rawIndex ].ToString();
          rawIndex++;
          insertLength--;
        }
      }

      // Raw characters after the inserted block follow without filtering.
      if( rawIndex < rawText.Length )
        newRawText += rawText.Substring( rawIndex );

      return newRawText;
    }
    #endregion //Mask/Validate text Helper

    #region Context Menu Helpers

    /// <summary>
    /// Starts with an empty menu, which replaces the text box's default edit menu; its items are
    /// built each time it pops up.
    /// </summary>
    private void CreateContextMenu()
    {
      this.ContextMenu = new ContextMenu();
      this.ContextMenu.Popup += new EventHandler( ContextMenu_PopUp );
    }

    /// <summary>
    /// Rebuilds the four items from scratch each time the menu opens, so Click handlers are
    /// attached to fresh items and never pile up, and Copy, Cut and Delete reflect the current
    /// selection. Paste stays enabled.
    /// </summary>
    private void ContextMenu_PopUp( object sender, System.EventArgs e )
    {
      // Create the custom context menu
      MenuItem menuCopy = new MenuItem( "Copy" );
      MenuItem menuCut = new MenuItem( "Cut" );
      MenuItem menuPaste = new MenuItem( "Paste" );
      MenuItem menuDelete = new MenuItem( "Delete" );

      // Add default context menu options
      this.ContextMenu.MenuItems.Clear();
      this.ContextMenu.MenuItems.Add( menuCopy );
      this.ContextMenu.MenuItems.Add( menuCut );
      this.ContextMenu.MenuItems.Add( menuPaste );
      this.ContextMenu.MenuItems.Add( menuDelete );

      // Disable the Copy, Delete, Cut menu item if no text is selected
      if( this.SelectionLength == 0 )
      {
        // Items 0, 1 and 3 are Copy, Cut and Delete, in the order they were added above.
        this.ContextMenu.MenuItems[ 0 ].Enabled = false;
        this.ContextMenu.MenuItems[ 1 ].Enabled = false;
        this.ContextMenu.MenuItems[ 3 ].Enabled = false;
      }

      // Handle Copy, Delete, Cut, and Paste Menu Item Clicks
      this.ContextMenu.MenuItems[ 0 ].Click += new EventHandler( MenuItemCopy_Click );
      this.ContextMenu.MenuItems[ 1 ].Click += new EventHandler( MenuItemCut_Click );
      this.ContextMenu.MenuItems[ 2 ].Click += new EventHandler( MenuItemPaste_Click );
      this.ContextMenu.MenuItems[ 3 ].Click += new EventHandler( MenuItemDelete_Click );
    }

    private void MenuItemCopy_Click( object sender, System.EventArgs e )
    {
      // Uses the base copy, which copies the selected displayed text with its literals.
      this.Copy();
    }

    private void MenuItemCut_Click( object sender, System.EventArgs e )
    {
      this.Cut();
    }

    private void MenuItemPaste_Click( object sender, System.EventArgs e )
    {
      this.Paste();
    }

    private void MenuItemDelete_Click( object sender, System.EventArgs e )
    {
      // Deletes the raw characters under the selection. With an empty mask every position lies
      // past the mask end, so display and raw indexes coincide and the selected characters are
      // removed directly.
      this.ModifyTextOnDelete( this.SelectionStart, this.SelectionLength );
    }

    #endregion //Context Menu Helpers

    #region Selection Helpers

    /// <summary>
    /// Caret side of the selection: its start when it was selected leftward, otherwise its end.
    /// </summary>
    private int GetCurrentCursorPosition()
    {
      if( m_reverseSelection )
        return this.SelectionStart;
      else
        return this.SelectionStart + this.SelectionLength;
    }

    /// <summary>
    /// Returns false once the selection has collapsed, and otherwise keeps the current value of
    /// m_reverseSelection.
    /// </summary>
    private bool UpdateReverseSelection()
    {
      if( this.SelectionLength == 0 )
        return false;
      else if( ( m_previousCursorPos > this.GetCurrentCursorPosition() ) &&
        ( m_reverseSelection ) )
        return true;
      else
      {
        if( m_reverseSelection )
          return true;
        else
          return false;
      }
    }

    #endregion //Selection Helpers

    #region MaskChar info Helpers

    private string Merge()
    {
      return Merge( this.RawText );
    }

    /// <summary>
    /// Builds the display string for a raw string without validating it. Placeholders take raw
    /// characters in order, or a space once they run out; literals and escaped characters are
    /// copied; escaping backslashes are dropped; raw characters left over after the mask are
    /// appended. It is also used to paint and measure cell values.
    /// </summary>
    private string Merge( string rawText )
    {
      string newText = string.Empty;
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      if( maskNoCasing.Trim() == string.Empty )
        newText = rawText;
      else
      {
        int compositeEntryIndex = 0;
        int rawTextIndex = 0;
        for( ; compositeEntryIndex < maskNoCasing.Length; )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1 )
          {
            if( !MaskCharIsLiteralAt( compositeEntryIndex ) )
            {
              if( rawTextIndex < rawText.Length )
              {
                newText += rawText[ rawTextIndex ].ToString();
                compositeEntryIndex++;
                rawTextIndex++;
              }
              else
              {
                newText += " ";
                compositeEntryIndex++;
              }
            }
            else // masked char is literal
            {
              // An escaped placeholder character, such as a 9 after a backslash, shows as itself
              // and takes no raw character.
              newText += maskNoCasing[ compositeEntryIndex ].ToString();
              compositeEntryIndex++;
            }
          }
          else
          {
            // Reel in any escaped literal
            if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
              ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
              newText += maskNoCasing[ compositeEntryIndex ].ToString();

            compositeEntryIndex++;
          }
        }

        // Leftover raw characters extend the display instead of being dropped, so characters typed
        // past the mask still show.
        if( rawTextIndex < rawText.Length )
          newText += rawText.Substring( rawTextIndex );
      }
      return newText;
    }

    /// <summary>
    /// Same walk as Merge, but it reads RawText and throws GridException when a raw character fails
    /// IsCharValid for its placeholder or when raw characters remain after the mask. The Mask
    /// setter uses it to refuse a mask the current value does not fit, and OnValidating uses it as
    /// a test.
    /// </summary>
    private string MergeWithValidation()
    {
      string newText = string.Empty;
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;

      if( maskNoCasing.Trim() == string.Empty )
        newText = this.RawText;
      else
      {
        int compositeEntryIndex = 0;
        int rawTextIndex = 0;

        for( ; compositeEntryIndex < maskNoCasing.Length; )
        {
          // if the character in the mask is one of the mask characters then go on,
          // if the mask character is a character within the non-mask characters range,
          //but it's also a mask character then go on, if it's a literal then add the masked
          //character onto newText. If we are escaping a '\' then add the masked character onto the newText

          if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1 )
          {
            if( !MaskCharIsLiteralAt( compositeEntryIndex ) )
            {
              // if the number of raw characters is greater than the number of ranges, take
              // the literal mask characters or spaces
              if( rawTextIndex < this.RawText.Length )
              {
                // see if the raw characters conforms to the character ranges specified
                if( IsCharValid( maskNoCasing[ compositeEntryIndex ], this.RawText[ rawTextIndex ] ) )
                {
                  newText += this.RawText[ rawTextIndex ].ToString();
                  compositeEntryIndex++;
                }
                else
                  throw new GridException( "The mask cannot be applied to the value of the RawText property." );

                rawTextIndex++;
              }
              else
              {
                newText += " ";
                compositeEntryIndex++;
              }
            }
            else // masked char is literal
            {
              newText += maskNoCasing[ compositeEntryIndex ].ToString();
              compositeEntryIndex++;
            }
          }
          else
          {
            // Reel in any escaped literal
            if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
              ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
              newText += maskNoCasing[ compositeEntryIndex ].ToString();

            compositeEntryIndex++;
          }
        }

        // the raw text is longer than what the mask accepts, so throw an exception
        if( rawTextIndex < this.RawText.Length )
          throw new GridException( "The mask cannot be applied to the value of the RawText property because the length of the raw text exceeds the mask's accepted length." );
      }
      return newText;
    }

    /// <summary>
    /// A mask position is literal when the position before it holds a '\' that is not itself
    /// literal. The recursion handles runs of backslashes: for a mask of two backslashes followed
    /// by 9, the second backslash is literal, so the 9 after it is a placeholder again.
    /// </summary>
    private bool MaskCharIsLiteralAt( int maskIndex )
    {
      if( maskIndex > 0 )
      {
        string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
        if( maskNoCasing[ maskIndex - 1 ] == '\\' && !MaskCharIsLiteralAt( maskIndex - 1 ) )
          return true;
      }

      return false;
    }
    #endregion //MaskChar Info Helper

    #region OnKeyPress Helpers

    /// <summary>
    /// Applies one typed character under a mask. The caret's display index is mapped to a mask
    /// index and moved over literals to the placeholder that will receive the character. Either the
    /// character goes into RawText at that placeholder's raw index or, when the caret is at or past
    /// the end of the entered text, it is appended. A character that IsCharValid rejects under
    /// StrictValidation is dropped with no change.
    /// </summary>
    private void ModifyText( int entryIndex, int selectionLength, char charPressed )
    {
      // the mask characters are in the MaskChar property, the literals are accounted for, we need
      // the position in the entry index to end up right if we match mask characters.

      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      int compPosition = entryIndex; // index into the mask built with the composite literals + mask format 
      int selLength = 0; // holds number of characters selected after processing escapes

      // figure out where we are by processing the number of escape literals
      // before the entry index.
      int i;
      for( i = 0; i < compPosition && i < maskNoCasing.Length; i++ )
      {
        if( maskNoCasing[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
          compPosition++;
      }

      // take the '\' into account
      if( compPosition < maskNoCasing.Length )
      {
        if( maskNoCasing[ compPosition ] == '\\' && !MaskCharIsLiteralAt( compPosition ) )
          compPosition++;
      }

      // determine the number of characters in selection based on mask
      // (takes into account characters that are '\')
      if( selectionLength > 0 )
      {
        // Selection lengths are in display characters, so each escape inside the span adds one
        // mask position; selLength then counts only the placeholders, or positions past the mask,
        // that the selection covers.
        int j = 0;
        int realSelectionLength = selectionLength;
        for( ; j < realSelectionLength; j++ )
        {
          if( ( compPosition + j < maskNoCasing.Length )
            && ( maskNoCasing[ compPosition + j ] == '\\' )
            && ( !MaskCharIsLiteralAt( compPosition + j ) ) )
            realSelectionLength++;
        }
        for( i = compPosition; i < compPosition + realSelectionLength; i++ )
        {
          if( i < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars, maskNoCasing[ i ] )
              != -1 && ( !MaskCharIsLiteralAt( i ) ) )
              selLength++;
          }
          else
            selLength++;
        }

        // advance past the literal positions in the Mask.
        if( selLength > 0 )
        {
          // Leading literals in the selection are stepped over so the character goes into the
          // first selected placeholder, with entryIndex following in display positions. A
          // selection made only of literals leaves selLength at 0, and the keystroke changes
          // nothing.
          int selAdvancementEnd = compPosition + realSelectionLength;
          while( ( compPosition < selAdvancementEnd ) &&
            ( compPosition < maskNoCasing.Length ) )
          {
            if( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) == -1 ) ||
              ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) != -1
              && ( MaskCharIsLiteralAt( compPosition ) ) ) ) )
            {
              if( ( maskNoCasing[ compPosition ] != '\\' ) ||
                ( maskNoCasing[ compPosition ] == '\\' && MaskCharIsLiteralAt( compPosition ) ) )
                entryIndex++;

              compPosition++;
            }
            else
              break;
          }
        }
      }
      else
      {
        // No selection: step over literals to the next placeholder; a position past the mask's end
        // is usable only when StrictValidation is off.
        while( ( compPosition < maskNoCasing.Length ) &&
          ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] )
          == -1 ) || ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) != -1 )
          && ( MaskCharIsLiteralAt( compPosition ) ) ) ) )
        {
          if( ( maskNoCasing[ compPosition ] != '\\' ) ||
            ( maskNoCasing[ compPosition ] == '\\' && MaskCharIsLiteralAt( compPosition ) ) )
            entryIndex++;

          compPosition++;
        }

        if( ( compPosition < maskNoCasing.Length ) || ( StrictValidation == false ) )
          selLength++;
      }

      if( selLength > 0 )
      {
        // rawIndex is the number of placeholders before the target position, which is that
        // position's index in RawText.
        int rawIndex = 0;
        for( i = 0; i < compPosition; i++ )
        {
          if( i < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 && ( !MaskCharIsLiteralAt( i ) ) )
              rawIndex++;
          }
          else
            rawIndex++;
        }

        // Caret within the entered text: the character is inserted into, or replaces a character
        // in, the middle of RawText.
        if( rawIndex < RawText.Length )
        {
          bool charIsValid = true;
          int oldComp = compPosition;
          if( StrictValidation == true )
          {
            if( compPosition < maskNoCasing.Length )
            {
              if( !IsCharValid( maskNoCasing[ compPosition ], charPressed ) )
                charIsValid = false;
            }
            else
              charIsValid = false;
          }

          if( charIsValid == true )
          {
            string newRawText = RawText;
            // Clamped so a selection running into empty placeholders removes only characters that
            // exist.
            if( selLength > ( RawText.Length - rawIndex ) )
              selLength = RawText.Length - rawIndex;

            // A selection or Overwrite replaces characters; plain insertion shifts later raw
            // characters one placeholder right, and any that no longer fit are appended after the
            // mask by Merge. With mask '99-99', RawText '1234', caret 2 and Overwrite on, typing
            // '9' skips '-', replaces '3', shows '12-94' and leaves the caret at 4.
            if( selectionLength > 0 || this.Overwrite )
              newRawText = newRawText.Remove( rawIndex, selLength );

            if( m_casedMask )
            {
              if( !this.Mask.StartsWith( ">" ) )
                newRawText = newRawText.Insert( rawIndex, charPressed.ToString().ToLower( System.Globalization.CultureInfo.CurrentCulture ) );
              else
                newRawText = newRawText.Insert( rawIndex, charPressed.ToString().ToUpper( System.Globalization.CultureInfo.CurrentCulture ) );
            }
            else
              newRawText = newRawText.Insert( rawIndex, charPressed.ToString() );
            this.RawText = newRawText;
            // oldComp moves one past the filled placeholder, and the caret then skips the literals
            // that follow so it rests before the next placeholder, or just after the typed
            // character when only literals remain.
            oldComp++;
            int newInitialIndex = ( entryIndex + 1 );
            while( ( oldComp < maskNoCasing.Length ) &&
              ( ( Array.IndexOf( MaskChars, maskNoCasing[ oldComp ] ) == -1 ) ||
              ( ( Array.IndexOf( MaskChars, maskNoCasing[ oldComp ] ) != -1 )
              && ( MaskCharIsLiteralAt( oldComp ) ) ) ) )
            {
              if( ( maskNoCasing[ oldComp ] != '\\' ) ||
                ( maskNoCasing[ oldComp ] == '\\' && MaskCharIsLiteralAt( oldComp ) ) )
                newInitialIndex++;

              oldComp++;
            }

            if( oldComp < maskNoCasing.Length )
              this.SelectionStart = newInitialIndex;
            else
              this.SelectionStart = entryIndex + 1;
            this.SelectionLength = 0;
          }
        }
        else
        {
          // Caret at or beyond the end of the entered text: its exact position is ignored, the
          // character is appended to RawText, and the caret is recomputed from the start of the
          // mask.
          bool charIsValid = true;

          entryIndex = 0;
          rawIndex = 0;
          i = 0;
          // entryIndex and i end right after the placeholder holding the last raw character, in
          // display and mask positions.
          while( rawIndex < this.RawText.Length )
          {
            if( i < maskNoCasing.Length )
            {
              if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 && ( !MaskCharIsLiteralAt( i ) ) )
                rawIndex++;

              if( maskNoCasing[ i ] != '\\' ||
                ( maskNoCasing[ i ] == '\\' && MaskCharIsLiteralAt( i ) ) )
                entryIndex++;
            }
            else
            {
              rawIndex++;
              entryIndex++;
            }
            i++;
          }

          // Steps over literals to the first empty placeholder, which the appended character
          // fills.
          while( ( i < maskNoCasing.Length ) && ( ( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) == -1 ) ||
            ( ( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 ) && ( MaskCharIsLiteralAt( i ) ) ) ) )
          {
            if( ( maskNoCasing[ i ] != '\\' ) ||
              ( maskNoCasing[ i ] == '\\' && MaskCharIsLiteralAt( i ) ) )
              entryIndex++;

            i++;
          }

          if( StrictValidation == true )
          {
            if( i < maskNoCasing.Length )
            {
              // i moves past the filled placeholder so the literal walk below starts after it.
              if( IsCharValid( maskNoCasing[ i++ ], charPressed ) )
              {
                if( m_casedMask )
                  RawText += ( ( Mask.StartsWith( ">" ) ) ? charPressed.ToString().ToUpper( System.Globalization.CultureInfo.CurrentCulture ) : charPressed.ToString().ToLower( System.Globalization.CultureInfo.CurrentCulture ) );
                else
                  RawText += charPressed.ToString();
                charIsValid = true;
              }
              else
                charIsValid = false;
            }
            else
              charIsValid = false;
          }
          else
          {
            // Without strict validation the character is appended even when no placeholder is
            // left, and Merge then shows it after the mask.
            if( m_casedMask )
              RawText += ( ( Mask.StartsWith( ">" ) ) ? charPressed.ToString().ToUpper( System.Globalization.CultureInfo.CurrentCulture ) : charPressed.ToString().ToLower( System.Globalization.CultureInfo.CurrentCulture ) );
            else
              RawText += charPressed.ToString();
          }

          if( charIsValid == true )
          {
            // this character set the RawText property, so we will figure out what
            // the SelectionStart should be
            int newInitialIndex = entryIndex + 1;
            // For mask '99-99' with RawText '1' and the caret anywhere after it, typing '5' fills
            // position 1 and the caret skips '-' to rest at 3.
            while( ( i < maskNoCasing.Length ) &&
              ( ( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) == -1 ) ||
              ( ( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 ) && ( MaskCharIsLiteralAt( i ) ) ) ) )
            {
              if( ( maskNoCasing[ i ] != '\\' ) ||
                ( maskNoCasing[ i ] == '\\' && MaskCharIsLiteralAt( i ) ) )
                newInitialIndex++;

              i++;
            }

            if( i < maskNoCasing.Length )
              SelectionStart = newInitialIndex;
            else
              SelectionStart = entryIndex + 1;
          }
        }
      }
    }

    #endregion //OnKeyPress Helpers

    #region OnKeyDown Helpers

    /// <summary>
    /// Forward delete under a mask. The display index is mapped to a mask index, then RawText loses
    /// either the placeholders under the selection or, with no selection, the character in the next
    /// placeholder to the right, skipping literals. Later raw characters shift left and the caret
    /// stays at deleteIndex. With mask '99-99', RawText '1234' and the caret at 2, Delete removes
    /// '3' and shows '12-4 '.
    /// </summary>
    private void ModifyTextOnDelete( int deleteIndex, int selectionLength )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      int compPosition = deleteIndex; // index into the mask built with the composite literals + mask format 
      int selLength = 0;

      // figure out where we are by processing the number of escape literals
      // before selection start.
      int i;
      for( i = 0; i < compPosition && i < maskNoCasing.Length; i++ )
      {
        if( maskNoCasing[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
          compPosition++;
      }

      // take the '\' into account
      if( compPosition < maskNoCasing.Length )
      {
        if( maskNoCasing[ compPosition ] == '\\' && !MaskCharIsLiteralAt( compPosition ) )
          compPosition++;
      }

      // advance past the literal positions in the Mask.
      if( selectionLength > 0 )
      {
        int j = 0;
        int realSelectionLength = selectionLength;
        for( ; j < realSelectionLength; j++ )
        {
          if( ( compPosition + j < maskNoCasing.Length ) &&
            ( maskNoCasing[ compPosition + j ] == '\\' ) &&
            ( !MaskCharIsLiteralAt( compPosition + j ) ) )
            realSelectionLength++;
        }

        for( i = compPosition; i < compPosition + realSelectionLength; i++ )
        {
          if( i < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 && ( !MaskCharIsLiteralAt( i ) ) )
              selLength++;
          }
          else
            selLength++;
        }
      }
      else
      {
        while( ( compPosition < maskNoCasing.Length ) &&
          ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) == -1 ) ||
          ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) != -1 )
          && ( MaskCharIsLiteralAt( compPosition ) ) ) ) )
        {
          compPosition++;
        }
        // Exactly one raw character is targeted when nothing is selected.
        selLength++;
      }

      int rawIndex = 0;
      for( i = 0; i < compPosition; i++ )
      {
        if( i < maskNoCasing.Length )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 && ( !MaskCharIsLiteralAt( i ) ) )
            rawIndex++;
        }
        else
          rawIndex++;
      }

      // Nothing is removed when the target position lies beyond the entered text.
      if( rawIndex < RawText.Length )
      {
        if( selLength > ( RawText.Length - rawIndex ) )
          selLength = RawText.Length - rawIndex;
        this.RawText = this.RawText.Remove( rawIndex, selLength );
      }

      this.SelectionStart = deleteIndex;
    }

    /// <summary>
    /// Backspace under a mask. Without a selection, it steps back over literals to the nearest
    /// placeholder before the caret and removes its raw character; with a selection, it removes the
    /// placeholders under it. The caret then goes after the nearest earlier placeholder, or onto
    /// the removed one if none precedes it. With mask '99-99', RawText '1234' and the caret at 3,
    /// '2' is removed, showing '13-4 ' with the caret at 1.
    /// </summary>
    private void ModifyTextOnBackSpace( int backSpaceIndex, int selectionLength )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      int compPosition = backSpaceIndex; // index into the mask built with the composite literals + mask format 
      int newInitialIndex = backSpaceIndex;
      int selLength = 0;

      // figure out where we are by processing the number of escape literals
      // before entry index.
      int i;
      for( i = 0; i < compPosition && i < maskNoCasing.Length; i++ )
      {
        if( maskNoCasing[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
          compPosition++;
      }

      // advance past the literal positions in the Mask.
      if( selectionLength > 0 )
      {
        int j = 0;
        int realSelectionLength = selectionLength;
        for( ; j < realSelectionLength; j++ )
        {
          if( ( compPosition + j < maskNoCasing.Length ) && ( maskNoCasing[ compPosition + j ]
            == '\\' ) && ( !MaskCharIsLiteralAt( compPosition + j ) ) )
            realSelectionLength++;
        }

        for( i = compPosition; i < compPosition + realSelectionLength; i++ )
        {
          if( i < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 && ( !MaskCharIsLiteralAt( i ) ) )
              selLength++;
          }
          else
            selLength++;
        }
      }
      else
      {
        // Start from the position just left of the caret.
        compPosition--;
        newInitialIndex--;

        // Past the end of the mask every position is a raw character, so no literal walk is
        // needed.
        if( compPosition < maskNoCasing.Length )
        {
          for( ; ( compPosition >= 0 ) &&
            ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) == -1 ) ||
            ( ( Array.IndexOf( MaskChars, maskNoCasing[ compPosition ] ) != -1 ) && ( MaskCharIsLiteralAt( compPosition ) ) ) ); compPosition-- )
          {
            if( ( maskNoCasing[ compPosition ] != '\\' ) ||
              ( maskNoCasing[ compPosition ] == '\\' && MaskCharIsLiteralAt( compPosition ) ) )
              newInitialIndex--;
          }
        }
        selLength++;
      }

      // A negative position means only literals, or nothing, precede the caret, so there is
      // nothing to remove.
      if( compPosition >= 0 )
      {
        int rawIndex = 0;
        for( i = 0; i < compPosition; i++ )
        {
          if( i < maskNoCasing.Length )
          {
            if( Array.IndexOf( MaskChars, maskNoCasing[ i ] ) != -1 && ( !MaskCharIsLiteralAt( i ) ) )
              rawIndex++;
          }
          else
            rawIndex++;
        }

        // Removal and caret movement happen only when the target lies within the entered text.
        if( rawIndex < RawText.Length )
        {
          int oldComp = compPosition;
          if( selLength > ( RawText.Length - rawIndex ) )
            selLength = RawText.Length - rawIndex;
          this.RawText = RawText.Remove( rawIndex, selLength );
          int newInitialIndex2 = newInitialIndex;

          oldComp--;
          if( oldComp < maskNoCasing.Length )
          {
            for( ; ( oldComp >= 0 )
              && ( ( Array.IndexOf( MaskChars, maskNoCasing[ oldComp ] ) == -1 ) ||
              ( ( Array.IndexOf( MaskChars, maskNoCasing[ oldComp ] ) != -1 ) && ( MaskCharIsLiteralAt( oldComp ) ) ) ); oldComp-- )
            {
              if( ( maskNoCasing[ oldComp ] != '\\' ) ||
                ( maskNoCasing[ oldComp ] == '\\' && MaskCharIsLiteralAt( oldComp ) ) )
                newInitialIndex2--;
            }
          }

          if( oldComp >= 0 )
            this.SelectionStart = newInitialIndex2;
          else
            this.SelectionStart = newInitialIndex;
        }
      }
    }

    /// <summary>
    /// Collapses the selection and moves the caret one display position right of its caret side.
    /// Once the position to the right would lie beyond the entered text, the caret goes to the
    /// first empty placeholder instead. For mask '99-99' with RawText '12', Right from 2 goes to 3,
    /// and Right from 3 stays at 3.
    /// </summary>
    private void MoveCursorToRight( int selectionStart, int selectionLength )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      this.SelectionLength = 0;
      int cursorPosition = m_reverseSelection ? selectionStart : selectionStart + selectionLength;
      int numCharsNeeded = 0;

      for( int compositeEntryIndex = 0; compositeEntryIndex <
        maskNoCasing.Length; compositeEntryIndex++ )
      {
        if( ( maskNoCasing[ compositeEntryIndex ] != '\\' ) ||
          ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
          numCharsNeeded++;
      }

      int rawIndex = 0;
      int compCharacters = 0;
      int compRawCharacters = 0;
      // rawIndex counts the placeholders within the first cursorPosition + 1 display positions,
      // and compCharacters counts the display positions before the first empty placeholder.
      for( int compositeEntryIndex = 0; compositeEntryIndex < maskNoCasing.Length &&
        compRawCharacters < cursorPosition + 1; compositeEntryIndex++ )
      {
        if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1
          && ( !MaskCharIsLiteralAt( compositeEntryIndex ) ) )
          rawIndex++;

        if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
          ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
        {
          if( rawIndex <= RawText.Length )
            compCharacters++;
          compRawCharacters++;
        }
      }

      // If that span stays within the entered text, the caret moves one right unless it is already
      // at the end of Text; otherwise it goes to the first empty placeholder.
      if( rawIndex <= this.RawText.Length )
        this.SelectionStart = cursorPosition < this.Text.Length ? cursorPosition + 1 : cursorPosition;
      else
        this.SelectionStart = compCharacters;
    }

    /// <summary>
    /// Collapses the selection and puts the caret after the entered text: at the end of Text when
    /// raw characters run past the mask, otherwise before the first empty placeholder. If only
    /// literals follow the entered text, the caret stays right after the last entered character.
    /// For mask '99-99' with RawText '12', End goes to 3; for '(999)' with '123', it goes to 4.
    /// </summary>
    private void MoveCursorToEnd( int cursorPosition )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      this.SelectionLength = 0;
      int numCharsNeeded = 0;
      // numCharsNeeded is the display length of the mask, escapes excluded.
      for( int maskIndex = 0; maskIndex <
        maskNoCasing.Length; maskIndex++ )
      {
        // count the number of mask literals
        if( ( maskNoCasing[ maskIndex ] != '\\' ) ||
          ( maskNoCasing[ maskIndex ] == '\\' && MaskCharIsLiteralAt( maskIndex ) ) )
          numCharsNeeded++;
      }

      //now that we know the number of characters needed, we check to see
      //if the raw text has enough characters to display the whole mask
      int actualChars = 0;
      int compositeEntryIndex = 0;
      int rawChars = 0;
      // Walks until every raw character is placed or the mask's display positions run out;
      // rawChars is then the display index just after the last entered character.
      while( actualChars < this.RawText.Length && rawChars < numCharsNeeded )
      {
        if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1
          && ( !MaskCharIsLiteralAt( compositeEntryIndex ) ) )
          actualChars++;

        if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
          ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
          rawChars++;

        compositeEntryIndex++;
      }

      //actualChars is equal to the length of the text we have to show on screen
      if( actualChars < this.RawText.Length )
        this.SelectionStart = Text.Length;
      else
      {
        int position = rawChars;
        //we have enough characters but we need to find out where to position the cursor
        for( ; rawChars < numCharsNeeded &&
          ( ( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) == -1 ) ||
          ( MaskCharIsLiteralAt( compositeEntryIndex ) ) );
          compositeEntryIndex++ )
        {
          if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
            ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
            rawChars++;
        }

        if( rawChars < numCharsNeeded )
          this.SelectionStart = rawChars;
        else
          this.SelectionStart = position;
      }
    }

    /// <summary>
    /// Used for Left or Up with a selection and no Shift: collapses the selection and puts the
    /// caret one position left of its caret side. When the caret lies beyond the entered text, it
    /// goes right after the last entered character instead. A leftward selection always moves one
    /// left of its start, and at position 0 only the collapse happens.
    /// </summary>
    private void MoveCursorToLeft( int selectionStart, int selectionLength )
    {
      string maskNoCasing = ( m_casedMask ) ? Mask.Substring( 1 ) : Mask;
      this.SelectionLength = 0;
      int cursorPosition = m_reverseSelection ? selectionStart : selectionStart + selectionLength;
      int numCharsNeeded = 0;
      if( cursorPosition == 0 )
        return;

      for( int maskIndex = 0; maskIndex <
        maskNoCasing.Length; maskIndex++ )
      {
        if( ( maskNoCasing[ maskIndex ] != '\\' ) ||
          ( maskNoCasing[ maskIndex ] == '\\' && MaskCharIsLiteralAt( maskIndex ) ) )
          numCharsNeeded++;
      }

      int actualChars = 0;
      int compositeEntryIndex = 0;
      int rawChars = 0;
      while( actualChars < this.RawText.Length && rawChars < cursorPosition )
      {
        if( compositeEntryIndex < maskNoCasing.Length )
        {
          if( Array.IndexOf( MaskChars, maskNoCasing[ compositeEntryIndex ] ) != -1
            && ( !MaskCharIsLiteralAt( compositeEntryIndex ) ) )
            actualChars++;

          if( maskNoCasing[ compositeEntryIndex ] != '\\' ||
            ( maskNoCasing[ compositeEntryIndex ] == '\\' && MaskCharIsLiteralAt( compositeEntryIndex ) ) )
            rawChars++;

          compositeEntryIndex++;
        }
        else
        {
          actualChars++;
          rawChars++;
        }
      }
      // at this point, rawChars is equal to the index into the displayed Text of the last raw character before the cursor
      if( m_reverseSelection )
        this.SelectionStart = cursorPosition - 1;
      else
        if( rawChars >= cursorPosition )
          this.SelectionStart = cursorPosition - 1;
        else
          this.SelectionStart = rawChars;
    }

    #endregion //OnKeyDown Helpers

    #endregion //Private Methods

    #region Input Helpers

    // Expose two internal methods used by the CellEditor
    internal bool InternalIsInputKey( Keys keyData )
    {
      // Exposes the protected base rule so the nested cell editor can fall back to the standard
      // TextBox decision for keys.
      return base.IsInputKey( keyData );
    }

    internal bool InternalIsInputChar( char charCode )
    {
      // Same fallback for characters.
      return base.IsInputChar( charCode );
    }
    #endregion //Input Helpers

    #endregion //Methods

    #region ICellEditor Implementation

    #region MaskedTextBoxCellEditor private class
    /// <summary>
    /// Grid-facing side of the control. It converts cell values to and from RawText, styles the
    /// control from the cell on activation, and decides which keys and characters start or stay in
    /// editing. Being nested, it can call the control's private members.
    /// </summary>
    private class MaskedTextBoxCellEditor : ICellEditor
    {
      #region Private Fields

      private bool m_ambientnessChecked;
      private GridMaskedTextBox m_gridMaskedTextBox;
      /// <summary>
      /// Record whether the loaded value was null or DBNull, so an edit left empty returns the same
      /// kind of empty value instead of an empty string.
      /// </summary>
      private bool m_valueWasNull;
      private bool m_valueWasDBNull;
      /// <summary>
      /// Each style flag stays true unless ActivateControl finds that property set on the control
      /// itself.
      /// </summary>
      private bool m_useCellBackColor = true;
      private bool m_useCellForeColor = true;
      private bool m_useCellFont = true;

      #endregion

      #region Constructor

      public MaskedTextBoxCellEditor( GridMaskedTextBox gridMaskedTextBox )
      {
        m_gridMaskedTextBox = gridMaskedTextBox;
      }

      #endregion

      #region ICellEditor Implementation

      /// <summary>
      /// Loads a cell value. Null and DBNull become an empty RawText and are remembered; anything
      /// else is converted to string with the given format provider. Setting RawText merges without
      /// validation, so a value that does not match the mask is still displayed and is only
      /// rejected when OnValidating re-merges it. The caret is then placed according to
      /// SelectOnFocus.
      /// </summary>
      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        // Reset on each load so a previous value's null does not carry over.
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == null )
        {
          m_valueWasNull = true;
          m_gridMaskedTextBox.RawText = string.Empty;
        }
        else if( value == System.DBNull.Value )
        {
          m_valueWasDBNull = true;
          m_gridMaskedTextBox.RawText = string.Empty;
        }
        else
        {
          m_gridMaskedTextBox.RawText = ( string )XceedConvert.ChangeType( value,
            SystemTypes.StringType, customFormatProvider );
        }

        m_gridMaskedTextBox.DoSelectOnFocus();
      }

      /// <summary>
      /// Returns RawText, the characters without literals; only when it is empty and the loaded
      /// value was null or DBNull is that original empty value returned.
      /// </summary>
      public object GetControlValue()
      {
        if( ( m_gridMaskedTextBox.RawText == string.Empty ) &&
          ( m_valueWasNull || m_valueWasDBNull ) )
        {
          if( m_valueWasDBNull )
            return System.DBNull.Value;
          return null;
        }
        return m_gridMaskedTextBox.RawText;
      }

      /// <summary>
      /// On first activation, records which of BackColor, ForeColor and Font were set on the
      /// control itself; those are left alone, and the others are copied from the cell's merged
      /// display style on every activation. The check runs once, before this method assigns
      /// anything, since a value it assigned would afterwards count as set.
      /// </summary>
      public void ActivateControl( Cell cell )
      {
        if( !m_ambientnessChecked )
        {
          m_ambientnessChecked = true;

          // BackColor
          PropertyDescriptor descriptor =
            TypeDescriptor.GetProperties( m_gridMaskedTextBox )[ "BackColor" ];
          if( ( descriptor != null )
            && ( descriptor.ShouldSerializeValue( m_gridMaskedTextBox ) ) )
            m_useCellBackColor = false;

          // ForeColor
          descriptor = TypeDescriptor.GetProperties( m_gridMaskedTextBox )[ "ForeColor" ];
          if( ( descriptor != null )
            && ( descriptor.ShouldSerializeValue( m_gridMaskedTextBox ) ) )
            m_useCellForeColor = false;

          // Font
          descriptor = TypeDescriptor.GetProperties( m_gridMaskedTextBox )[ "Font" ];
          if( ( descriptor != null )
            && ( descriptor.ShouldSerializeValue( m_gridMaskedTextBox ) ) )
            m_useCellFont = false;
        }

        // Nothing to copy when all three were set on the control.
        if( ( !m_useCellBackColor ) && ( !m_useCellForeColor ) && ( !m_useCellFont ) )
          return;

        StatelessVisualGridElementStyle mergedStyle = cell.GetMergedDisplayVisualStyle();

        try
        {
          // An ArgumentException from the font assignment is ignored, and the current font is
          // kept.
          if( m_useCellFont && ( mergedStyle.Font != null ) )
            m_gridMaskedTextBox.Font = mergedStyle.Font;
        }
        catch( ArgumentException )
        {
          // Ignore an invalid font
        }

        try
        {
          if( m_useCellBackColor )
          {
            Color backColor = mergedStyle.BackColor;

            // A text box refuses transparent colors with ArgumentException, so the color is
            // retried fully opaque; a failed retry is swallowed by the outer catch.
            try
            {
              m_gridMaskedTextBox.BackColor = backColor;
            }
            catch( ArgumentException )
            {
              m_gridMaskedTextBox.BackColor = Color.FromArgb( 255, backColor );
            }
          }
          if( m_useCellForeColor )
          {
            Color foreColor = mergedStyle.ForeColor;

            try
            {
              m_gridMaskedTextBox.ForeColor = foreColor;
            }
            catch( ArgumentException )
            {
              m_gridMaskedTextBox.ForeColor = Color.FromArgb( 255, foreColor );
            }
          }
        }
        catch( ArgumentException )
        {
          // Ignore an invalid color
        }
      }

      /// <summary>
      /// No key is reported as an activation key; typed characters are judged by IsActivationChar.
      /// </summary>
      public bool IsActivationKey( Keys keyData )
      {
        return false;
      }

      /// <summary>
      /// Control characters never activate. With StrictValidation and a real mask, the character
      /// must be valid for the mask's first placeholder, and a mask with no placeholder accepts
      /// nothing; otherwise any non-control character activates. For mask '(999)', '5' activates
      /// and 'x' does not.
      /// </summary>
      public bool IsActivationChar( char charCode )
      {
        if( !Char.IsControl( charCode ) )
        {
          // If StrictValidation, check validity of char
          if( m_gridMaskedTextBox.StrictValidation )
          {
            string maskNoCasing = ( m_gridMaskedTextBox.m_casedMask ) ? m_gridMaskedTextBox.Mask.Substring( 1 ) : m_gridMaskedTextBox.Mask;
            int entryIndex = 0;

            if( maskNoCasing.Trim() != string.Empty )
            {
              // Skips leading literals and escapes to reach the first placeholder.
              for( ; entryIndex < maskNoCasing.Length &&
               ( ( Array.IndexOf( m_gridMaskedTextBox.MaskChars, maskNoCasing[ entryIndex ] ) == -1 )
               || ( ( Array.IndexOf( m_gridMaskedTextBox.MaskChars, maskNoCasing[ entryIndex ] ) != -1 )
               && ( m_gridMaskedTextBox.MaskCharIsLiteralAt( entryIndex ) ) ) );
                entryIndex++ )
              { }

              if( entryIndex >= maskNoCasing.Length )
                return false;

              if( !m_gridMaskedTextBox.IsCharValid( maskNoCasing[ entryIndex ], charCode ) )
                return false;
            }
          }

          return true;
        }

        return false;
      }

      /// <summary>
      /// Up and Down always go to the grid. With no selection, Left at the start and Right at or
      /// past the end also go to the grid, so the arrow leaves the cell; every other key follows
      /// the base TextBox rule.
      /// </summary>
      public bool IsInputKey( Keys keyData )
      {
        // The cell owner is responsible for handling all arrow keys by itself
        // and not pass them to the editor to avoid any conflit between
        // the navigation and the editor
        if( ( keyData == Keys.Up ) || ( keyData == Keys.Down ) )
          return false;

        if( m_gridMaskedTextBox.SelectionLength == 0 )
        {
          if( ( keyData == Keys.Left ) && ( m_gridMaskedTextBox.SelectionStart == 0 ) )
            return false;

          if( ( keyData == Keys.Right )
            && ( m_gridMaskedTextBox.SelectionStart >= m_gridMaskedTextBox.TextLength ) )
            return false;
        }

        return m_gridMaskedTextBox.InternalIsInputKey( keyData );
      }

      public bool IsInputChar( char charCode )
      {
        // Characters follow the base TextBox rule.
        return m_gridMaskedTextBox.InternalIsInputChar( charCode );
      }

      public Control Control
      {
        get
        {
          // The control itself is what the grid hosts in the cell.
          return m_gridMaskedTextBox;
        }
      }


      public bool InPlace
      {
        get
        {
          return true;
        }
      }

      public bool HandleActivationClick
      {
        get
        {
          return true;
        }
      }

      public int GetFittedWidth()
      {
        return -1;
      }

      public int GetFittedHeight( AutoHeightMode mode )
      {
        return -1;
      }

      #endregion //ICellEditor Implementation
    }


    #endregion //MaskedTextBoxCellEditor private class

    #region ICellEditor Members

    internal ICellEditor CellEditor
    {
      get
      {
        return m_cellEditor;
      }
    }

    /// <summary>
    /// Each explicit ICellEditor member forwards to m_cellEditor, so the control and its CellEditor
    /// behave identically.
    /// </summary>
    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      ( ( ICellEditor )this.m_cellEditor ).SetControlValue( value, customFormatProvider );
    }

    object ICellEditor.GetControlValue()
    {
      return ( ( ICellEditor )this.m_cellEditor ).GetControlValue();
    }

    void ICellEditor.ActivateControl( Cell cell )
    {
      ( ( ICellEditor )this.m_cellEditor ).ActivateControl( cell );
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      return ( ( ICellEditor )this.m_cellEditor ).IsActivationKey( keyData );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      return ( ( ICellEditor )this.m_cellEditor ).IsActivationChar( charCode );
    }

    bool ICellEditor.IsInputKey( Keys keyData )
    {
      return ( ( ICellEditor )this.m_cellEditor ).IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return ( ( ICellEditor )this.m_cellEditor ).IsInputChar( charCode );
    }

    System.Windows.Forms.Control ICellEditor.Control
    {
      get
      {
        return ( ( ICellEditor )this.m_cellEditor ).Control;
      }
    }

    bool ICellEditor.InPlace
    {
      get
      {
        return ( ( ICellEditor )this.m_cellEditor ).InPlace;
      }
    }

    bool ICellEditor.HandleActivationClick
    {
      get
      {
        return ( ( ICellEditor )this.m_cellEditor ).HandleActivationClick;
      }
    }

    int ICellEditor.GetFittedWidth()
    {
      return ( ( ICellEditor )this.m_cellEditor ).GetFittedWidth();
    }

    int ICellEditor.GetFittedHeight( AutoHeightMode mode )
    {
      return ( ( ICellEditor )this.m_cellEditor ).GetFittedHeight( mode );
    }

    #endregion //ICellEditor Members

    #region ICellEditorPositioning Members

    /// <summary>
    /// Only a borderless editor is inset within the cell: 1 pixel top and bottom, 3 on the left and
    /// 4 on the right. A 100 by 20 cell at the origin gives bounds at (3, 1) sized 93 by 18. With a
    /// border the bounds are left unchanged.
    /// </summary>
    void ICellEditorPositioning.CalculateEditorBounds( Cell cell, ref Rectangle bounds )
    {
      if( this.BorderStyle == BorderStyle.None )
      {
        // Adjust boundaries
        bounds.Y += 1;
        bounds.Height -= 2;
        bounds.X += 3;
        bounds.Width -= 7;
      }
    }

    #endregion //ICellEditorPositioning Members

    #region ICellViewer Members

    /// <summary>
    /// Draws the cell value as the masked display text, or as PasswordChar repeated when one is
    /// set, with the display style's font, color and string format, inside the display rectangle
    /// shrunk by one pixel on each side.
    /// </summary>
    bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
    {
      string displayText = GetDisplayedText( cell.Value );
      StatelessVisualGridElementStyle style = e.DisplayVisualStyle;

      using( Brush foreBrush = new SolidBrush( style.ForeColor ) )
      {
        using( StringFormat format = cell.GetStringFormat( style.HorizontalAlignment,
          style.VerticalAlignment,
          style.WordWrap,
          style.ClipPartialLine,
          style.Trimming ) )
        {
          Rectangle rectText = e.DisplayRectangle;

          // To match  existing behavior, extract 1 pixel row from all sides
          rectText.Inflate( -1, -1 );

          // Paint string
          e.Graphics.DrawString( displayText, style.Font, foreBrush, rectText, format );
        }
      }

      // Always return true since we do not yield to default Cell value painting.
      return true;
    }

    /// <summary>
    /// Formats any cell value through ToString and Merge under the current mask, without
    /// validation; null becomes an empty string, so an empty value shows the literals with blank
    /// placeholders. With a password character, every displayed position, literals and padding
    /// included, is replaced.
    /// </summary>
    private string GetDisplayedText( object cellValue )
    {
      if( cellValue == null )
        cellValue = string.Empty;

      string displayText = this.Merge( cellValue.ToString() );

      if( this.PasswordChar != 0 )
        displayText = new string( this.PasswordChar, displayText.Length );

      return displayText;
    }

    /// <summary>
    /// Measures the displayed text on one line with no layout width and adds 2 for the one-pixel
    /// margins used in painting; without a grid it returns 2. The graphics object is borrowed from
    /// the grid's paint manager and released in finally.
    /// </summary>
    int ICellViewer.GetFittedWidth( Cell cell )
    {
      string displayText = GetDisplayedText( cell.Value );

      int width = 0;
      GridControl grid = cell.GridControl;

      if( grid != null )
      {
        Graphics graphics = grid.PaintManager.GetGraphics();

        try
        {
          StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

          using( StringFormat format = cell.GetStringFormat( style.HorizontalAlignment,
            style.VerticalAlignment,
            style.WordWrap,
            style.ClipPartialLine,
            style.Trimming ) )
          {
            width = Size.Ceiling( graphics.MeasureString( displayText,
              style.Font,
              PointF.Empty,
              format ) ).Width;
          }
        }
        finally
        {
          grid.PaintManager.ReleaseGraphics();
        }
      }

      // To match  existing behavior, add 1 pixel to both left and right.
      return width + 2;
    }

    /// <summary>
    /// AllContent measures the wrapped display text within the column width less the left and right
    /// borders and 2 margin pixels; a column 100 wide with 1-pixel borders measures within 96.
    /// Empty text or a missing grid or column falls back to Minimum, which is the font height.
    /// Either way 2 pixels are added.
    /// </summary>
    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      int height = 0;

      if( mode == AutoHeightMode.AllContent )
      {
        string displayText = GetDisplayedText( cell.Value );
        GridControl grid = cell.GridControl;
        Column column = cell.ParentColumn;

        if( ( displayText.Length != 0 ) && ( grid != null ) && ( column != null ) )
        {
          Graphics graphics = grid.PaintManager.GetGraphics();

          try
          {
            StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

            using( StringFormat format = cell.GetStringFormat( style.HorizontalAlignment,
              style.VerticalAlignment,
              style.WordWrap,
              style.ClipPartialLine,
              style.Trimming ) )
            {
              Borders borders = cell.Borders;

              // To match  existing behavior, remove 1 pixel for border on each side.
              int inflatedColumnWidth = column.Width
                - borders.Left
                - borders.Right
                - 2;

              height = Size.Ceiling( graphics.MeasureString( displayText,
                style.Font,
                new SizeF( inflatedColumnWidth, -1 ),
                format ) ).Height;
            }
          }
          finally
          {
            grid.PaintManager.ReleaseGraphics();
          }
        }
        else
        {
          return ( ( ICellViewer )this ).GetFittedHeight( cell, AutoHeightMode.Minimum );
        }
      }
      else if( cell.GridControl == null )
      {
        // Without a grid, the font height is taken without a graphics context.
        height = ( int )Math.Ceiling( cell.Font.GetHeight() );
      }
      else
      {
        // Here the graphics object is created and disposed locally rather than borrowed from the
        // paint manager.
        using( Graphics g = cell.GridControl.CreateGraphics() )
        {
          height = ( int )Math.Ceiling( cell.Font.GetHeight( g ) );
        }
      }

      // To match  existing behavior, add 1 pixel to top and bottom.
      return height + 2;
    }

    #endregion //ICellViewer Members

    #endregion
  }
}

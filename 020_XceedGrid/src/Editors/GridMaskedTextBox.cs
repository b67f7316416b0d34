/*
 * A TextBox that edits and paints grid cell values through a mask: placeholder characters in Mask
 * take typed characters, other characters show as fixed literals, a backslash makes the next mask
 * character literal, and a leading '>' or '<' forces upper or lower case. Edits are made on the
 * unformatted RawText and re-merged into Text, so every handler translates between display
 * positions in Text, mask positions (which also count escape backslashes) and RawText positions.
 * OnKeyDown sets flags that OnKeyPress reads and OnKeyUp clears. A nested editor object holds
 * grid-editing state, and the explicit ICellEditor members forward to it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Utils;


namespace Xceed.Grid.Editors
{
  /// <summary>
  /// A <see cref="System.Windows.Forms.TextBox"/> that can be used to accept or display a
  /// sequence of data with a predefined format and to sequentially move through
  /// valid text-input locations when keys are pressed.
  /// </summary>
  [ToolboxItem( false )]
  [DefaultProperty( "RawText" )]
  [DefaultEvent( "RawTextChanged" )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class GridMaskedTextBox : TextBox, ICellEditor, ICellEditorPositioning, ICellViewer
  {
    /// <summary>
    /// Sets up a borderless, non-auto-sized box that accepts neither Return nor Tab and shows no
    /// scroll bars. It then replaces the default context menu with one whose items are rebuilt on
    /// each popup. The nested cell editor is created last and keeps a reference back to this
    /// instance.
    /// </summary>
    public GridMaskedTextBox()
    {
      BorderStyle = DefaultBorderStyle;
      this.AutoSize = false;
      this.WordWrap = true;
      ScrollBars = System.Windows.Forms.ScrollBars.None;
      AcceptsReturn = false;
      this.AcceptsTab = false;
      CreateContextMenu();
      m_cellEditor = new MaskedTextBoxCellEditor( this );
    }

    /// <summary>
    /// Gets or sets the editor's case rendering capabilitites.
    /// This property is unused by the GridMaskedTextBox. The Mask property
    /// will always designate if the text entered should be converted to all uppercase or
    /// all lowercase. You should use the Mask property for this instead.
    /// </summary>

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public new System.Windows.Forms.CharacterCasing CharacterCasing
    {
      get
      {
        return base.CharacterCasing;
      }
      // The value passes straight to the TextBox; the mask's case prefix is applied by this class
      // on its own, through m_casedMask.
      set
      {
        base.CharacterCasing = value;
      }
    }

    /// <summary>
    /// Gets or sets the mask used to edit the content of a cell.
    /// </summary>

    [Localizable( true )]
    [Category( "Behavior" )]
    [DefaultValue( "" )]
    [RefreshProperties( RefreshProperties.Repaint )]
    [Description( "The mask used to edit the content of a cell." )]
    public string Mask
    {
      get
      {
        return m_mask;
      }
      set
      {
        // Null is rejected. An unchanged value returns early, so MaskChanged does not fire and the
        // current RawText is not re-checked.
        if( value == null )
        {
          throw new ArgumentNullException( "Mask" );
        }

        if( m_mask == value )
        {
          return;
        }

        // A leading '>' or '<' is a case directive rather than part of the pattern. Every routine
        // strips it with Substring(1) when m_casedMask is set, so this flag must always agree with
        // the first character of m_mask.
        if( value.StartsWith( ">" ) || value.StartsWith( "<" ) )
        {
          m_casedMask = true;
        }
        else
        {
          m_casedMask = false;
        }

        string oldMask = m_mask;

        m_mask = value;

        // SetText re-renders the existing RawText under the new mask and throws if the raw text no
        // longer fits, either through a wrong kind of character or too many characters. The catch
        // restores the old mask and its case flag before rethrowing, so MaskChanged is not raised.
        // Example: RawText "12345" with the new mask "99-99" fails, because there are five raw
        // characters for four placeholders.
        try
        {
          SetText();
          OnMaskChanged( System.EventArgs.Empty );
        }
        catch
        {
          m_mask = oldMask;
          m_casedMask = oldMask.StartsWith( ">" ) || oldMask.StartsWith( "<" );
          throw;
        }
        finally
        {
          // SetText clears m_validateText before merging and restores it only when it completes,
          // so this reset matters when MergeWithValidation throws; without it, later Text
          // assignments would skip parsing.
          m_validateText = true;
        }
      }
    }

    /// <summary>
    /// Indicates that the Mask property has been changed.
    /// </summary>

    [Category( "Property Changed" )]
    [Description( "Raised when the valus of the Mask property is changed." )]
    public event System.EventHandler MaskChanged;
    protected virtual void OnMaskChanged( System.EventArgs e )
    {
      if( MaskChanged != null )
      {
        MaskChanged( this, e );
      }
    }


    /// <summary>
    /// Gets or sets the raw text (non-formatted text) without the literals of the mask.
    /// </summary>

    [Description( "The raw (non-formatted) text entered in the GridMaskedTextBox without the literals of the mask." )]
    [Localizable( true )]
    [Category( "Appearance" )]
    [DefaultValue( "" )]
    [RefreshProperties( RefreshProperties.Repaint )]
    public string RawText
    {
      get
      {
        return m_rawText;
      }
      set
      {
        if( value == null )
        {
          throw new ArgumentNullException( "RawText" );
        }

        // Equal values return early, so RawTextChanged only fires on a real change.
        if( m_rawText == value )
        {
          return;
        }

        // Save the RawText
        m_rawText = value;

        // Parsing is switched off while the merged string is written, because the Text setter
        // would otherwise run ValidateText and assign RawText again. Merge does not check
        // characters against the mask, so any string is accepted here, and characters beyond the
        // placeholders are appended after the formatted text.
        m_validateText = false;
        Text = Merge();
        m_validateText = true;

        OnRawTextChanged( System.EventArgs.Empty );
      }
    }

    /// <summary>
    /// Indicates that the RawText property has changed.
    /// </summary>

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the RawText property is changed." )]
    public event System.EventHandler RawTextChanged;
    protected virtual void OnRawTextChanged( System.EventArgs e )
    {
      if( RawTextChanged != null )
      {
        RawTextChanged( this, e );
      }
    }


    /// <summary>
    /// Gets or sets if the editor's content should be checked immediately when it has focus.
    /// </summary>

    [Category( "Behavior" )]
    [DefaultValue( true )]
    [Description( "Indicates whether the editor's content should be validated while it is being entered" )]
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

        // When true, ModifyText and IsActivationChar check each typed character with IsCharValid
        // against its placeholder and refuse typing past the last placeholder. When false, typed
        // characters are inserted without those checks.
        m_strictValidation = value;

        OnStrictValidationChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Indicates that the StrictValidation property has changed.
    /// </summary>

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the StrictValidation property is changed." )]
    public event System.EventHandler StrictValidationChanged;
    protected virtual void OnStrictValidationChanged( System.EventArgs e )
    {
      if( StrictValidationChanged != null )
      {
        StrictValidationChanged( this, e );
      }
    }

    /// <summary>
    /// Gets or sets the formatted text entered in the GridMaskedTextBox.
    /// </summary>

    [Category( "Appearance" )]
    [Description( "The formatted text entered in the GridMaskedTextBox." )]
    [DefaultValue( "" )]
    [ReadOnly( true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        if( value == null )
        {
          throw new System.ArgumentNullException( "Text" );
        }

        // Text assigned from outside is parsed as a formatted string. ValidateText throws
        // ArgumentException on any mismatch and updates RawText as a side effect. Internal code
        // clears m_validateText to write an already formatted string directly.
        if( m_validateText )
        {
          base.Text = ValidateText( value );
          return;
        }

        base.Text = value;
      }
    }

    /// <summary>
    /// Gets or sets if existing text in the GridMaskedTextBox can be overwritten when keys are pressed.
    /// </summary>

    [Category( "Behavior" )]
    [DefaultValue( false )]
    [Description( "Indicates if existing text in the GridMaskedTextBox can be overwritten when keys are pressed." )]
    public bool Overwrite
    {
      get
      {
        return m_overwrite;
      }
      set
      {
        if( m_overwrite == value )
        {
          return;
        }

        // Toggled by the Insert key. With a mask, ModifyText removes the raw character at the
        // entry position before inserting. Without a mask, OnKeyPress removes the character under
        // the caret before the TextBox inserts the typed one.
        m_overwrite = value;
        OnOverwriteChanged( EventArgs.Empty );

      }
    }

    /// <summary>
    /// Indicates that the Overwrite value has been changed.
    /// </summary>

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Overwrite property is changed." )]
    public event System.EventHandler OverwriteChanged;
    protected virtual void OnOverwriteChanged( System.EventArgs e )
    {
      if( OverwriteChanged != null )
      {
        OverwriteChanged( this, e );
      }
    }

    /// <summary>
    /// Indicates if all the text should be selected when the GridMaskedTextBox gets focus.
    /// </summary>

    [Category( "Behavior" )]
    [DefaultValue( true )]
    [Description( "Indicates if the entire content of the GridMaskedTextBox should be selected when it gets focus." )]
    public bool SelectOnFocus
    {
      get
      {
        return m_selectOnFocus;
      }
      set
      {
        if( m_selectOnFocus == value )
          return;

        // When true, focusing selects everything; when false, DoSelectOnFocus places the caret
        // after the entered characters. OnValidating also reads it to decide whether to select all
        // after a failed check.
        m_selectOnFocus = value;

        OnSelectOnFocusChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Indicates that the SelectOnFocus value has been changed.
    /// </summary>

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the SelectOnFocus property is changed." )]
    public event System.EventHandler SelectOnFocusChanged;
    protected virtual void OnSelectOnFocusChanged( System.EventArgs e )
    {
      if( SelectOnFocusChanged != null )
      {
        SelectOnFocusChanged( this, e );
      }
    }

    /// <summary>
    /// Gets or sets the editor border style.
    /// </summary>

    [DefaultValue( BorderStyle.None )]
    new public BorderStyle BorderStyle
    {
      get
      {
        return base.BorderStyle;
      }
      set
      {
        // CalculateEditorBounds insets the editor inside the cell only when this is None.
        base.BorderStyle = value;
      }
    }


    /// <summary>
    /// Indicates that the editor content has failed to validate.
    /// </summary>

    [Category( "Focus" )]
    [Description( "Raised when the text entered into the editor does not match the mask." )]
    public event System.EventHandler ValidationError;

    /// <summary>
    /// With a blank mask the standard TextBox cut is used. Otherwise the selected display text,
    /// literals included, goes to the clipboard, and ModifyTextOnDelete removes only the raw
    /// characters under the selection, so the literals stay in place.
    /// </summary>
    public new void Cut()
    {
      // A mask made only of whitespace, or only of a case prefix, counts as no mask throughout
      // this class.
      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;

      if( currentMask.Trim() == string.Empty )
      {
        base.Cut();
        return;
      }

      // With nothing selected there is nothing to cut, and the clipboard is left untouched.
      if( SelectionLength == 0 )
        return;

      System.Windows.Forms.Clipboard.SetDataObject( SelectedText, true );
      ModifyTextOnDelete( SelectionStart, SelectionLength );
    }

    /// <summary>
    /// Pastes clipboard text into RawText at the caret, replacing the raw characters covered by a
    /// selection, then moves the caret to just after the pasted characters. Example with mask
    /// "(999) 999", an empty RawText and "12" pasted at position 0: RawText becomes "12", Text
    /// becomes "(12 )    ", and the caret ends at 3.
    /// </summary>
    public new void Paste()
    {
      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;
      if( currentMask.Trim() == string.Empty )
      {
        base.Paste();
        return;
      }

      string pasteString = string.Empty;

      // Any exception while reading the clipboard ends the paste with no change. A null result,
      // meaning no string data, also returns below.
      try
      {
        pasteString = ( string )System.Windows.Forms.Clipboard.GetDataObject().GetData( "System.String" );
      }
      catch
      {
        return;
      }

      if( pasteString == null )
        return;

      // Saved because SelectionStart changes when RawText is reassigned further down; the final
      // caret position is computed from this display position.
      int selectionStart = this.SelectionStart;
      int currentEntryIndex = this.SelectionStart;
      int pasteLength = 0;

      // Converts the display position to a mask index. Each unescaped backslash before it is not
      // shown in Text, so the index moves one further for each, and an index landing on an escape
      // backslash moves on to the character it escapes. Example: a mask of backslash, "(", then
      // "999" displays as "(   ", so display position 1 maps to mask index 2.
      int i = 0;

      for( ; i < currentEntryIndex && i < currentMask.Length; i++ )
      {
        if( currentMask[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
        {
          currentEntryIndex++;
        }
      }

      if( ( currentEntryIndex < currentMask.Length ) && ( currentMask[ currentEntryIndex ] == '\\' ) && !MaskCharIsLiteralAt( currentEntryIndex ) )
      {
        currentEntryIndex++;
      }

      // The selection length is in display characters. It is widened for escape backslashes inside
      // it, then pasteLength counts the placeholders it covers, which is how many raw characters
      // the paste replaces. Positions past the end of the mask each count as one raw character,
      // matching how Merge appends extra raw text.
      if( this.SelectionLength > 0 )
      {
        int j = 0;
        int selectionLength = this.SelectionLength;

        for( ; j < selectionLength; j++ )
        {
          if( ( currentEntryIndex + j < currentMask.Length ) && ( currentMask[ currentEntryIndex + j ] == '\\' ) && !( MaskCharIsLiteralAt( currentEntryIndex + j ) ) )
          {
            selectionLength++;
          }
        }

        for( int charToDelete = currentEntryIndex; charToDelete < ( currentEntryIndex + selectionLength ); charToDelete++ )
        {
          if( charToDelete < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ charToDelete ] ) != -1 ) && ( !MaskCharIsLiteralAt( charToDelete ) ) )
            {
              pasteLength++;
            }
          }
          else
          {
            pasteLength++;
          }
        }
      }

      // rawIndex is the number of placeholders before the entry point, which is the RawText index
      // where the pasted text goes.
      int rawIndex = 0;
      int currentRawLength = RawText.Length;

      for( int i1 = 0; i1 < currentEntryIndex; i1++ )
      {
        if( i1 < currentMask.Length )
        {
          if( ( Array.IndexOf( this.MaskChars, currentMask[ i1 ] ) != -1 ) && ( !MaskCharIsLiteralAt( i1 ) ) )
          {
            rawIndex++;
          }
        }
        else
        {
          rawIndex++;
        }
      }

      // Pasting inside the entered text removes the covered raw characters, clamped to what
      // remains after rawIndex, and inserts the clipboard text there. Pasting at or past the end
      // appends the text instead.
      if( rawIndex < currentRawLength )
      {
        string computedText = this.RawText;

        if( pasteLength > 0 )
        {
          if( pasteLength > ( RawText.Length - rawIndex ) )
          {
            pasteLength = ( RawText.Length - rawIndex );
          }

          computedText = computedText.Remove( rawIndex, pasteLength );
          currentRawLength = computedText.Length;
        }

        computedText = computedText.Insert( rawIndex, pasteString );

        // ValidateRawPaste realigns only the inserted part with the mask, starting at the entry
        // point. Pasted characters that equal the literal they face are dropped.
        computedText = this.ValidateRawPaste( computedText, rawIndex, currentEntryIndex, pasteString.Length );

        this.RawText = computedText;

        this.SelectionLength = 0;
      }
      else
      {
        string computedText = this.RawText + pasteString;
        computedText = this.ValidateRawPaste( computedText, this.RawText.Length, currentEntryIndex, pasteString.Length );
        this.RawText = computedText;
      }

      // The caret advances over the mask's display characters until as many placeholders as new
      // raw characters have been passed. Escape backslashes add nothing because they do not appear
      // in Text. currentRawLength holds the length after any removal, so the difference is the net
      // number of characters inserted.
      int finalSelectionStart = selectionStart;
      int currentMaskPos = currentEntryIndex;
      int insertedCharSize = this.RawText.Length - currentRawLength;

      while( insertedCharSize > 0 )
      {
        if( currentMaskPos < currentMask.Length )
        {
          if( ( Array.IndexOf( this.MaskChars, currentMask[ currentMaskPos ] ) != -1 ) && !MaskCharIsLiteralAt( currentMaskPos ) )
          {
            insertedCharSize--;
          }

          if( ( currentMask[ currentMaskPos ] != '\\' ) || ( ( currentMask[ currentMaskPos ] == '\\' ) && MaskCharIsLiteralAt( currentMaskPos ) ) )
          {
            finalSelectionStart++;
          }
        }
        else
        {
          insertedCharSize--;
          finalSelectionStart++;
        }

        currentMaskPos++;
      }

      this.SelectionStart = finalSelectionStart;
    }

    /// <summary>
    /// The placeholder set; any mask character not in it is shown as a literal. IsCharValid returns
    /// false for any placeholder it has no case for, so a character added here accepts nothing
    /// unless IsCharValid handles it too.
    /// </summary>
    protected virtual char[] MaskChars
    {
      get
      {
        return m_maskChars;
      }
    }

    /// <summary>
    /// '#' takes digits or whitespace, '9' only digits, 'A' letters or digits, 'a' letters, digits
    /// or whitespace, '@' only letters, and '&amp;' character codes 32 to 126 or 128 to 255. Any
    /// other mask character rejects everything. The digit and letter tests use Unicode categories,
    /// so non-ASCII letters and digits also pass.
    /// </summary>
    protected virtual bool IsCharValid( char maskChar, char charToValidate )
    {
      bool returnValue = false;

      switch( maskChar )
      {
        case '#':

          if( char.IsDigit( charToValidate ) || char.IsWhiteSpace( charToValidate ) )
          {
            returnValue = true;
          }
          break;

        case '9':

          if( char.IsDigit( charToValidate ) )
          {
            returnValue = true;
          }
          break;

        case 'A':

          if( char.IsLetterOrDigit( charToValidate ) )
          {
            returnValue = true;
          }
          break;

        case 'a':

          if( char.IsLetterOrDigit( charToValidate ) || char.IsWhiteSpace( charToValidate ) )
          {
            returnValue = true;
          }
          break;

        case '@':

          if( char.IsLetter( charToValidate ) )
          {
            returnValue = true;
          }

          break;

        case '&':

          if( ( ( charToValidate >= 32 ) && ( charToValidate <= 126 ) ) || ( ( charToValidate >= 128 ) && ( charToValidate <= 255 ) ) )
          {
            returnValue = true;
          }

          break;
      }

      return returnValue;
    }

    /// <summary>
    /// Applies the SelectOnFocus rule after the base class has processed the focus change.
    /// </summary>
    protected override void OnGotFocus( EventArgs e )
    {
      base.OnGotFocus( e );

      DoSelectOnFocus();
    }

    /// <summary>
    /// Decides which keys this control handles itself. With a mask, every key is first marked
    /// handled and recorded in m_handledOnKeyDown. The cases that must reach the TextBox (plain
    /// character keys, Home, Shift selection, Ctrl+C, Ctrl+Insert) clear both flags again.
    /// OnKeyPress then edits the raw text only for keys left unhandled here. Without a mask, the
    /// TextBox keeps most keys, and the flags only steer OnKeyPress.
    /// </summary>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      // In the Control version, the editors masks are :
      //  - &: matches any characters
      //  - \: transforms the next character into a literal, meaning that the validation is skipped
      //  - >: all the characters from this point onward (in the static area) are uppercase.
      //    Characters in the "dynamic" area are checked.
      //  - <: all the characters from this point onward (in the static area) are lowercase.
      //    Characters in the "dynamic" area are checked.

      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;

      if( currentMask.Trim() != string.Empty )
      {
        e.Handled = true;
        m_handledOnKeyDown = true;

        // Saves the current cursor position
        m_previousCursorPos = GetCurrentCursorPosition();

        switch( e.KeyCode )
        {
          // Return and Escape stay marked handled, so they never reach the TextBox and never
          // change the text.
          case Keys.Return:
            // Do nothing
            break;

          case Keys.Escape:
            // Do nothing
            break;

          case Keys.Delete:
            {
              // Delete the current character in the RawText
              if( !e.Alt && !e.Shift )
              {
                // Ctrl+Delete with no selection deletes from the caret to the end of the text.
                // Plain Delete removes the selection's raw characters, or the next raw character
                // after any literals.
                if( e.Control && ( SelectionLength == 0 ) )
                {
                  ModifyTextOnDelete( SelectionStart, Text.Length - SelectionStart );
                }
                else
                {
                  ModifyTextOnDelete( SelectionStart, SelectionLength );
                }
              }
              else if( e.Shift && !e.Alt && !e.Control )
              {
                // SHIFT-DELETE is basically equal to CUT
                if( SelectionLength == 0 )
                {
                  // Shift+Delete with no selection acts as Backspace; with a selection it cuts
                  // through the mask-aware Cut.
                  ModifyTextOnBackSpace( SelectionStart, 0 );
                }
                else
                {
                  this.Cut();
                }
              }

              break;
            }
          case Keys.Back:
            // Backspace removes the selection's raw characters, or the previous raw character. Alt
            // or Ctrl combinations stay handled, so they change nothing.
            if( !e.Alt && !e.Control )
            {
              ModifyTextOnBackSpace( SelectionStart, SelectionLength );
            }
            break;

          case Keys.Right:
          case Keys.Down:
            // Skip the Right and Down key if SHIFT is pressed because they are used for selection
            if( e.Shift )
            {
              e.Handled = false;
              m_handledOnKeyDown = false;
            }
            else
            {
              // Without Shift the caret moves one step, but never beyond the first unfilled
              // placeholder; see MoveCursorToRight.
              MoveCursorToRight( SelectionStart, SelectionLength );
            }
            break;

          case Keys.End:
            // Skip the End keye if SHIFT is pressed because it is used for selection
            if( e.Shift )
            {
              e.Handled = false;
              m_handledOnKeyDown = false;
            }
            else
            {
              // Without Shift, End goes to where typing would continue rather than to the end of
              // the padded text.
              MoveCursorToEnd( SelectionStart );
            }

            break;

          // Home is always left to the TextBox.
          case Keys.Home:
            e.Handled = false;
            m_handledOnKeyDown = false;
            break;

          case Keys.Insert:
            {
              // Plain Insert toggles Overwrite. Shift+Insert pastes through the mask-aware Paste.
              // Ctrl+Insert is released to the TextBox so it performs its own copy.
              if( !e.Alt && !e.Control && !e.Shift )
              {
                Overwrite = !Overwrite;
              }
              else
              {
                if( e.Shift && !e.Control && !e.Alt )
                {
                  Paste();
                }

                if( e.Control )
                {
                  e.Handled = false;
                  m_handledOnKeyDown = false;
                }
              }

              break;
            }

          // With a selection and no Shift, MoveCursorToLeft collapses the selection. Otherwise the
          // TextBox moves the caret, and Shift marks the selection as growing leftwards so later
          // code treats SelectionStart as its moving end.
          case Keys.Left:
          case Keys.Up:
            // Skip the Left and Up key if SHIFT is pressed because they are used for selection
            if( ( SelectionLength > 0 ) && !e.Shift )
            {
              MoveCursorToLeft( SelectionStart, SelectionLength );
            }
            else
            {
              if( e.Shift )
              {
                m_reverseSelection = true;
              }

              e.Handled = false;
              m_handledOnKeyDown = false;
            }
            break;

          default:
            // CTRL-C / CTRL-X / CTRL-V operations
            {
              // Ctrl+C goes to the TextBox, with m_clipboardOperation set so OnKeyPress does not
              // edit its control character into the raw text. Ctrl+X and Ctrl+V use the mask-aware
              // Cut and Paste, and other Ctrl combinations stay handled and do nothing. A key
              // without Ctrl is released so OnKeyPress can insert its character through
              // ModifyText.
              if( e.Control )
              {
                // CTRL-C
                if( e.KeyCode == Keys.C )
                {
                  // We're getting here if the user types CTRL-C with "\" in the mask"
                  // Let the TextBox handle the CTRL-C key itself
                  e.Handled = false;
                  m_handledOnKeyDown = false;
                  m_clipboardOperation = true;
                }

                else if( e.KeyCode == Keys.X )
                {
                  this.Cut();
                }
                else if( e.KeyCode == Keys.V )
                {
                  this.Paste();
                }
                else
                {
                  // Do nothing
                }
              }
              else
              {
                e.Handled = false;
                m_handledOnKeyDown = false;
              }
            }
            break;
        }
      }
      else
      {
        // When the mask is only a case prefix, Backspace works on RawText directly and Return and
        // Escape are swallowed. Clipboard keys call Copy, Paste or Cut here, with
        // m_handledOnKeyDown set so OnKeyPress does not type a character for them.
        if( m_casedMask )
        {
          switch( e.KeyCode )
          {
            case Keys.Back:
              e.Handled = true;

              m_handledOnKeyDown = true;

              if( !e.Alt && !e.Control )
              {
                ModifyRawTextOnBackSpace( SelectionStart, SelectionLength );
              }

              break;

            case Keys.Return:
              e.Handled = true;
              m_handledOnKeyDown = true;
              break;

            case Keys.Escape:
              e.Handled = true;
              m_handledOnKeyDown = true;
              break;

            case Keys.Insert:
              if( !e.Alt && !e.Control && !e.Shift )
              {
                e.Handled = true;
                m_handledOnKeyDown = true;
                Overwrite = !Overwrite;
              }

              break;

            //copy = CTRL-C
            case Keys.C:

              if( e.Control )
              {
                m_handledOnKeyDown = true;
                this.Copy();
              }

              break;

            //paste = CTRL-V
            case Keys.V:

              if( e.Control )
              {
                m_handledOnKeyDown = true;
                this.Paste();
              }

              break;

            //cut = CTRL-X
            case Keys.X:

              if( e.Control )
              {
                m_handledOnKeyDown = true;
                this.Cut();
              }

              break;

            default:
              // CTRL-C / CTRL-Z / CTRL-V keys
              if( e.Control )
              {
                // Any other Ctrl combination sets m_control, so the character it produces is not
                // inserted.
                m_control = true;
              }

              break;
          }
        }
        else
        {
          // With no mask at all, Backspace, Return and Escape still go to the TextBox.
          // m_handledOnKeyDown only stops OnKeyPress from running its overwrite step for them, and
          // clipboard keys are left to the TextBox.
          switch( e.KeyCode )
          {
            case Keys.Back:
              m_handledOnKeyDown = true;
              // Do nothing;
              break;

            case Keys.Return:
              m_handledOnKeyDown = true;
              // Do nothing;
              break;

            case Keys.Escape:
              m_handledOnKeyDown = true;
              // Do nothing;
              break;

            case Keys.Insert:
              if( !e.Alt && !e.Control && !e.Shift )
              {
                e.Handled = true;
                m_handledOnKeyDown = true;
                Overwrite = !Overwrite;
              }

              break;

            default:
              // CTRL-C / CTRL-Z / CTRL-V keys
              if( e.Control )
              {
                if( ( e.KeyCode == Keys.C ) || ( e.KeyCode == Keys.V ) || ( e.KeyCode == Keys.X ) )
                {
                  m_handledOnKeyDown = true;
                }
                else
                {
                  m_control = true;
                }
              }

              break;
          }
        }
      }

      // Only keys not marked handled reach the TextBox's own key-down processing.
      if( !e.Handled )
      {
        base.OnKeyDown( e );
      }
    }

    /// <summary>
    /// Performs the actual character entry. With a mask, the TextBox never inserts the character
    /// itself: it is either suppressed or passed to ModifyText, which edits RawText. With only a
    /// case prefix, ModifyRawText inserts the cased character. With no mask, the TextBox inserts
    /// it, and OnKeyUp copies Text back into RawText.
    /// </summary>
    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      // In the Control version, the editors masks are :
      //  - &: matches any characters
      //  - \: transforms the next character into a literal, meaning that the validation is skipped
      //  - >: all the characters from this point onward (in the static area) are uppercase.
      //    Characters in the "dynamic" area are checked.
      //  - <: all the characters from this point onward (in the static area) are lowercase.
      //    Characters in the "dynamic" area are checked.

      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;

      if( currentMask.Trim() != string.Empty )
      {
        if( m_handledOnKeyDown )
        {
          e.Handled = true;
        }
        else
        {
          // m_clipboardOperation is set by Ctrl+C in OnKeyDown. Its control character is neither
          // edited into the raw text nor marked handled here.
          if( !m_clipboardOperation )
          {
            e.Handled = true;
            ModifyText( SelectionStart, SelectionLength, e.KeyChar );
          }
        }
      }
      else
      {
        if( m_casedMask )
        {
          e.Handled = true;

          if( !m_handledOnKeyDown && !m_control )
          {
            if( Mask.StartsWith( ">" ) )
            {
              // The case prefix decides the conversion, using the current culture, as ValidateText
              // does for whole strings.
              ModifyRawText( SelectionStart, SelectionLength, char.ToUpper( e.KeyChar, CultureInfo.CurrentCulture ) );
            }
            else
            {
              ModifyRawText( SelectionStart, SelectionLength, char.ToLower( e.KeyChar, CultureInfo.CurrentCulture ) );
            }
          }
        }
        else
        {
          // Overwrite without a mask is emulated: the character under the caret is removed from
          // RawText before the TextBox inserts the typed one. The caret is put back because
          // reassigning RawText rewrites Text.
          if( !m_handledOnKeyDown && !m_control )
          {
            //Handle the no-mask overwrite mode
            string text = this.RawText;
            int cursorIndex = this.SelectionStart;

            if( this.Overwrite && ( this.SelectionLength == 0 ) && ( cursorIndex < text.Length ) )
            {
              text = text.Remove( cursorIndex, 1 );
              this.RawText = text;

              this.SelectionStart = cursorIndex;
            }
          }
        }
      }

      base.OnKeyPress( e );
    }

    /// <summary>
    /// Inserts one already-cased character into RawText at a raw index equal to the display index,
    /// since there are no literals in this mode. The selection, or in Overwrite mode the character
    /// at the caret, is replaced first, and the caret ends just after the new character. Example:
    /// RawText "abc", caret 1 and Overwrite on give "aXc" for key "X", with the caret at 2.
    /// </summary>
    private void ModifyRawText( int entryIndex, int selectionLength, char charPressed )
    {
      string text = RawText;

      if( selectionLength == 0 )
      {
        if( Overwrite && ( entryIndex < text.Length ) )
        {
          selectionLength = 1;
        }
      }

      text = text.Remove( entryIndex, selectionLength );
      text = text.Insert( entryIndex, charPressed.ToString() );

      RawText = text;

      this.SelectionStart = entryIndex + 1;
    }

    /// <summary>
    /// Removes the selection, or the character before the caret, from RawText and puts the caret
    /// where the removed text began. At position 0 with no selection nothing happens.
    /// </summary>
    private void ModifyRawTextOnBackSpace( int backSpaceIndex, int selectionLength )
    {
      string text = RawText;

      if( selectionLength > 0 )
      {
        text = text.Remove( backSpaceIndex, selectionLength );

        RawText = text;
        this.SelectionStart = backSpaceIndex;
      }
      else if( backSpaceIndex > 0 )
      {
        text = text.Remove( backSpaceIndex - 1, 1 );

        RawText = text;
        this.SelectionStart = backSpaceIndex - 1;
      }
    }

    protected override void OnKeyUp( KeyEventArgs e )
    {
      // Keys already processed on key-down are also marked handled on key-up, so the key-up event
      // stops there as well.
      if( m_handledOnKeyDown )
      {
        e.Handled = true;
      }

      // Send the KeyEventArgs to the base classes methods

      base.OnKeyUp( e );

      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;

      // Without a mask the TextBox made the edit, so its Text is copied into RawText. With a mask,
      // only the reverse-selection flag is refreshed.
      if( currentMask.Trim() == string.Empty )
      {
        RawText = Text;
      }
      else
      {
        // Update the m_reverseSelection variable
        this.m_reverseSelection = UpdateReverseSelection();
      }

      // These flags live for a single key press; clearing them here lets the next key's OnKeyPress
      // start clean.
      m_handledOnKeyDown = false;
      m_clipboardOperation = false;
      m_control = false;
    }

    /// <summary>
    /// Keeps the caret inside the entered area. A click beyond the last entered character moves the
    /// caret to just after it, or past the literals that follow it to the next placeholder. Example
    /// with mask "(999) 999" and RawText "123" (Text "(123)    "): a click at 8 puts the caret at
    /// 6. With RawText "12" the caret goes to 3, because a placeholder follows directly.
    /// </summary>
    protected override void OnMouseDown( MouseEventArgs e )
    {

      // By default, the caret is placed where the users clicks with the mouse. We modify the
      // caret's position to make it target the closest piece of data to the mouse position.

      // Send the MouseEventArgs to the base classes methods
      base.OnMouseDown( e );

      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;

      if( currentMask.Trim() != string.Empty )
      {
        int pos = 0; // The cursor's position within the rawText
        int mpos = 0; // The cursor's position within the formatted text
        int textCounter = 0; // The cursor's position within the formatted text without counting escaping backslashes

        // Walks the mask until every raw character has been placed. textCounter ends at the
        // display position just after the last entered character, and mpos at the next mask index.
        while( pos < RawText.Length )
        {
          if( mpos < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ mpos ] ) != -1 ) && !MaskCharIsLiteralAt( mpos ) )
            {
              pos++;
            }

            if( ( currentMask[ mpos ] != '\\' ) || ( ( currentMask[ mpos ] == '\\' ) && MaskCharIsLiteralAt( mpos ) ) )
            {
              textCounter++;
            }

            mpos++;
          }
          else
          {
            pos++;
            textCounter++;
          }
        }

        // Prevent the user to get the cursor after the "literal area"
        if( textCounter < this.SelectionStart )
        {
          int temp = textCounter;

          // Skips the literals after the entered area, counting only displayed characters. It
          // stops at the next placeholder or on reaching the clicked position.
          while( ( mpos < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ mpos ] ) == -1 ) ||
                ( ( Array.IndexOf( this.MaskChars, currentMask[ mpos ] ) != -1 ) && MaskCharIsLiteralAt( mpos ) ) ) )
          {
            if( ( currentMask[ mpos ] != '\\' ) || ( ( currentMask[ mpos ] == '\\' ) && MaskCharIsLiteralAt( mpos ) ) )
            {
              temp++;
            }

            mpos++;

            //This test prevents an infinite loop
            if( temp == this.SelectionStart )
              break;
          }

          if( temp <= this.SelectionStart )
          {
            this.SelectionStart = temp;
          }
          else
          {
            this.SelectionStart = textCounter;
          }
        }

        // Save the cursor's curent position
        m_previousCursorPos = this.SelectionStart;
      }
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      string currentMask = m_casedMask ? this.Mask.Substring( 1 ) : this.Mask;

      // Records the direction of a mouse selection. m_previousCursorPos holds the caret set at
      // mouse-down, so a selection starting before it was dragged leftwards and is flagged as
      // reversed; no selection clears the flag.
      if( currentMask.Trim() != string.Empty )
      {
        // If the the cursor was moved forward (hight to low) while selecting;
        // set the m_reverseSelection flag
        if( this.SelectionLength > 0 )
        {
          if( this.m_previousCursorPos > this.SelectionStart )
          {
            this.m_reverseSelection = true;
          }
        }
        else
        {
          this.m_reverseSelection = false;
        }
      }
    }

    protected virtual void OnValidationError( System.EventArgs e )
    {
      if( ValidationError != null )
        ValidationError( this, e );
    }

    /// <summary>
    /// When focus leaves, RawText is checked against the mask once more with MergeWithValidation. A
    /// mismatch cancels the focus change, reselects the text if SelectOnFocus is set, and raises
    /// ValidationError. Any exception from the check counts as a failure.
    /// </summary>
    protected override void OnValidating( CancelEventArgs e )
    {
      base.OnValidating( e );

      if( !e.Cancel )
      {
        try
        {
          MergeWithValidation();
        }
        catch
        {
          e.Cancel = true;

          if( this.SelectOnFocus )
            this.SelectAll();

          this.OnValidationError( System.EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// Either selects all text, or places the caret where typing continues: after the entered
    /// characters and the literals that follow them. Example: mask "(999) 999" with RawText "123"
    /// gives caret 6; with an empty RawText the leading "(" is skipped and the caret is 1.
    /// </summary>
    private void DoSelectOnFocus()
    {
      if( m_selectOnFocus )
      {
        SelectAll();
      }
      else
      {
        this.SelectionLength = 0;

        string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

        if( currentMask.Trim() != string.Empty )
        {
          int pos = 0;
          int mpos = 0;
          int textCounter = 0;

          // This is the same walk as in OnMouseDown: textCounter becomes the display position
          // after the last raw character.
          while( pos < RawText.Length )
          {
            if( mpos < currentMask.Length )
            {
              if( ( Array.IndexOf( this.MaskChars, currentMask[ mpos ] ) != -1 ) && !MaskCharIsLiteralAt( mpos ) )
              {
                pos++;
              }

              if( ( currentMask[ mpos ] != '\\' ) || ( ( currentMask[ mpos ] == '\\' ) && MaskCharIsLiteralAt( mpos ) ) )
              {
                textCounter++;
              }

              mpos++;
            }
            else
            {
              pos++;
              textCounter++;
            }
          }

          //We want to select the first "literal" area after the text
          while( ( mpos < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ mpos ] ) == -1 ) || MaskCharIsLiteralAt( mpos ) ) )
          {
            if( ( currentMask[ mpos ] != '\\' ) || ( ( currentMask[ mpos ] == '\\' ) && MaskCharIsLiteralAt( mpos ) ) )
            {
              textCounter++;
            }

            mpos++;
          }

          SelectionStart = textCounter;
          SelectionLength = 0;
        }
      }
    }

    /// <summary>
    /// Used when the mask changes. It re-renders the current RawText under the mask with
    /// validation, so an incompatible value throws here and the Mask setter rolls back. Text is
    /// written with parsing off, since the string is already formatted.
    /// </summary>
    private void SetText()
    {
      m_validateText = false;
      Text = MergeWithValidation();
      m_validateText = true;
    }

    /// <summary>
    /// Parses a formatted string. A placeholder takes the character at the same display position if
    /// IsCharValid accepts it, a literal must match exactly, and an escape backslash consumes no
    /// text. Any mismatch, or text longer than the mask, throws ArgumentException. RawText is set
    /// to the placeholder characters. Example: mask "99-99" with "12-3" gives RawText "123" and
    /// returns "12-3 ".
    /// </summary>
    private string ValidateText( string text )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

      if( currentMask.Trim() != string.Empty )
      {
        string computedText = string.Empty;
        string computedRawText = string.Empty;
        int maskIndex = 0;
        int textIndex = 0;

        for( ; ( maskIndex < currentMask.Length ) && ( ( textIndex ) < text.Length ); maskIndex++ )
        {
          if( ( currentMask[ maskIndex ] != '\\' ) || ( ( currentMask[ maskIndex ] == '\\' ) && MaskCharIsLiteralAt( maskIndex ) ) )
          {
            // If the mask character is a character that is actually dynamic
            if( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) != -1 ) && !MaskCharIsLiteralAt( maskIndex ) )
            {
              //Check if the mask character can accepted the character entered
              if( this.IsCharValid( currentMask[ maskIndex ], text[ textIndex ] ) )
              {
                computedText += text[ textIndex ].ToString();
                computedRawText += text[ textIndex ].ToString();
              }
              else
              {
                throw ( new ArgumentException( "The mask cannot be applied to the specified text.", "text" ) );
              }
            }
            else
            {
              // For literal characters (or characters defining the start/end of a
              // case-significant section)
              // We check if they're actually the same as the text we're trying
              // to validate.
              if( currentMask[ maskIndex ] == text[ textIndex ] )
              {
                computedText += text[ textIndex ].ToString();
              }
              else
              {
                throw ( new ArgumentException( "The mask cannot be applied to the specified text.", "text" ) );
              }
            }

            textIndex++;
          }
        }

        // The mask must match exactly the specified string with no extra characters trailing behind
        if( textIndex < text.Length )
        {
          throw ( new ArgumentException( "The mask cannot be applied to the specified text.", "text" ) );
        }

        // Text shorter than the mask is padded: placeholders become spaces, literals are copied,
        // and escape backslashes are dropped, so the result always spans the whole mask.
        while( maskIndex < currentMask.Length )
        {
          if( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) != -1 ) && !MaskCharIsLiteralAt( maskIndex ) )
          {
            computedText += " ";
          }
          else if( ( currentMask[ maskIndex ] != '\\' ) || ( ( currentMask[ maskIndex ] == '\\' ) && MaskCharIsLiteralAt( maskIndex ) ) )
          {
            computedText += currentMask[ maskIndex ].ToString();
          }

          maskIndex++;
        }

        // Modify the case of the raw and merged text
        if( m_casedMask )
        {
          //Make it uppercase
          if( Mask.StartsWith( ">" ) )
          {
            // Case is applied after parsing, so the placeholder checks above see the characters as
            // they were given.
            computedRawText = computedRawText.ToUpper( CultureInfo.CurrentCulture );
            computedText = computedText.ToUpper( CultureInfo.CurrentCulture );
          }
          else
            //Make it lowercase
          {
            computedRawText = computedRawText.ToLower( CultureInfo.CurrentCulture );
            computedText = computedText.ToLower( CultureInfo.CurrentCulture );
          }
        }

        // We set the RawText property without calling the validating code
        RawText = computedRawText;

        return computedText;
      }
      else
      {
        // Without a mask, the text is accepted as it is, apart from the case prefix, and it also
        // becomes RawText.
        if( m_casedMask )
        {
          text = Mask.StartsWith( ">" ) ? text.ToUpper( CultureInfo.CurrentCulture ) : text.ToLower( CultureInfo.CurrentCulture );
        }

        RawText = text;
        return text;
      }
    }

    /// <summary>
    /// Aligns the inserted part of rawText with the mask from entryIndexInMask. Each placeholder
    /// takes the next inserted character without calling IsCharValid. A literal consumes an
    /// inserted character only when it equals it. Escape backslashes are skipped, and past the
    /// mask's end characters are taken one per step. Example: mask "(999)" with "(12" pasted at 0
    /// gives "12". Characters after the inserted part are appended unchanged.
    /// </summary>
    private string ValidateRawPaste( string rawText, int rawIndex, int entryIndexInMask, int insertLength )
    {
      // Used mainly in the Paste() call to take into account the startup of the current
      // masked edit control mask. Paste will still paste all of its string or
      // skip the not valid char.

      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;
      // Everything before the insertion point is kept unchanged.
      string text = rawText.Substring( 0, rawIndex );

      while( insertLength > 0 )
      {
        if( entryIndexInMask < currentMask.Length )
        {

          // build all the preceding characters from the mask
          if( ( Array.IndexOf( this.MaskChars, currentMask[ entryIndexInMask ] ) != -1 ) &&
               !MaskCharIsLiteralAt( entryIndexInMask ) ) // If the mask character is a character that is actually dynamic
          {
            text += rawText[ rawIndex ].ToString();
            rawIndex++;
            insertLength--;
          }
          else if( ( currentMask[ entryIndexInMask ] != '\\' ) || ( ( currentMask[ entryIndexInMask ] == '\\' ) && MaskCharIsLiteralAt( entryIndexInMask ) ) )
          {
            // For literal characters (or characters defining the start/end of a
            // case-significant section)
            // We check if they're actually the same as the text we're trying
            // to validate.
            if( currentMask[ entryIndexInMask ] == rawText[ rawIndex ] )
            {
              rawIndex++;
              insertLength--;
            }
          }

          entryIndexInMask++;
        }
        else
        {
          text += rawText[ rawIndex ].ToString();
          rawIndex++;
          insertLength--;
        }
      }

      //We've added all the insert string, so we don't have to worry about it here

      if( rawIndex < rawText.Length )
      {
        text += rawText.Substring( rawIndex );
      }

      return text;
    }

    private void CreateContextMenu()
    {
      this.ContextMenu = new ContextMenu();
      this.ContextMenu.Popup += new EventHandler( ContextMenu_PopUp );
    }

    /// <summary>
    /// Rebuilds the four items on every popup, so their Enabled states reflect the current
    /// selection and handlers attach only to fresh items. Copy, Cut and Delete are disabled without
    /// a selection; Paste is always offered. Items are reached by index below, so the add order
    /// must match those indexes.
    /// </summary>
    private void ContextMenu_PopUp( Object sender, EventArgs e )
    {
      MenuItem copyMenuItem = new MenuItem( "Copy" );
      MenuItem cutMenuItem = new MenuItem( "Cut" );
      MenuItem pasteMenuItem = new MenuItem( "Paste" );
      MenuItem deleteMenuItem = new MenuItem( "Delete" );

      this.ContextMenu.MenuItems.Clear();

      this.ContextMenu.MenuItems.Add( copyMenuItem );
      this.ContextMenu.MenuItems.Add( cutMenuItem );
      this.ContextMenu.MenuItems.Add( pasteMenuItem );
      this.ContextMenu.MenuItems.Add( deleteMenuItem );

      if( this.SelectionLength == 0 )
      {
        this.ContextMenu.MenuItems[ 0 ].Enabled = false;
        this.ContextMenu.MenuItems[ 1 ].Enabled = false;
        this.ContextMenu.MenuItems[ 3 ].Enabled = false;
      }

      this.ContextMenu.MenuItems[ 0 ].Click += new EventHandler( this.MenuItemCopy_Click );
      this.ContextMenu.MenuItems[ 1 ].Click += new EventHandler( this.MenuItemCut_Click );
      this.ContextMenu.MenuItems[ 2 ].Click += new EventHandler( this.MenuItemPaste_Click );
      this.ContextMenu.MenuItems[ 3 ].Click += new EventHandler( this.MenuItemDelete_Click );
    }

    private void MenuItemCopy_Click( System.Object sender, System.EventArgs e )
    {
      this.Copy();
    }

    private void MenuItemCut_Click( System.Object sender, System.EventArgs e )
    {
      this.Cut();
    }

    private void MenuItemPaste_Click( System.Object sender, System.EventArgs e )
    {
      this.Paste();
    }

    private void MenuItemDelete_Click( System.Object sender, System.EventArgs e )
    {
      // Removes the selection's raw characters through the mask, or the next raw character when
      // nothing is selected.
      this.ModifyTextOnDelete( SelectionStart, SelectionLength );
    }

    // Facility that returns the cursor position with reverse selection
    private int GetCurrentCursorPosition()
    {
      // Returns the moving end of the selection: its start when the selection was made leftwards,
      // otherwise its end.
      if( m_reverseSelection )
      {
        return this.SelectionStart;
      }
      else
      {
        return this.SelectionStart + this.SelectionLength;
      }
    }

    /// <summary>
    /// Keeps the reversed flag only while a selection exists. The result is false with no
    /// selection, and otherwise equals m_reverseSelection, whatever the previous cursor position
    /// is.
    /// </summary>
    private bool UpdateReverseSelection()
    {
      if( SelectionLength == 0 )
      {
        return false;
      }
      else if( ( m_previousCursorPos > GetCurrentCursorPosition() ) && m_reverseSelection )
      {
        return true;
      }
      else if( m_reverseSelection )
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    private string Merge()
    {
      return Merge( RawText );
    }

    /// <summary>
    /// Renders raw text under the mask without checking characters. Placeholders take the next raw
    /// character or a space, escaped characters and literals are copied, and escape backslashes are
    /// dropped. Raw characters beyond the placeholders are appended at the end. Example: mask
    /// "99-99" with "123" gives "12-3 ", and with "12345" gives "12-345". Both editing and cell
    /// painting use this.
    /// </summary>
    private string Merge( string rawText )
    {
      string newText = string.Empty;

      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

      if( currentMask.Trim() == string.Empty )
      {
        newText = rawText;
      }
      else
      {
        int currentMaskPos = 0;
        int currentTextPos = 0;

        while( currentMaskPos < currentMask.Length )
        {
          if( Array.IndexOf( this.MaskChars, currentMask[ currentMaskPos ] ) != -1 )
          {
            if( ( !MaskCharIsLiteralAt( currentMaskPos ) ) )
            {
              if( currentTextPos < rawText.Length )
              {
                newText += rawText[ currentTextPos ].ToString();
                currentMaskPos++;
                currentTextPos++;
              }
              else
              {
                newText += " ";
                currentMaskPos++;
              }
            }
            else
            {
              newText += currentMask[ currentMaskPos ].ToString();
              currentMaskPos++;
            }
          }
          else
          {
            if( ( currentMask[ currentMaskPos ] != '\\' ) || ( ( currentMask[ currentMaskPos ] == '\\' ) && MaskCharIsLiteralAt( currentMaskPos ) ) )
            {
              newText += currentMask[ currentMaskPos ].ToString();
            }

            currentMaskPos++;
          }
        }

        if( currentTextPos < rawText.Length )
        {
          // The raw text is longer than the mask length, so I just stick on the rest at the end.
          newText += rawText.Substring( currentTextPos );
        }
      }

      return newText;
    }

    /// <summary>
    /// Renders the same way as Merge, but each raw character must pass IsCharValid for its
    /// placeholder, and raw text longer than the placeholders is an error. Both cases throw
    /// GridException, which the Mask setter and OnValidating rely on.
    /// </summary>
    private string MergeWithValidation()
    {
      string newText = string.Empty;

      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

      if( currentMask.Trim() == string.Empty )
      {
        newText = RawText;
      }
      else
      {
        int currentMaskPos = 0;
        int currentTextPos = 0;

        while( currentMaskPos < currentMask.Length )
        {
          if( Array.IndexOf( this.MaskChars, currentMask[ currentMaskPos ] ) != -1 )
          {
            if( ( !MaskCharIsLiteralAt( currentMaskPos ) ) )
            {
              if( currentTextPos < RawText.Length )
              {
                if( this.IsCharValid( currentMask[ currentMaskPos ], RawText[ currentTextPos ] ) )
                {
                  newText += RawText[ currentTextPos ].ToString();
                  currentMaskPos++;
                }
                else
                {
                  throw ( new GridException( "The mask cannot be applied to the value of the RawText property." ) );
                }

                currentTextPos++;

              }
              else
              {
                newText += " ";
                currentMaskPos++;
              }
            }
            else
            {
              newText += currentMask[ currentMaskPos ].ToString();
              currentMaskPos++;
            }
          }
          else
          {
            if( ( currentMask[ currentMaskPos ] != '\\' ) || ( ( currentMask[ currentMaskPos ] == '\\' ) && MaskCharIsLiteralAt( currentMaskPos ) ) )
            {
              newText += currentMask[ currentMaskPos ].ToString();
            }

            currentMaskPos++;
          }
        }

        if( currentTextPos < RawText.Length )
        {
          // The raw text is longer than the mask length, so we throw an exception
          throw ( new GridException( "The mask cannot be applied to the value of the RawText property because " +
                                        "the length of the raw text exceeds the mask's accepted length." ) );
        }
      }

      return newText;
    }

    /// <summary>
    /// A mask character is literal when the character before it is a backslash that is not itself
    /// escaped. The recursion walks back through runs of backslashes, so in a mask of two
    /// backslashes followed by "9", the second backslash is literal and the "9" stays a
    /// placeholder. Index 0 is never literal. The index is relative to the mask without its case
    /// prefix.
    /// </summary>
    private bool MaskCharIsLiteralAt( int maskIndex )
    {
      if( maskIndex > 0 )
      {
        string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

        if( ( currentMask[ maskIndex - 1 ] == '\\' ) && !( MaskCharIsLiteralAt( maskIndex - 1 ) ) )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Enters one typed character through the mask. The display caret becomes a mask index,
    /// literals are skipped forward to the next placeholder, and the placeholders before it give
    /// the RawText index. Inside the entered text the character is inserted, replacing the
    /// selection or, with Overwrite, the next character. At or beyond its end it is appended to
    /// RawText wherever the caret is. Under StrictValidation a rejected character changes nothing,
    /// and the key is still swallowed.
    /// </summary>
    private void ModifyText( int entryIndex, int selectionLength, char charPressed )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

      int currentEntryIndex = entryIndex;

      int count = 0; // The number of raw characters affected by the key press

      int i = 0;

      // This is the same display-to-mask conversion as in Paste: escape backslashes before the
      // caret shift the index, and a landing escape backslash is stepped over.
      for( ; i < currentEntryIndex && i < currentMask.Length; i++ )
      {
        if( currentMask[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
        {
          currentEntryIndex++;
        }
      }

      if( ( currentEntryIndex < currentMask.Length ) && ( currentMask[ currentEntryIndex ] == '\\' ) && !MaskCharIsLiteralAt( currentEntryIndex ) )
        currentEntryIndex++;

      // count is the number of raw characters the key affects. It stays 0 when a selection covers
      // only literals, and then the key does nothing.
      if( selectionLength > 0 )
      {
        // Selection cut before the current insertion.
        // If we've deleted a selection, we take the fact that we're replacing old
        // characters with the current one into account.
        // (ie.: "A<sel1>BCD<sel2>E" becomes "A<cursor>E" when the user selects BCD with
        // the mouse and presses [B])

        int k = 0;
        // j starts as the display length of the selection and grows by one for each escape
        // backslash inside it, so the loop below spans the same characters in mask terms.
        int j = selectionLength;

        for( ; k < j; k++ )
        {
          if( ( currentEntryIndex + k < currentMask.Length ) &&
               ( currentMask[ currentEntryIndex + k ] == '\\' ) &&
               !( MaskCharIsLiteralAt( currentEntryIndex + k ) ) )
          {
            j++;
          }
        }

        // Round 1, create the selection mask
        for( int i1 = currentEntryIndex; i1 < ( currentEntryIndex + j ); i1++ )
        {
          if( i1 < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ i1 ] ) != -1 ) && !MaskCharIsLiteralAt( i1 ) )
            {
              count++;
            }
          }
          else
          {
            count++;
          }
        }

        // The character goes to the first placeholder inside the selection, so leading literals
        // are skipped, with entryIndex following in display characters.
        if( count > 0 )
        {
          // Count > 0: the user pressed a key with a selected text.
          int maxLength = currentEntryIndex + j;

          // Skip the literals at the start of the selection mask
          while( ( currentEntryIndex < maxLength ) && ( currentEntryIndex < currentMask.Length ) &&
                 ( ( Array.IndexOf( this.MaskChars, currentMask[ currentEntryIndex ] ) == -1 ) || MaskCharIsLiteralAt( currentEntryIndex ) ) )
          {
            if( ( currentMask[ currentEntryIndex ] != '\\' ) || ( ( currentMask[ currentEntryIndex ] == '\\' ) && MaskCharIsLiteralAt( currentEntryIndex ) ) )
              entryIndex++;

            currentEntryIndex++;
          }
        }
      }
      else
      {
        // Skip the literals preceding the next input position
        while( ( currentEntryIndex < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ currentEntryIndex ] ) == -1 ) ||
               ( ( Array.IndexOf( this.MaskChars, currentMask[ currentEntryIndex ] ) != -1 ) && MaskCharIsLiteralAt( currentEntryIndex ) ) ) )
        {
          if( ( currentMask[ currentEntryIndex ] != '\\' ) || ( ( currentMask[ currentEntryIndex ] == '\\' ) && MaskCharIsLiteralAt( currentEntryIndex ) ) )
            entryIndex++;

          currentEntryIndex++;
        }

        // Typing past the last placeholder is allowed only when StrictValidation is off; the
        // character is then appended after the formatted text.
        if( ( currentEntryIndex < currentMask.Length ) || !StrictValidation )
          count++;
      }

      if( count > 0 )
      {
        // selectCount counts the placeholders before the entry point, plus one per position past
        // the mask's end, giving the RawText index of the new character.
        int selectCount = 0; // The insertion position within the RawText

        for( int rawIndex = 0; rawIndex < currentEntryIndex; rawIndex++ )
        {
          if( rawIndex < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ rawIndex ] ) != -1 ) && !MaskCharIsLiteralAt( rawIndex ) )
            {
              selectCount++;
            }
          }
          else
          {
            selectCount++;
          }
        }
        // Round 2, we cut off the unwanted string
        if( selectCount < RawText.Length )
        {
          // The entry point is inside the entered text. Example with mask "(999) 999", RawText
          // "123", caret 1, Overwrite off and key "5": nothing is skipped and selectCount is 0.
          // RawText becomes "5123", Text becomes "(512) 3  ", and the caret moves to 2.
          bool Valid = true;
          int addIndex = currentEntryIndex;

          // StrictValidation has effect only when the selection text has been deleted
          if( StrictValidation )
          {
            if( currentEntryIndex >= currentMask.Length )
            {
              Valid = false;
            }
            else if( !IsCharValid( currentMask[ currentEntryIndex ], charPressed ) )
            {
              Valid = false;
            }
          }

          if( Valid )
          {
            string computedText = RawText;

            if( count > ( RawText.Length - selectCount ) )
            {
              // Cater for single backspace with selections in " (301) "
              count = ( RawText.Length - selectCount );
            }

            // Without a selection and without Overwrite nothing is removed, so later raw
            // characters shift right. Characters pushed beyond the placeholders are appended by
            // Merge after the formatted text.
            if( selectionLength > 0 || Overwrite )
            {
              computedText = computedText.Remove( selectCount, count );
            }

            if( this.m_casedMask == true )
            {
              if( this.Mask.StartsWith( ">" ) )
              {
                computedText = computedText.Insert( selectCount, charPressed.ToString().ToUpper( CultureInfo.CurrentCulture ) );
              }
              else
              {
                computedText = computedText.Insert( selectCount, charPressed.ToString().ToLower( CultureInfo.CurrentCulture ) );
              }
            }
            else
            {
              computedText = computedText.Insert( selectCount, charPressed.ToString() );
            }

            this.RawText = computedText;

            // The caret goes to the next placeholder after the one just filled, skipping literals.
            // When none remains, it stops right after the new character.
            addIndex++;

            int sel = entryIndex + 1;

            while( ( addIndex < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ addIndex ] ) == -1
                    || ( ( Array.IndexOf( this.MaskChars, currentMask[ addIndex ] ) != -1 ) && MaskCharIsLiteralAt( addIndex ) ) ) ) )
            {
              if( ( currentMask[ addIndex ] != '\\' ) || ( ( currentMask[ addIndex ] == '\\' ) && MaskCharIsLiteralAt( addIndex ) ) )
              {
                sel++;
              }

              addIndex++;
            }

            if( addIndex < currentMask.Length )
            {
              this.SelectionStart = sel;
            }
            else
            {
              this.SelectionStart = entryIndex + 1;
            }

            this.SelectionLength = 0;
          }
        }
        else
        {
          // The entry point is at or past the end of the entered text, so the character is
          // appended to RawText at the next placeholder after the entered characters. Example with
          // mask "(999) 999", RawText "123" and key "4": Index reaches 6 after skipping ") ",
          // RawText becomes "1234", and the caret ends at 7.
          bool Valid = true;
          int Index = 0;

          // Round 3, we calculate the current real text length
          int rawTextLength = 0;

          int maskIndex = 0;

          // Walks the mask until every raw character is placed. Index counts display characters,
          // so it ends just after the last entered character.
          while( rawTextLength < RawText.Length )
          {
            if( maskIndex < currentMask.Length )
            {
              if( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) != -1 ) && !MaskCharIsLiteralAt( maskIndex ) )
              {
                rawTextLength++;
              }
              if( ( currentMask[ maskIndex ] != '\\' ) || ( ( currentMask[ maskIndex ] == '\\' ) && MaskCharIsLiteralAt( maskIndex ) ) )
              {
                Index++;
              }
            }
            else
            {
              rawTextLength++;
              Index++;
            }

            maskIndex++;
          }

          while( ( maskIndex < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) == -1 ) ||
                  ( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) != -1 ) && MaskCharIsLiteralAt( maskIndex ) ) ) )
          {
            if( ( currentMask[ maskIndex ] != '\\' ) || ( ( currentMask[ maskIndex ] == '\\' ) && MaskCharIsLiteralAt( maskIndex ) ) )
            {
              Index++;
            }

            maskIndex++;
          }

          // Round 4, we add the char into the final rawtext, with StrictValidation if needed
          if( StrictValidation )
          {
            // The placeholder after the entered area is checked, and maskIndex steps past it so
            // the caret search below starts after the filled position. Without StrictValidation,
            // maskIndex is not advanced.
            if( ( maskIndex < currentMask.Length ) && IsCharValid( currentMask[ maskIndex++ ], charPressed ) )
            {
              if( m_casedMask )
              {
                RawText += Mask.StartsWith( ">" ) ?
                charPressed.ToString().ToUpper( CultureInfo.CurrentCulture ) :
                charPressed.ToString().ToLower( CultureInfo.CurrentCulture );
              }
              else
              {
                this.RawText += charPressed;
              }
            }
            else
            {
              // A rejected character leaves RawText and the caret unchanged.
              Valid = false;
            }
          }
          else if( m_casedMask )
          {
            RawText += Mask.StartsWith( ">" ) ?
            charPressed.ToString().ToUpper( CultureInfo.CurrentCulture ) :
            charPressed.ToString().ToLower( CultureInfo.CurrentCulture );
          }
          else
          {
            this.RawText += charPressed;
          }

          // Round 5, we select the next position
          if( Valid )
          {
            int sel = Index + 1;

            while( ( maskIndex < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) == -1 ) ||
                 ( ( Array.IndexOf( this.MaskChars, currentMask[ maskIndex ] ) != -1 ) && MaskCharIsLiteralAt( maskIndex ) ) ) )
            {
              if( ( currentMask[ maskIndex ] != '\\' ) || ( ( currentMask[ maskIndex ] == '\\' ) && MaskCharIsLiteralAt( maskIndex ) ) )
              {
                sel++;
              }

              maskIndex++;
            }

            if( maskIndex < currentMask.Length )
            {
              this.SelectionStart = sel;
              return;
            }
            else
            {
              this.SelectionStart = Index + 1;
            }
          }
        }
      }
    }

    /// <summary>
    /// Removes the raw characters under a selection or, with no selection, the raw character at the
    /// next placeholder at or after the caret, so literals are never deleted. The caret returns to
    /// the display position it started from, and nothing changes when the target lies beyond the
    /// entered text. Example with mask "(999) 999" and RawText "123": Delete at 0 skips "(" and
    /// removes "1".
    /// </summary>
    private void ModifyTextOnDelete( int deleteIndex, int selectionLength )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

      int currentDeleteIndex = deleteIndex;
      int i = 0;

      // This is the same display-to-mask conversion as in Paste and ModifyText.
      for( ; i < currentDeleteIndex && i < currentMask.Length; i++ )
      {
        if( currentMask[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
        {
          currentDeleteIndex++;
        }
      }

      if( ( currentDeleteIndex < currentMask.Length ) && ( currentMask[ currentDeleteIndex ] == '\\' ) && !( MaskCharIsLiteralAt( currentDeleteIndex ) ) )
        currentDeleteIndex++;

      int deleteCount = 0;

      if( selectionLength > 0 )
      {
        int j = 0;
        int selLength = selectionLength;

        for( ; j < selLength; j++ )
        {
          if( ( currentDeleteIndex + j < currentMask.Length ) && ( currentMask[ currentDeleteIndex + j ] == '\\' ) && !( MaskCharIsLiteralAt( currentDeleteIndex + j ) ) )
          {
            selLength++;
          }
        }

        for( int charToDelete = currentDeleteIndex; charToDelete < ( currentDeleteIndex + selLength ); charToDelete++ )
        {
          if( charToDelete < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ charToDelete ] ) != -1 ) && !MaskCharIsLiteralAt( charToDelete ) )
            {
              deleteCount++;
            }
          }
          else
          {
            deleteCount++;
          }
        }
      }
      else
      {
        // Without a selection, the target is the first placeholder at or after the caret, so
        // Delete in front of a literal removes the raw character behind it.
        while( ( currentDeleteIndex < currentMask.Length ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ currentDeleteIndex ] ) == -1 ) ||
               ( ( Array.IndexOf( this.MaskChars, currentMask[ currentDeleteIndex ] ) != -1 ) && MaskCharIsLiteralAt( currentDeleteIndex ) ) ) )
        {
          currentDeleteIndex++;
        }

        deleteCount++;
      }

      int rawIndex = 0;

      // The placeholders before the target, plus one per position past the mask's end, give the
      // RawText index to remove from.
      for( int i2 = 0; i2 < currentDeleteIndex; i2++ )
      {
        if( i2 < currentMask.Length )
        {
          if( ( Array.IndexOf( this.MaskChars, currentMask[ i2 ] ) != -1 ) && !MaskCharIsLiteralAt( i2 ) )
          {
            rawIndex++;
          }
        }
        else
        {
          rawIndex++;
        }
      }

      if( rawIndex < RawText.Length )
      {
        if( deleteCount > RawText.Length - rawIndex ) // Cater for single backspace with selections in " (301) "
        {
          deleteCount = RawText.Length - rawIndex;
        }

        RawText = this.RawText.Remove( rawIndex, deleteCount );
      }

      this.SelectionStart = deleteIndex;
    }

    /// <summary>
    /// Removes the raw character at the nearest placeholder before the caret, skipping literals
    /// backwards, or the raw characters under a selection. The caret then moves back to just after
    /// the previous placeholder. Example with mask "(999) 999", RawText "1234" and caret 7: "4" is
    /// removed, RawText becomes "123", and the caret lands at 4, after "3". At position 0, or with
    /// only literals before the caret, nothing changes.
    /// </summary>
    private void ModifyTextOnBackSpace( int backSpaceIndex, int selectionLength )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;

      int currentBackSpaceIndex = backSpaceIndex;
      int currentEntryIndex = backSpaceIndex;
      int deleteCount = 0;

      int i = 0;

      // Converts the display caret to a mask index by adding the escape backslashes before it.
      for( ; i < currentBackSpaceIndex && i < currentMask.Length; i++ )
      {
        if( currentMask[ i ] == '\\' && !MaskCharIsLiteralAt( i ) )
        {
          currentBackSpaceIndex++;
        }
      }

      // If there's a selection...
      if( selectionLength > 0 )
      {
        int j = 0;
        int selLength = selectionLength;

        for( ; j < selLength; j++ )
        {
          if( ( currentBackSpaceIndex + j < currentMask.Length ) && ( currentMask[ currentBackSpaceIndex + j ] == '\\' ) && !( MaskCharIsLiteralAt( currentBackSpaceIndex + j ) ) )
          {
            selLength++;
          }
        }

        // Enter the loop round 1, create the selection mask
        for( int charToDelete = currentBackSpaceIndex; charToDelete < ( currentBackSpaceIndex + selLength ); charToDelete++ )
        {
          if( charToDelete < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ charToDelete ] ) != -1 ) && !MaskCharIsLiteralAt( charToDelete ) )
            {
              deleteCount++;
            }
          }
          else
          {
            deleteCount++;
          }
        }
      }
      else
      {
        // File through the selection mask
        currentBackSpaceIndex--;
        currentEntryIndex--;

        // Steps back over literals, keeping the mask index and the display index
        // (currentEntryIndex) in step; escape backslashes move only the mask index.
        if( currentBackSpaceIndex < currentMask.Length )
        {
          while( ( currentBackSpaceIndex >= 0 ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ currentBackSpaceIndex ] ) == -1
                   || ( ( Array.IndexOf( this.MaskChars, currentMask[ currentBackSpaceIndex ] ) != -1 ) && MaskCharIsLiteralAt( currentBackSpaceIndex ) ) ) ) )
          {
            if( ( currentMask[ currentBackSpaceIndex ] != '\\' ) || ( ( currentMask[ currentBackSpaceIndex ] == '\\' ) && MaskCharIsLiteralAt( currentBackSpaceIndex ) ) )
            {
              currentEntryIndex--;
            }

            currentBackSpaceIndex--;
          }
        }

        deleteCount++;
      }

      // A negative index means the walk ran off the start of the mask, so there is nothing to
      // delete.
      if( currentBackSpaceIndex >= 0 )
      {
        int rawIndex = 0;

        for( int i2 = 0; i2 < currentBackSpaceIndex; i2++ )
        {
          if( i2 < currentMask.Length )
          {
            if( ( Array.IndexOf( this.MaskChars, currentMask[ i2 ] ) != -1 ) && !MaskCharIsLiteralAt( i2 ) )
            {
              rawIndex++;
            }
          }
          else
          {
            rawIndex++;
          }
        }

        if( rawIndex < RawText.Length )
        {
          int tempcurrentBackSpaceIndex = currentBackSpaceIndex;

          if( deleteCount > RawText.Length - rawIndex )
          {
            deleteCount = RawText.Length - rawIndex;    // Cater for single backspace with selections in " (301) "
          }

          RawText = RawText.Remove( rawIndex, deleteCount );              // Actual backspace

          // Finds the caret. Starting from the removed position, literals before it are skipped
          // backwards, so the caret ends after the previous placeholder. If only literals precede
          // it, the caret stays at the removed placeholder's display position.
          int temp_pos = currentEntryIndex;

          tempcurrentBackSpaceIndex--; // To make the next formula work
          if( tempcurrentBackSpaceIndex < currentMask.Length )
          {
            while( tempcurrentBackSpaceIndex >= 0 && ( ( Array.IndexOf( this.MaskChars, currentMask[ tempcurrentBackSpaceIndex ] ) == -1
                   || ( ( Array.IndexOf( this.MaskChars, currentMask[ tempcurrentBackSpaceIndex ] ) != -1 ) && MaskCharIsLiteralAt( tempcurrentBackSpaceIndex ) ) ) ) )
            {
              if( ( currentMask[ tempcurrentBackSpaceIndex ] != '\\' ) || ( ( currentMask[ tempcurrentBackSpaceIndex ] == '\\' ) && MaskCharIsLiteralAt( tempcurrentBackSpaceIndex ) ) )
              {
                temp_pos--;
              }

              tempcurrentBackSpaceIndex--;
            }
          }
          if( tempcurrentBackSpaceIndex >= 0 )
          {
            this.SelectionStart = temp_pos;
            return;
          }
          else
          {
            this.SelectionStart = currentEntryIndex;
          }
        }
      }
    }

    /// <summary>
    /// Moves the caret one display position right from the moving end of the selection, collapsing
    /// any selection, but not beyond the first unfilled placeholder. Example with mask "(999) 999"
    /// and RawText "12": from 2 the caret goes to 3, and from 3 it stays at 3 because the
    /// placeholder there is empty.
    /// </summary>
    private void MoveCursorToRight( int selectionStart, int selectionLength )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;
      this.SelectionLength = 0;

      int position = m_reverseSelection ? selectionStart : ( selectionStart + selectionLength );
      int maskLength = 0;

      for( int i = 0; i < currentMask.Length; i++ )
      {
        if( ( currentMask[ i ] != '\\' ) || ( ( currentMask[ i ] == '\\' ) && MaskCharIsLiteralAt( i ) ) )
          maskLength++;
      }

      int textCounter = 0;
      int mpos = 0;
      int mask_Counter = 0;
      int myCounter = 0;

      // Walks the display characters up to position+1, counting placeholders in textCounter.
      // myCounter stops growing once a placeholder beyond the raw text is passed, which marks the
      // farthest allowed caret.
      while( ( mpos < currentMask.Length ) && ( mask_Counter < ( position + 1 ) ) )
      {
        if( ( Array.IndexOf( this.MaskChars, currentMask[ mpos ] ) != -1 ) && !MaskCharIsLiteralAt( mpos ) )
        {
          textCounter++;
        }
        if( ( currentMask[ mpos ] != '\\' ) || ( ( currentMask[ mpos ] == '\\' ) && MaskCharIsLiteralAt( mpos ) ) )
        {
          if( textCounter <= RawText.Length )
            myCounter++;

          mask_Counter++;
        }

        mpos++;
      }

      if( textCounter <= RawText.Length )
      {
        this.SelectionStart = ( position < Text.Length ) ? position + 1 : position;
      }
      else
      {
        this.SelectionStart = myCounter;
      }
    }

    /// <summary>
    /// Puts the caret where typing would continue: after the entered characters and any literals
    /// that follow, or just after the last entered character when no placeholder follows. When
    /// RawText is longer than the placeholders, the caret goes to the end of Text. Example with
    /// mask "(999) 999": RawText "123" gives 6, an empty RawText gives 1, and "123456" gives 9.
    /// </summary>
    private void MoveCursorToEnd( int cursorPosition )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;
      this.SelectionLength = 0;

      int maskLength = 0;
      int i = 0;

      for( ; i < currentMask.Length; i++ )
      {
        if( ( currentMask[ i ] != '\\' ) || ( ( currentMask[ i ] == '\\' ) && MaskCharIsLiteralAt( i ) ) )
          maskLength++;
      }

      int textCounter = 0;
      int currentMaskPos = 0;
      int maskCounter = 0;

      // Walks the mask until every raw character is placed. maskCounter ends at the display
      // position after the last entered character, and currentMaskPos at the next mask index.
      while( ( textCounter < RawText.Length ) && ( maskCounter < maskLength ) )
      {
        if( ( Array.IndexOf( this.MaskChars, currentMask[ currentMaskPos ] ) != -1 ) && !MaskCharIsLiteralAt( currentMaskPos ) )
        {
          textCounter++;
        }

        if( ( currentMask[ currentMaskPos ] != '\\' ) || ( ( currentMask[ currentMaskPos ] == '\\' ) && MaskCharIsLiteralAt( currentMaskPos ) ) )
        {
          maskCounter++;
        }

        currentMaskPos++;
      }

      if( textCounter < RawText.Length )
      {
        SelectionStart = Text.Length;
      }
      else
      {
        int tempCursorPos = maskCounter;

        while( ( maskCounter < maskLength ) && ( ( Array.IndexOf( this.MaskChars, currentMask[ currentMaskPos ] ) == -1 )
                || MaskCharIsLiteralAt( currentMaskPos ) ) )
        {
          if( ( currentMask[ currentMaskPos ] != '\\' ) || ( ( currentMask[ currentMaskPos ] == '\\' ) && MaskCharIsLiteralAt( currentMaskPos ) ) )
          {
            maskCounter++;
          }

          currentMaskPos++;
        }

        if( maskCounter < maskLength )
        {
          SelectionStart = maskCounter;
        }
        else
        {
          SelectionStart = tempCursorPos;
        }
      }
    }

    /// <summary>
    /// Collapses a selection and moves the caret one place left of its moving end; a moving end at
    /// 0 only collapses the selection. With a selection made leftwards, the caret goes to its start
    /// minus one. Otherwise, when that end lies beyond the entered characters, the caret goes to
    /// just after the last entered character. Example with mask "(999) 999", RawText "1" and a
    /// selection from 1 to 8: the caret ends at 2.
    /// </summary>
    private void MoveCursorToLeft( int selectionStart, int selectionLength )
    {
      string currentMask = m_casedMask ? Mask.Substring( 1 ) : Mask;
      SelectionLength = 0;

      int position = m_reverseSelection ? selectionStart : ( selectionStart + selectionLength );

      if( position == 0 )
      {
        return;
      }

      int maskLength = 0;
      int i = 0;

      for( ; i < currentMask.Length; i++ )
      {
        if( ( currentMask[ i ] != '\\' ) || ( ( currentMask[ i ] == '\\' ) && MaskCharIsLiteralAt( i ) ) )
          maskLength++;
      }

      int textCounter = 0;
      int maskCounter = 0;
      int currentMaskPos = 0;

      // The walk stops at the moving end or once every raw character is placed; maskCounter below
      // position means the end lay beyond the entered area.
      while( textCounter < RawText.Length && maskCounter < position )
      {
        if( currentMaskPos < currentMask.Length )
        {
          if( ( Array.IndexOf( this.MaskChars, currentMask[ currentMaskPos ] ) != -1 ) && !MaskCharIsLiteralAt( currentMaskPos ) )
          {
            textCounter++;
          }
          if( ( currentMask[ currentMaskPos ] != '\\' ) || ( ( currentMask[ currentMaskPos ] == '\\' ) && MaskCharIsLiteralAt( currentMaskPos ) ) )
          {
            maskCounter++;
          }

          currentMaskPos++;
        }
        else
        {
          textCounter++;
          maskCounter++;
        }
      }

      if( m_reverseSelection )
      {
        SelectionStart = position - 1;
        return;
      }

      if( maskCounter >= position )
      {
        SelectionStart = position - 1;
      }
      else
      {
        SelectionStart = maskCounter;
      }
    }

    #region Internal methods

    // Internal version of the protected method
    internal bool InternalIsInputKey( Keys keyData )
    {
      // Gives the nested editor class a way to call the TextBox's protected IsInputKey and
      // IsInputChar on this instance.
      return this.IsInputKey( keyData );
    }

    internal bool InternalIsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    #endregion Internal methods

    #region class MaskedTextBoxCellEditor

    /// <summary>
    /// Holds per-editor grid state for the enclosing box: whether the original value was null or
    /// DBNull, and whether cell colors and font may override the box's own. Values pass in and out
    /// as RawText, so the mask literals are never stored in the cell.
    /// </summary>
    private class MaskedTextBoxCellEditor : ICellEditor
    {
      /// <summary>
      /// Set by the first ActivateControl, so the check for explicitly set properties runs only
      /// once per editor.
      /// </summary>
      bool m_ambientnessChecked;
      GridMaskedTextBox m_gridMaskedTextBox;
      bool m_valueWasNull;
      bool m_valueWasDBNull;
      bool m_useCellBackColor = true;
      bool m_useCellForeColor = true;
      bool m_useCellFont = true;

      public MaskedTextBoxCellEditor ( GridMaskedTextBox gridMaskedTextBox )
      {
        m_gridMaskedTextBox = gridMaskedTextBox;
      }

      /// <summary>
      /// Converts the cell value to a string with the grid's converter and assigns it to RawText
      /// without checking it against the mask, then applies the focus selection rule. Both null and
      /// DBNull show as empty text and are remembered, so GetControlValue can return them
      /// unchanged.
      /// </summary>
      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == null )
        {
          // When the value being set is null, we must save it. When GetControlValue
          // will be called, we will return the same reference if the value hasn't
          // been changed while being in the editor.
          m_valueWasNull = true;
          m_gridMaskedTextBox.RawText = string.Empty;
        }
        else if( value == DBNull.Value )
        {
          m_valueWasDBNull = true;
          m_gridMaskedTextBox.RawText = string.Empty;
        }
        else
        {
          m_gridMaskedTextBox.RawText =
              (string)XceedConvert.ChangeType( value, SystemTypes.StringType, customFormatProvider );
        }

        m_gridMaskedTextBox.DoSelectOnFocus();
      }

      public object GetControlValue()
      {
        // When the value was originally set to null or DBNull, we must check if the
        // value has been changed while being in the editor. If the value hasn't been
        // changed, we must return the same reference we were originally given.
        if( ( m_gridMaskedTextBox.RawText == string.Empty )
            && ( m_valueWasNull || m_valueWasDBNull ) )
        {
          if( m_valueWasDBNull )
          {
            return DBNull.Value;
          }
          else
          {
            return null;
          }

        }

        // Any non-empty text comes back as the raw string, so an edited null cell yields a string.
        // A value that was not null and has been cleared yields an empty string.
        return m_gridMaskedTextBox.RawText;
      }

      /// <summary>
      /// On first activation, a BackColor, ForeColor or Font explicitly set on the box
      /// (ShouldSerializeValue true) is left alone from then on. The remaining ones are copied from
      /// the cell's merged display style on every activation, and an ArgumentException while
      /// applying the font is ignored.
      /// </summary>
      public void ActivateControl( Cell cell )
      {
        // This call allows to resolve the inheritance of a cell value
        PropertyDescriptor descriptor;

        if( !m_ambientnessChecked )
        {
          m_ambientnessChecked = true;
          descriptor = TypeDescriptor.GetProperties( m_gridMaskedTextBox )[ "BackColor" ];

          if( ( descriptor != null ) && descriptor.ShouldSerializeValue( m_gridMaskedTextBox ) )
          {
            m_useCellBackColor = false;
          }

          descriptor = TypeDescriptor.GetProperties( m_gridMaskedTextBox )[ "ForeColor" ];

          if( ( descriptor != null ) && descriptor.ShouldSerializeValue( m_gridMaskedTextBox ) )
          {
            m_useCellForeColor = false;
          }

          descriptor = TypeDescriptor.GetProperties( m_gridMaskedTextBox )[ "Font" ];

          if( ( descriptor != null ) && descriptor.ShouldSerializeValue( m_gridMaskedTextBox ) )
          {
            m_useCellFont = false;
          }
        }

        // When all three were set explicitly on the box, nothing is copied from the cell.
        if( !m_useCellBackColor && !m_useCellForeColor && !m_useCellFont )
          return;

        StatelessVisualGridElementStyle mergedStyle = cell.GetMergedDisplayVisualStyle();

        try
        {
          if( m_useCellFont )
          {
            if( mergedStyle.Font != null )
            {
              m_gridMaskedTextBox.Font = mergedStyle.Font;
            }
          }
        }
        catch( System.ArgumentException )
        {

        }

        try
        {
          if( m_useCellBackColor )
          {
            Color tempColor = mergedStyle.BackColor;

            try
            {
              m_gridMaskedTextBox.BackColor = tempColor;
            }
            catch ( System.ArgumentException )
            {  // The color is invalid, try again but with an alpha channel
               // of = 255.
              m_gridMaskedTextBox.BackColor = Color.FromArgb( 255, tempColor );
            }
          }

          if( m_useCellForeColor )
          {
            Color tempColor = mergedStyle.ForeColor;

            try
            {
              m_gridMaskedTextBox.ForeColor = tempColor;
            }
            catch( System.ArgumentException )
            { // The color is invalid, try again but with an alpha channel
              // of = 255.
              m_gridMaskedTextBox.ForeColor = Color.FromArgb( 255, tempColor );
            }
          }
        }
        catch( System.ArgumentException )
        {

        }
      }

      public bool IsActivationKey( Keys keyData )
      {
        // No key activates editing on its own; characters are checked by IsActivationChar.
        return false;
      }

      /// <summary>
      /// A printable character activates editing, except that with StrictValidation and a mask it
      /// must fit the first placeholder. Example: with mask "(999)", "5" activates and "x" does
      /// not, and a mask without placeholders activates on no character. Control characters never
      /// activate.
      /// </summary>
      public bool IsActivationChar( char charCode )
      {
        if( !char.IsControl( charCode ) )
        {
          if( m_gridMaskedTextBox.StrictValidation )
          {

            string currentMask = m_gridMaskedTextBox.m_casedMask ? m_gridMaskedTextBox.Mask.Substring( 1 ) : m_gridMaskedTextBox.Mask;

            // We test the character typed against the first char in the mask.
            // If it doesn't satisfy the mask, we don't activate the control.

            if( currentMask.Trim() != string.Empty )
            {
              int i = 0;
              for( ; ( i < currentMask.Length ) && ( ( Array.IndexOf( m_gridMaskedTextBox.MaskChars, currentMask[ i ] ) == -1 )
                    || ( ( Array.IndexOf( m_gridMaskedTextBox.MaskChars, currentMask[ i ] ) != -1 )
                          && m_gridMaskedTextBox.MaskCharIsLiteralAt( i ) ) ); i++ )
              {
              }

              if( i >= currentMask.Length )
              {
                return false;
              }

              if( !m_gridMaskedTextBox.IsCharValid( currentMask[ i ], charCode ) )
              {
                return false;
              }
            }
          }

          return true;
        }

        return false;
      }

      /// <summary>
      /// Up and Down are never editor input, and neither are Left at the start or Right at the end
      /// when nothing is selected, so these keys are left to the caller. Everything else defers to
      /// the TextBox's own rule.
      /// </summary>
      public bool IsInputKey( Keys keyData )
      {
        if( ( keyData == Keys.Up ) || ( keyData == Keys.Down ) )
        {
          return false;
        }

        if( m_gridMaskedTextBox.SelectionLength == 0 )
        {
          if( ( keyData == Keys.Left ) && ( m_gridMaskedTextBox.SelectionStart == 0 ) )
          {
            return false;
          }

          if( ( keyData == Keys.Right ) && ( m_gridMaskedTextBox.SelectionStart >= m_gridMaskedTextBox.TextLength ) )
          {
            return false;
          }
        }

        return m_gridMaskedTextBox.InternalIsInputKey( keyData );
      }

      public bool IsInputChar( char charCode )
      {
        return m_gridMaskedTextBox.InternalIsInputChar( charCode );
      }

      public Control Control
      {
        get
        {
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
    }

    #endregion class MaskedTextBoxCellEditor

    #region ICellEditor methods

    internal ICellEditor CellEditor
    {
      get
      {
        return m_cellEditor;
      }
    }

    /// <summary>
    /// Each explicit ICellEditor member forwards to the nested editor, which keeps the null and
    /// style state.
    /// </summary>
    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      m_cellEditor.SetControlValue( value, customFormatProvider );
    }

    object ICellEditor.GetControlValue()
    {
      return m_cellEditor.GetControlValue();
    }

    void ICellEditor.ActivateControl( Cell cell )
    {
      m_cellEditor.ActivateControl( cell );
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      return m_cellEditor.IsActivationKey( keyData );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      return m_cellEditor.IsActivationChar( charCode );
    }

    bool ICellEditor.IsInputKey( Keys keyData )
    {
      return m_cellEditor.IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return m_cellEditor.IsInputChar( charCode );
    }

    Control ICellEditor.Control
    {
      get
      {
        return m_cellEditor.Control;
      }
    }

    bool ICellEditor.InPlace
    {
      get
      {
        return m_cellEditor.InPlace;
      }
    }

    bool ICellEditor.HandleActivationClick
    {
      get
      {
        return m_cellEditor.HandleActivationClick;
      }
    }

    int ICellEditor.GetFittedWidth()
    {
      return m_cellEditor.GetFittedWidth();
    }

    int ICellEditor.GetFittedHeight( AutoHeightMode mode )
    {
      return m_cellEditor.GetFittedHeight( mode );
    }

    #endregion ICellEditor methods

    #region ICellEditorPositioning methods

    /// <summary>
    /// Without a border the editor is inset inside the cell: moved one pixel down and three right,
    /// and shrunk by 2 pixels in height and 7 in width. With a border the bounds are left as given.
    /// </summary>
    void ICellEditorPositioning.CalculateEditorBounds( Cell cell , ref Rectangle bounds )
    {
      if ( this.BorderStyle == BorderStyle.None )
      {
        bounds.Y += 1;
        bounds.Height -= 2;
        bounds.X += 3;
        bounds.Width -= 7;
      }
    }

    #endregion ICellEditorPositioning methods

    #region ICellViewer methods

    /// <summary>
    /// Paints the value as the editor would show it: merged with the mask but not validated, and
    /// replaced by PasswordChar when one is set. It is drawn with the display style's color, font
    /// and alignment inside the rectangle shrunk by one pixel on each side, and the method always
    /// returns true.
    /// </summary>
    bool ICellViewer.PaintCellValue( GridPaintEventArgs e , Cell cell )
    {
      string itemText = this.GetDisplayedText( cell.Value );
      StatelessVisualGridElementStyle dissectedStyle = e.DisplayVisualStyle;

      using( Brush brush = new SolidBrush( dissectedStyle.ForeColor ) )
      {
        using( StringFormat format = cell.GetStringFormat(
          dissectedStyle.HorizontalAlignment, dissectedStyle.VerticalAlignment,
          dissectedStyle.WordWrap, dissectedStyle.ClipPartialLine,
          dissectedStyle.Trimming ) )
        {
          // To have the same behaviour between
          // the editor and the displayer (since we do this)

          Rectangle displayRect = e.DisplayRectangle;
          displayRect.Inflate( -1, -1 );

          // Manually paint the content of the cell
          e.Graphics.DrawString( itemText, dissectedStyle.Font, brush, displayRect, format );
        }
      }

      return true;
    }

    /// <summary>
    /// Measures the displayed text on a single line with the merged style and adds 2 pixels;
    /// without a grid control only the 2 pixels are returned. The borrowed Graphics is released
    /// even if measuring throws.
    /// </summary>
    int ICellViewer.GetFittedWidth( Cell cell )
    {
      string itemText = this.GetDisplayedText( cell.Value );

      int width = 0;

      GridControl gridControl = cell.GridControl;

      if( gridControl != null )
      {
        Graphics g = gridControl.PaintManager.GetGraphics();
        try
        {
          StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

          using( StringFormat format = cell.GetStringFormat(
            style.HorizontalAlignment, style.VerticalAlignment,
            style.WordWrap, style.ClipPartialLine, style.Trimming ) )
          {
            width = Size.Ceiling( g.MeasureString( itemText, style.Font,
              PointF.Empty, format ) ).Width;
          }
        }
        finally
        {
          gridControl.PaintManager.ReleaseGraphics();
        }
      }

      return width + 2;
    }

    /// <summary>
    /// For AllContent with non-empty text, measures the text wrapped to the column width minus the
    /// cell borders and 2 pixels. Otherwise, and for any other mode, one line of the cell font is
    /// used. Two pixels are added in every case.
    /// </summary>
    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      int height = 0;

      if( mode == AutoHeightMode.AllContent )
      {
        string itemText = this.GetDisplayedText( cell.Value );

        GridControl gridControl = cell.GridControl;
        Column column = cell.ParentColumn;

        if( ( itemText.Length != 0 ) && ( gridControl != null ) && ( column != null ) )
        {
          Graphics g = gridControl.PaintManager.GetGraphics();
          try
          {
            StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

            using( StringFormat format = cell.GetStringFormat(
              style.HorizontalAlignment, style.VerticalAlignment,
              style.WordWrap, style.ClipPartialLine, style.Trimming ) )
            {
              Borders borders = cell.Borders;

              int width = column.Width - borders.Left - borders.Right - 2;

              height = Size.Ceiling( g.MeasureString( itemText, style.Font,
                new SizeF( width, -1f ), format ) ).Height;
            }
          }
          finally
          {
            gridControl.PaintManager.ReleaseGraphics();
          }
        }
        else
        {
          // Empty text, or a missing grid or column, falls back to the single-line height.
          return ( ( ICellViewer )this ).GetFittedHeight( cell, AutoHeightMode.Minimum );
        }
      }
      else if( cell.GridControl == null )
      {
        height = ( int )Math.Ceiling( cell.Font.GetHeight() );
      }
      else
      {
        using( Graphics graphics = cell.GridControl.CreateGraphics() )
        {
          height = ( int )Math.Ceiling( cell.Font.GetHeight( graphics ) );
        }
      }

      return height + 2;
    }

    #endregion ICellViewer methods

    #region GetDisplayedText method

    /// <summary>
    /// Null cells show as the mask with empty placeholders. With a PasswordChar every character,
    /// literals included, is replaced, so the length still matches the formatted text.
    /// </summary>
    private string GetDisplayedText( object cellValue )
    {
      if( cellValue == null )
      {
        cellValue = string.Empty;
      }

      string displayedText = this.Merge( cellValue.ToString() );

      // Mask password handling
      if( PasswordChar != '\0' )
      {
        displayedText = new String( PasswordChar, displayedText.Length );
      }

      return displayedText;
    }

    #endregion GetDisplayedText method

    #region Private fields

    /// <summary>
    /// Matches the DefaultValue attribute on BorderStyle and is applied in the constructor.
    /// </summary>
    private const BorderStyle DefaultBorderStyle = BorderStyle.None;

    private bool m_overwrite;
    /// <summary>
    /// True when Mask starts with '&gt;' or '&lt;'; routines then work on Mask without its first
    /// character.
    /// </summary>
    private bool m_casedMask;
    /// <summary>
    /// Set by OnKeyDown for keys it has processed, so OnKeyPress ignores their character; cleared
    /// in OnKeyUp.
    /// </summary>
    private bool m_handledOnKeyDown;
    /// <summary>
    /// Set for Ctrl+C with a mask, so OnKeyPress leaves the copy to the TextBox.
    /// </summary>
    private bool m_clipboardOperation;
    /// <summary>
    /// True when the selection was made leftwards, so that its start is the moving end.
    /// </summary>
    private bool m_reverseSelection;
    /// <summary>
    /// Set for Ctrl combinations in the unmasked modes, so their character is not typed.
    /// </summary>
    private bool m_control;
    /// <summary>
    /// Caret position saved at key-down and mouse-down; OnMouseUp compares it to detect leftward
    /// selections.
    /// </summary>
    private int m_previousCursorPos;
    private MaskedTextBoxCellEditor m_cellEditor;
    private string m_mask = string.Empty;
    private string m_rawText = string.Empty;
    private bool m_strictValidation = true;
    private bool m_selectOnFocus = true;
    /// <summary>
    /// The placeholder characters; IsCharValid defines what each one accepts.
    /// </summary>
    private char[] m_maskChars = new char[] { '#', '9', 'A', 'a', '@', '&' };
    /// <summary>
    /// When true, assigning Text parses it with ValidateText; code that writes already formatted
    /// text clears it briefly.
    /// </summary>
    private bool m_validateText = true;

    #endregion Private fields
  }
}

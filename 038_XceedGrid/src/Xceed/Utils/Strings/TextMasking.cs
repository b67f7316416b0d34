/*
 * Turns a mask string into three derived pieces: a parsed text mask, a bit per position marking
 * fixed literals, and the string of placeholder characters. It uses them to convert between raw
 * text (only the characters the user typed) and formatted text (raw characters placed into the
 * mask, with literals and prompt characters filling the other slots). It also validates text
 * against the mask and maps caret and selection positions between the two forms. Setting Mask or
 * MaxTextLength recomputes all derived state through CalculateMaskInfo. While the derived text
 * mask is null (no mask, or a mask that is empty after its case prefix), every method passes its
 * input through unchanged.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace Xceed.Utils.Strings
{
  /// <summary>
  /// Implements methods and properties to support text masking.
  /// </summary>
  internal class TextMasking
  {
    ///<summary>
    ///  Indicates the character casing applied to the text.
    ///</summary>
    public enum CaseBehaviorType
    {
      /// <summary>
      /// No character casing.
      /// </summary>
      None,
      /// <summary>
      /// Upper-case all characters.
      /// </summary>
      ToUpper,
      /// <summary>
      /// Lower-case all characters.
      /// </summary>
      ToLower
    }

    /// <summary>
    /// Result of ValidateText: the first failing check found while scanning left to right, or
    /// Valid; TextTooLong is only returned when length validation is requested.
    /// </summary>
    public enum ValidationStatus
    {
      Valid,
      TextTooLong,
      InvalidChar,
      InvalidLiteralChar
    }

    /// <summary>
    /// Characters treated as placeholders; any other mask character is a literal unless escaped.
    /// ValidateChar handles exactly these six, so a subclass that adds characters through MaskChars
    /// must also override ValidateChar or it will get an ArgumentException.
    /// </summary>
    internal static readonly char[] StaticMaskChars = new char[] { '#', '9', 'A', 'a', '@', '&' };
    
    // Implementation variables
    private string m_mask;
    /// <summary>
    /// Fills unfilled placeholders in Format, is removed again by Parse, and is accepted by
    /// ValidateChar for every mask character except '&amp;'.
    /// </summary>
    private char   m_promptChar;
    /// <summary>
    /// Derived from a leading '&lt;' (lower) or '&gt;' (upper) in the mask; it can only be changed
    /// by setting Mask.
    /// </summary>
    private CaseBehaviorType m_caseBehavior;
    /// <summary>
    /// One bit per text-mask position, true where that position holds a literal; its length always
    /// equals the text mask length.
    /// </summary>
    private BitArray m_literalPositions;
    /// <summary>
    /// The unescaped placeholder characters of the mask, in order; its length is the number of raw
    /// characters the mask can hold.
    /// </summary>
    private string m_rawTextMask;
    /// <summary>
    /// The mask with the case prefix and escape backslashes removed, truncated to m_maxTextLength
    /// characters.
    /// </summary>
    private string m_textMask;
    private int    m_maxTextLength;

    /// <summary>
    /// Both static helpers build a temporary instance whose PromptChar is never set, so it stays
    /// '\0'.
    /// </summary>
    public static ValidationStatus ValidateTextAgainstMask( 
      int maxLength, string mask, 
      string text, bool validateNoneLiteral, bool validateLength )
    {
      TextMasking textMask = new TextMasking( maxLength );
      textMask.Mask = mask;

      return textMask.ValidateText( text, validateNoneLiteral, validateLength );
    }

    /// <summary>
    /// Unlike ValidateTextAgainstMask, the raw text is first formatted into the mask and
    /// case-converted before it is checked.
    /// </summary>
    public static ValidationStatus ValidateRawTextAgainstMask( 
      int maxLength, string mask, 
      string rawText, bool validateNoneLiteral, bool validateLength )
    {
      TextMasking textMask = new TextMasking( maxLength );
      textMask.Mask = mask;

      return textMask.ValidateRawText( rawText, validateNoneLiteral, validateLength );
    }

    /// <summary>
    /// Creates a new instance of the TextMasking class.
    /// </summary>
    /// <param name="MaxTextLength">
    /// The upper length limit of text (not including the mask).
    /// </param>
    public TextMasking( int MaxTextLength )
    {
      // No mask info is computed here; until Mask is set, the text mask is null and every method
      // passes its input through.
      m_maxTextLength = MaxTextLength;
    }

    /// <summary>
    /// The BitArray reference is shared with the template. CalculateMaskInfo always allocates a new
    /// one, so recomputing either instance leaves the other unchanged.
    /// </summary>
    public TextMasking( TextMasking template )
    {
      m_caseBehavior = template.m_caseBehavior;
      m_literalPositions = template.m_literalPositions;
      m_mask = template.m_mask;
      m_promptChar = template.m_promptChar;
      m_rawTextMask = template.m_rawTextMask;
      m_textMask = template.m_textMask;
      m_maxTextLength = template.m_maxTextLength;
    }

    /// <summary>
    /// Gets or sets the mask, which specifies the formatting rules to
    /// use when formatting strings.
    /// </summary>
    public string Mask
    {
      get
      {
        return m_mask;
      }
      set
      {
        m_mask = value;
        // Recomputes case behavior, literal bits and both derived masks from the new value.
        CalculateMaskInfo();
      }
    }

    public char PromptChar
    {
      get
      {
        return m_promptChar;
      }
      set
      {
        // No recomputation is needed; the new prompt is used on the next Format, Parse or
        // ValidateChar call.
        m_promptChar = value;
      }
    }

    public CaseBehaviorType CaseBehavior
    {
      get
      {
        return m_caseBehavior;
      }
    }

    public string TextMask
    {
      get
      {
        return m_textMask;
      }
    }

    public string RawTextMask
    {
      get
      {
        return m_rawTextMask;
      }
    }

    public int MaxTextLength
    {
      get
      {
        return m_maxTextLength;
      }
      set
      {
        // Set the new length.
        m_maxTextLength = value;

        // Recalculate the mask to reflect the new length (may be shorter).
        CalculateMaskInfo();
      }
    }

    /// <summary>
    /// Compares position by position up to the shorter of text and mask. Missing trailing
    /// characters are not an error, and characters past the mask are only rejected through
    /// validateLength. Example with mask "(999)": "(12x" gives InvalidChar at index 3 when
    /// validateNoneLiteral is true, and Valid otherwise.
    /// </summary>
    public ValidationStatus ValidateText( string text, bool validateNoneLiteral, bool validateLength )
    {
      if( m_textMask == null )
        return ValidationStatus.Valid;

      int textIndex = 0;
      int maskLength = m_textMask.Length;
      int textLength = text.Length;

      if( validateLength && ( textLength > maskLength ) )
        return ValidationStatus.TextTooLong;

      while( ( textIndex < textLength ) && ( textIndex < maskLength ) )
      {
        // Literal positions are always checked, even when validateNoneLiteral is false.
        if( m_literalPositions[ textIndex ] )
        {
          if( text[ textIndex ] != m_textMask[ textIndex ] )
            return ValidationStatus.InvalidLiteralChar;
        }
        else if ( validateNoneLiteral)
        {
          if( !ValidateChar( m_textMask[ textIndex ], text[ textIndex ] ) )
            return ValidationStatus.InvalidChar;
        }

        ++textIndex;
      }

      return ValidationStatus.Valid;
    }

    /// <summary>
    /// A start past the end is clamped so the character is appended. The mask is not consulted;
    /// only case conversion applies.
    /// </summary>
    public string InsertCharInRawText( string rawText, int rawTextPositionStart, char charPressed )
    {
      int rawTextLength = rawText.Length;
      if( rawTextPositionStart > rawTextLength )
        rawTextPositionStart = rawTextLength;

      switch( m_caseBehavior )
      {
        case CaseBehaviorType.ToLower:
          return rawText.Insert( rawTextPositionStart, char.ToLower( charPressed ).ToString() );

        case CaseBehaviorType.ToUpper:
          return rawText.Insert( rawTextPositionStart, char.ToUpper( charPressed ).ToString() );

        default:
          return rawText.Insert( rawTextPositionStart, charPressed.ToString() );
      }
    }

    /// <summary>
    /// The raw start is the count of placeholder slots before the text start, and each position
    /// beyond the mask counts as one. Example, mask "(999)", start 3, length 3: the start becomes 2
    /// (slots 1 and 2); the selection counts slot 3, skips literal 4, and then adds 1 left over
    /// past the mask, giving length 2.
    /// </summary>
    public void ConvertTextPositionToRawTextPosition( int textPositionStart, int textSelectionLength,
      out int rawTextPositionStart, out int rawTextSelectionLength )
    {
      if( m_textMask == null )
      {
        rawTextPositionStart = textPositionStart;
        rawTextSelectionLength = textSelectionLength;

        return;
      }

      rawTextPositionStart = 0;
      int maskLength = m_textMask.Length;

      for( int i = 0; i < textPositionStart; ++i )
      {
        if( i < maskLength )
        {
          if( !m_literalPositions[ i ] )
            ++rawTextPositionStart;
        }
        else
          ++rawTextPositionStart;
      }

      rawTextSelectionLength = 0;
      for( int i = textPositionStart;
        ( i < maskLength )
        && ( textSelectionLength > 0 ); --textSelectionLength, ++i )
      {
        if( !m_literalPositions[ i ] )
          ++rawTextSelectionLength;
      }

      rawTextSelectionLength += textSelectionLength;
    }

    /// <summary>
    /// Walks text slots until one more placeholder than rawTextPositionStart has been passed, then
    /// steps back, so the start lands on the slot holding that raw character. Example, mask
    /// "(999)": raw 0 maps to text 1, skipping the leading literal, and raw 3 maps to text 5. The
    /// selection length counts literals as well as placeholders until the raw length is used up,
    /// then adds any remainder.
    /// </summary>
    public void ConvertRawTextPositionToTextPosition( int rawTextPositionStart, int rawTextSelectionLength,
      out int textPositionStart, out int textSelectionLength )
    {
      if( m_textMask == null )
      {
        textPositionStart = rawTextPositionStart;
        textSelectionLength = rawTextSelectionLength;

        return;
      }

      int maskLength = m_textMask.Length;
      int currentRawTextPos = 0;
      textPositionStart = 0;

      while( currentRawTextPos <= rawTextPositionStart )
      {
        if( textPositionStart < maskLength )
        {
          if( !m_literalPositions[ textPositionStart] )
            ++currentRawTextPos;
        }
        else
          ++currentRawTextPos;

        ++textPositionStart;
      }
      --textPositionStart;

      textSelectionLength = 0;
      for( int i = textPositionStart;
        ( i < maskLength ) && ( rawTextSelectionLength > 0 ); ++i )
      {
        if( !m_literalPositions[ i ] )
            --rawTextSelectionLength;

        ++textSelectionLength;
      }

      textSelectionLength += rawTextSelectionLength;
    }

    /// <summary>
    /// rawTextPosition and textPosition must describe the same spot;
    /// ConvertTextPositionToRawTextPosition gives such a pair.
    /// </summary>
    public string SmartRawTextInsert( string rawText, int rawTextPosition, int textPosition, string newText )
    {
      switch( m_caseBehavior )
      {
        case CaseBehaviorType.ToUpper:
          newText = newText.ToUpper();
          break;

        case CaseBehaviorType.ToLower:
          newText = newText.ToLower();
          break;
      }

      if( m_textMask == null )
        return rawText.Substring( 0, rawTextPosition ) + newText + rawText.Substring( rawTextPosition );

      int newTextPosition = 0;
      int newTextLength = newText.Length;
      int rawTextLength = rawText.Length;

      StringBuilder finalRawTextBuilder = new StringBuilder( rawTextLength + newTextLength );

      // Start with the old raw text.
      // (the calling code will insert this raw text in the edit box)
      finalRawTextBuilder.Append( rawText.Substring( 0, rawTextPosition ) );

      // A placeholder slot takes the next pasted character. A literal slot takes a pasted
      // character only if it equals the literal (case-insensitive); otherwise the same character
      // is tried at the next slot. Example, mask "(999)" at text 0: pasting "(12" and pasting "12"
      // both insert raw "12".
      int maskLength = m_textMask.Length;
      while( newTextPosition < newTextLength )
      {
        if( textPosition < maskLength )
        {
          if( !m_literalPositions[ textPosition ] )
          {
            finalRawTextBuilder.Append( newText[ newTextPosition ] );
            ++newTextPosition;
          }
          else
          {
            // Add a literal if the new text has the same literal character
            // in this position.
            if( Char.ToUpper( m_textMask[ textPosition ] ) == Char.ToUpper( newText[ newTextPosition ] ) )
              ++newTextPosition;
          }

          ++textPosition;
        }
        else
        {
          // The new text is longer than the mask, so we just append it here.
          finalRawTextBuilder.Append( newText[ newTextPosition ] );
          ++newTextPosition;
        }
      }

      // Existing raw text after the insertion point is kept, not overwritten, so the result can
      // grow beyond the mask; Format then appends the overflow after the mask.
      if( rawTextPosition < rawTextLength )
        finalRawTextBuilder.Append(rawText.Substring(rawTextPosition));

      return finalRawTextBuilder.ToString();
    }

    /// <summary>
    /// Returns -1 when no placeholder follows within the mask; with no mask it simply returns the
    /// next index without a bound.
    /// </summary>
    public int GetNextTextNonLiteralPosition( int currentTextPosition )
    {
      if( m_textMask == null )
        return currentTextPosition + 1;

      int maskLength = m_textMask.Length;
      for( int i = currentTextPosition + 1; i < maskLength; ++i )
      {
        if( !m_literalPositions[ i ] )
          return i;
      }

      return -1;
    }

    /// <summary>
    /// Returns -1 when no placeholder precedes the given position; with no mask it returns the
    /// previous index, which can be -1 or lower.
    /// </summary>
    public int GetPreviousTextNonLiteralPosition( int currentTextPosition )
    {
      if( m_textMask == null )
        return currentTextPosition - 1;

      int maskLength = m_textMask.Length;
      for( int i = currentTextPosition - 1; i >= 0; --i )
      {
        if( !m_literalPositions[ i ] )
          return i;
      }

      return -1;
    }

    public ValidationStatus ValidateRawText( string rawText, bool validateNoneLiteral, bool validateLength )
    {
      string text = this.Format( rawText );

      return ValidateText( text, validateNoneLiteral, validateLength );
    }

    /// <summary>
    /// Reverses Format: within the mask span, literals and prompt characters are dropped, and
    /// everything beyond the mask is kept verbatim. Example, mask "(999)" with prompt '_': "(12_)"
    /// becomes "12". A typed character equal to the prompt is dropped too.
    /// </summary>
    public string Parse( string text )
    {
      if( m_textMask == null )
        return text;

      int textLength = text.Length;
      int maskLength = m_textMask.Length;
      StringBuilder builder = new StringBuilder( textLength );

      for( int i = 0; i < textLength; ++i )
      {
        if( i < maskLength )
        {
          if( !m_literalPositions[ i ] && ( text[ i ] != m_promptChar ) )
            builder.Append( text[ i ] );
        }
        else
        {
          builder.Append( text.Substring( i ) );
          return builder.ToString();
        }
      }
      
      return builder.ToString();
    }

    /// <summary>
    /// Output is at least as long as the mask. Example, mask "(999)" with prompt '_': "12" gives
    /// "(12_)", and "12345" gives "(123)45" because the surplus is appended after the mask.
    /// </summary>
    public string Format( string rawText )
    {
      switch( m_caseBehavior )
      {
        case CaseBehaviorType.ToUpper:
          rawText = rawText.ToUpper();
          break;

        case CaseBehaviorType.ToLower:
          rawText = rawText.ToLower();
          break;
      }

      if( m_textMask == null )
        return rawText;

      int maskLength = m_textMask.Length;
      StringBuilder builder = new StringBuilder( maskLength );

      int textPos = 0;
      int rawPos = 0;
      int rawLength = rawText.Length;

      while( textPos < maskLength )
      {
        if( m_literalPositions[ textPos ] )
          builder.Append( m_textMask[ textPos ] );
        else
        {
          if( rawPos < rawLength )
          {
            builder.Append( rawText[ rawPos ] );
            ++rawPos;
          }
          else
            builder.Append( m_promptChar );
        }
        ++textPos;
      }

      if( rawPos < rawLength )
        builder.Append( rawText.Substring( rawPos ) );

      return builder.ToString();
    }

    /// <summary>
    /// '#' allows digits, whitespace or the prompt; '9' allows digits or the prompt; 'A' allows
    /// letters or digits or the prompt; 'a' also allows whitespace; '@' allows letters or the
    /// prompt. '&amp;' ignores the prompt and accepts only ' ' to '~' or code points 0x80 to 0xFF.
    /// </summary>
    public virtual bool ValidateChar( char maskChar, char inputChar )
    {
      switch( maskChar )
      {
        case '#':
          if( Char.IsDigit( inputChar ) || Char.IsWhiteSpace( inputChar ) || IsPromptChar( inputChar ) )
            return true;
          break;

        case '9':
          if( Char.IsDigit( inputChar ) || IsPromptChar( inputChar ) )
            return true;
          break;

        case 'A':
          if( Char.IsLetterOrDigit( inputChar ) || IsPromptChar( inputChar ) )
            return true;
          break;

        case 'a':
          if( Char.IsLetterOrDigit( inputChar ) || Char.IsWhiteSpace( inputChar ) || IsPromptChar( inputChar ) )
            return true;
          break;

        case '@':
          if( Char.IsLetter( inputChar ) || IsPromptChar( inputChar ) )
            return true;
          break;

        case '&':
          // According to MSDN:
          // Allow any printable character (from ' ' to '~') as well
          // as any chars from the ANSI character range (0x80-0xFF).
          if( ( inputChar >= ' ' && inputChar <= '~' ) ||
            ( inputChar >= 0x80 && inputChar <= 0xFF ) )
          {
            return true;
          }
          break;

        default:
          throw new ArgumentException( maskChar.ToString() + " is not a handled mask character.", "maskChar" );
      }

      return false;
    }

    /// <summary>
    /// CalculateMaskInfo reads this set, so an override changes which mask characters are
    /// placeholders.
    /// </summary>
    protected virtual char[] MaskChars
    {
      get
      {
        return TextMasking.StaticMaskChars;
      }
    }

    /// <summary>
    /// Example: "&gt;(AA-99)" yields upper-case behavior, text mask "(AA-99)", literals at
    /// positions 0, 3 and 6, and raw mask "AA99". A backslash makes the next character a literal,
    /// so "\99" gives text mask "99" with only position 0 literal.
    /// </summary>
    private void CalculateMaskInfo()
    {
      string mask = m_mask;

      // Get the case behavior.
      if( mask == null )
      {
        mask = String.Empty;
        m_caseBehavior = CaseBehaviorType.None;
      }
      else
      {
        // Because of the trim, leading or trailing spaces can never be literals, and the case
        // prefix is only recognized after trimming.
        mask = mask.Trim();

        if( mask.Length > 0 )
        {
          switch( mask[ 0 ] )
          {
            case '<':
              m_caseBehavior = CaseBehaviorType.ToLower;
              mask = mask.Substring( 1 );
              break;

            case '>':
              m_caseBehavior = CaseBehaviorType.ToUpper;
              mask = mask.Substring( 1 );
              break;

            default:
              m_caseBehavior = CaseBehaviorType.None;
              break;
          }
        }
        else
          m_caseBehavior = CaseBehaviorType.None;
      }

      // A mask that is empty after trimming and prefix removal, such as ">" alone, turns masking
      // off entirely.
      if( mask.Length == 0 )
      {
        m_literalPositions = null;
        m_textMask = null;
        m_rawTextMask = null;

        return;
      }

      bool useLiteral = false;
      StringBuilder parsedMask = new StringBuilder( 32 );
      StringBuilder rawTextMask = new StringBuilder( 32 );
      // mask.Length is an upper bound, since escapes are dropped and truncation only shortens the
      // parsed mask.
      BitArray literalPositions = new BitArray( mask.Length );

      char[] maskChars = this.MaskChars;

      // Stops once m_maxTextLength characters are parsed. With a limit of zero or less the text
      // mask becomes an empty string rather than null, so any non-empty text fails length
      // validation.
      for( int i = 0; ( i < mask.Length ) && ( parsedMask.Length < m_maxTextLength ); ++i )
      {
        char c = mask[ i ];

        // A trailing backslash with nothing after it is consumed and adds nothing.
        if( ( c == '\\' ) && !useLiteral )
        {
          useLiteral = true;
          continue;
        }

        if( useLiteral || Array.IndexOf<char>( maskChars, c ) == -1 )
        {
          useLiteral = false;
          // Indexed by parsedMask.Length rather than i, because skipped backslashes shift parsed
          // positions left of mask positions.
          literalPositions[ parsedMask.Length ] = true;
        }
        else
          rawTextMask.Append( c );

        parsedMask.Append( c );
      }

      // Copy over the bits on the array to the right size.
      // We use the BitArray in order to minimize memory usage,
      // however, bit arrays have a fixed size, and if
      // we allocated it larger than the actual string, we would
      // waste space with this object (as well as slow the operations
      // that use it).
      int actualMaskLength = parsedMask.Length;
      m_literalPositions = new BitArray( actualMaskLength );
      for( int i = 0; i < actualMaskLength; ++i )
        m_literalPositions[ i ] = literalPositions[ i ];

      m_textMask = parsedMask.ToString();
      m_rawTextMask = rawTextMask.ToString();
    }

    private bool IsPromptChar( char inputChar )
    {
      return inputChar == m_promptChar;
    }
  }
}

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Xceed.Utils;

namespace Xceed.Grid.Editors {
	[DefaultProperty( "Value" )]
	[DefaultEvent( "ValueChanged" )]
	[ToolboxItem( false )]
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class GridNumericTextBox : TextBox, ICellEditor
		,ICellEditorPositioning
	{
		private const BorderStyle DefaultBorderStyle = BorderStyle.None;

		public GridNumericTextBox()
		{
			this.BorderStyle = GridNumericTextBox.DefaultBorderStyle;
			this.AutoSize = false;
			this.WordWrap = true;
			this.ScrollBars = ScrollBars.None;

			this.AcceptsReturn = false;
			this.AcceptsTab = false;

			m_cellEditor = new NumericTextBoxCellEditor( this );

			// Initialize MaxLength to maximum value, since we are handling
			// the length of the text deep down in the OnKeyDown, OnKeyPress
			// and EndEdit methods.
			base.MaxLength = Int32.MaxValue;
		}

		#region Decimals Property

		[DefaultValue( -1 ), Category( "Appearance" ), RefreshProperties( RefreshProperties.Repaint ), Description( "The maximum number of digits which can be entered after the decimal point." )]
		public int Decimals
		{
			get
			{
				return m_decimals;
			}

			set
			{
				if( value < -1 )
					throw new System.ArgumentOutOfRangeException( "Decimals", value,
						"Decimals must be greater than or equal to -1." );

				if( m_decimals == value )
					return;

				m_decimals = value;

				// Decimals and Length keep Decimals <= Length whenever both are >= 0. Raising
				// Decimals above Length raises Length. The two setters call each other, but each
				// returns early on an equal value, so the recursion stops.
				if( value > this.Length
					&& this.Length >= 0 )
				{
					this.Length = value;
				}

				this.OnDecimalsChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the Decimals property is changed." )]
		public event System.EventHandler DecimalsChanged;

		protected virtual void OnDecimalsChanged( System.EventArgs e )
		{
			if( this.DecimalsChanged != null )
				this.DecimalsChanged( this, e );
		}

		#endregion Decimals Property

		#region Length Property

		[DefaultValue( -1 ), Category( "Appearance" ), RefreshProperties( RefreshProperties.Repaint ), Description( "The maximum number of digits that can be entered." )]
		public int Length
		{
			get
			{
				return m_length;
			}

			set
			{
				if( value < -1 )
					throw new System.ArgumentOutOfRangeException( "Length", value,
						"Length must be greater than or equal to -1." );

				if( m_length == value )
					return;

				m_length = value;

				// Lowering Length below Decimals lowers Decimals. Example: with Decimals 3,
				// setting Length to 2 makes Decimals 2 and leaves no integral digits.
				if( value >= 0 && value < this.Decimals
					&& this.Decimals >= 0 )
				{
					this.Decimals = value;
				}

				this.OnLengthChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the Length property is changed." )]
		public event System.EventHandler LengthChanged;

		protected virtual void OnLengthChanged( System.EventArgs e )
		{
			if( this.LengthChanged != null )
				this.LengthChanged( this, e );
		}

		#endregion Length Property

		#region MaxLength Property

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override int MaxLength
		{
			get
			{
				return base.MaxLength;
			}

			set
			{
				// The character count is controlled by Length and Decimals, which are validated in
				// OnValidating. base.MaxLength is fixed at Int32.MaxValue in the constructor.
				throw new NotSupportedException( "The MaxLength property cannot be set for the NumericTextBox control" );
			}
		}

		#endregion MaxLength Property

		#region SelectOnFocus Property

		[DefaultValue( true ), Category( "Behavior" ), Description( "Indicates if the entire content of the GridNumericTextBox should be selected when it gets focus." )]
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

				m_selectOnFocus = value;

				this.OnSelectOnFocusChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the SelectOnFocus property is changed." )]
		public event System.EventHandler SelectOnFocusChanged;

		protected virtual void OnSelectOnFocusChanged( System.EventArgs e )
		{
			if( this.SelectOnFocusChanged != null )
				this.SelectOnFocusChanged( this, e );
		}

		#endregion SelectOnFocus Property

		#region AllowedSigns Property

		[Category( "Behavior" ), Description( "Indicates if the numeric value entered in the editor can be negative, positive or either." ), DefaultValue( Signs.Both )]
		public Signs AllowedSigns
		{
			get
			{
				return m_sign;
			}
			set
			{
				if( m_sign == value )
					return;

				m_sign = value;

				this.OnAllowedSignsChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the AllowedSigns property is changed." )]
		public event System.EventHandler AllowedSignsChanged;

		protected virtual void OnAllowedSignsChanged( System.EventArgs e )
		{
			if( this.AllowedSignsChanged != null )
				this.AllowedSignsChanged( this, e );
		}

		#endregion AllowedSigns Property

		#region FormatSpecifier Property

		[DefaultValue( "" ), Category( "Appearance" ), Description( "The format that will be used to display the editor's content." )]
		[TypeConverter( "Xceed.Grid.Design.FormatSpecifierConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Localizable( true )]
		public string FormatSpecifier
		{
			get
			{
				return m_formatSpecifier;
			}

			set
			{
				if( value == null )
					throw new System.ArgumentNullException( "FormatSpecifier" );

				if( value == m_formatSpecifier )
					return;

				m_formatSpecifier = value;

				// While focused the user is editing raw text, so the display format is reapplied
				// only when not focused.
				if( !this.Focused )
					this.Text = this.FormatDisplayedText();

				this.OnFormatSpecifierChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the FormatSpecifier property is changed." )]
		public event System.EventHandler FormatSpecifierChanged;

		protected virtual void OnFormatSpecifierChanged( System.EventArgs e )
		{
			if( this.FormatSpecifierChanged != null )
				this.FormatSpecifierChanged( this, e );
		}

		#endregion FormatSpecifier Property

		#region FormatProvider Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[DefaultValue( null )]
		public System.IFormatProvider FormatProvider
		{
			get
			{
				return m_formatProvider;
			}

			set
			{
				if( value == m_formatProvider )
					return;

				m_formatProvider = value;

				if( !this.Focused )
					this.Text = this.FormatDisplayedText();

				this.OnFormatProviderChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the FormatProvider property is changed." )]
		public event System.EventHandler FormatProviderChanged;

		protected virtual void OnFormatProviderChanged( System.EventArgs e )
		{
			if( this.FormatProviderChanged != null )
				this.FormatProviderChanged( this, e );
		}

		#endregion FormatProvider Property

		#region Value Property

		[DefaultValue( 0 ), Category( "Appearance" ), Description( "The numeric value of the editor without seperators or other formatting characters." )]
		public object Value
		{
			get
			{
				return m_value;
			}

			set
			{
				// A value will always be available for all cells,
				//  even if the Cell property is null.
				if( value == null )
					throw new System.ArgumentNullException( "Value" );

				if( !this.IsNumericType(value.GetType()) )
					throw new System.ArgumentOutOfRangeException( "Value", value,
						"Value must be a numeric value type." );

				// The comparison is by reference on boxed values, so assigning an equal number in
				// a new box still raises ValueChanged.
				if( m_value == value )
					return;

				m_value = value;

				// While focused, the box shows the unformatted number. While unfocused, the
				// formatted text is applied by OnLostFocus and the format setters.
				if( this.Focused )
					this.SetTextToUnformatedVersion();

				this.OnValueChanged( System.EventArgs.Empty );
			}
		}

		[Category( "Property Changed" )]
		[Description( "Raised when the value of the Value property is changed." )]
		public event System.EventHandler ValueChanged;

		protected virtual void OnValueChanged( System.EventArgs e )
		{
			if( this.ValueChanged != null )
				this.ValueChanged( this, e );
		}

		#endregion Value Property

		#region Text Property

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override string Text
		{
			get
			{
				return base.Text;
			}

			set
			{
				base.Text = value;
			}
		}

		#endregion Text Property

		#region BorderStyle Property

		[DefaultValue( BorderStyle.None )]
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

		#endregion BorderStyle Property

		/// <summary>
		/// This is the maximum number of digits before the separator, or -1 for no limit. Example:
		/// with Length 6 and Decimals 2 it is 4, and with Decimals -1 it is all of Length.
		/// </summary>
		private int IntegralPartLength
		{
			get
			{
				if( this.Length < 0 )
					return -1;

				if( this.Decimals < 0 )
					return this.Length;

				return ( this.Length - this.Decimals );
			}
		}

		private string NegativeSign
		{
			get
			{
				return NumberFormatInfo.GetInstance(this.FormatProvider).NegativeSign;
			}
		}

		/// <summary>
		/// Currency and percent formats may use a separator different from NumberDecimalSeparator.
		/// Only "c"/"C"/"p"/"P" alone or followed by an integer 0–99 select it. Any other specifier
		/// starting with those letters falls back to the number separator.
		/// </summary>
		private string DecimalSeparator
		{
			get
			{
				// Check if FormatSpecifier is c(urrency) or p(ercent)
				if( this.FormatSpecifier.StartsWith( "c" ) ||
					 this.FormatSpecifier.StartsWith( "C" ) ||
					 this.FormatSpecifier.StartsWith( "p" ) ||
					 this.FormatSpecifier.StartsWith( "P" ) )
				{
					string formatDecimals = this.FormatSpecifier.Substring( 1 );

					if( formatDecimals != string.Empty )
					{
						try
						{
							// This will verify that we have an integer between 0 and 99.
							int decimals = System.Int32.Parse( formatDecimals, System.Globalization.CultureInfo.InvariantCulture );

							if( decimals >= 0 && decimals <= 99 )
							{
								if( this.FormatSpecifier.StartsWith( "c" ) ||
									 this.FormatSpecifier.StartsWith( "C" ) )
								{
									return NumberFormatInfo.GetInstance( this.FormatProvider ).CurrencyDecimalSeparator;
								}
								else
								{
									return NumberFormatInfo.GetInstance( this.FormatProvider ).PercentDecimalSeparator;
								}
							}
						}
						catch
						{
							// String was not a valid integer.
							// We can safely do nothing as this
							// is not the format we're looking for anyway.
						}
					}
					else
					{
						// FormatProvider is NumberFormatInfo with default FormatSpecifier
						if( this.FormatSpecifier.StartsWith( "c" ) ||
							 this.FormatSpecifier.StartsWith( "C" ) )
						{
							return NumberFormatInfo.GetInstance( this.FormatProvider ).CurrencyDecimalSeparator;
						}
						else
						{
							return NumberFormatInfo.GetInstance( this.FormatProvider ).PercentDecimalSeparator;
						}
					}
				}

				return NumberFormatInfo.GetInstance( this.FormatProvider ).NumberDecimalSeparator;
			}
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );

			this.SetTextToUnformatedVersion();

			if( m_selectOnFocus )
				this.SelectAll();
			else
				this.SelectionLength = 0;

			m_rawText = null;
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			// Backspace needs to be tracked
			// so that OnKeyUp can consider a situation where
			// we just removed a separator. Then it can update
			// members accordingly.
			if( e.KeyCode == Keys.Back && ( !e.Control ) )
			{
				m_backSpacePressed = true;
			}

			// Keep track of substract so we know if it is a numeric
			//  substract used for a negative number specification
			if( e.KeyCode == Keys.Subtract )
			{
				m_substractPressed = true;
			}

			if( e.KeyCode == Keys.Decimal )
			{
				m_decimalPressed = true;
			}

			// Check for clipboard operation
			if( ( e.Control )
				 && ( !e.Shift )
				 && ( !e.Alt ) )
			{
				// Control: Ctrl + C / Ctrl + Ins = Copy
				// Control: Ctrl + X = Cut
				// Control: Ctrl + V = Paste
				// Control: Ctrl + Del
				if( e.KeyCode == Keys.C
					 || e.KeyCode == Keys.Insert
					 || e.KeyCode == Keys.X
					 || e.KeyCode == Keys.V
					 || e.KeyCode == Keys.Delete )
				{
					m_clipboardOperation = true;
				}
			}
			else if( ( e.Shift )
						&& ( !e.Control )
						&& ( !e.Alt ) )
			{
				// Shift: Shift + Del = Cut
				// Shift: Shift + Ins = Paste
				if( ( e.KeyCode == Keys.Delete )
					 || ( e.KeyCode == Keys.Insert ) )
				{
					m_clipboardOperation = true;
				}
			}

			base.OnKeyDown( e );
		}

		/// <summary>
		/// Only digits, the culture's decimal separator and negative sign, plus keys flagged in
		/// OnKeyDown, pass the filter. Any other character is left handled and is dropped. Length
		/// limits are not enforced here and are checked only in OnValidating.
		/// </summary>
		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			// Currently entered information can not determine
			//  if char sequences are valid or not.
			// We need to make sure the last thing
			// entered did not make it invalid
			// as opposed to what was already entered.
			e.Handled = true;

			string decimalSeparator = this.DecimalSeparator;
			string negativeSign     = this.NegativeSign;

			// Allow digits, and separator by default
			if( ( Char.IsDigit( e.KeyChar ) )
				 || ( ( e.KeyChar.ToString() == decimalSeparator ) )
				 || ( ( e.KeyChar.ToString() == negativeSign ) )
				 || m_backSpacePressed
				 || m_substractPressed
				 || m_decimalPressed
				 || m_clipboardOperation )
			{
				e.Handled = false;
			}
			else
			{
				base.OnKeyPress( e );
				return;
			}

			// Handle numeric minus sign toggling for negative flag
			if( ( ( e.KeyChar.ToString() == negativeSign )
					 || m_substractPressed ) )
			{
				int selectionStart = this.SelectionStart;

				// Since toggling always forces the end of the string local validation,
				// don't use local validation at all: mark input as pre-validated
				e.Handled = true;

				// Check for cases where we're trying to remove the negative sign
				if( m_isNegative )
				{
					this.Text = this.Text.Remove( 0, negativeSign.Length );
					// The caret is moved by the sign's length so it stays on the same digit.
					// Example: with "-12" and the caret at 2, after removal the text is "12" and
					// the caret is at 1.
					this.SelectionStart = selectionStart > negativeSign.Length ? selectionStart - negativeSign.Length : 0;
				}
				else  // Check for cases where we're trying to add the negative sign
				{
					this.Text = this.Text.Insert( 0, negativeSign );
					this.SelectionStart = selectionStart + negativeSign.Length; // (selectionStart = 0)
				}

				// Toggle negative flag
				m_isNegative = !m_isNegative;
			}
			else
			{
				// If typed something while the last part in the selection is the negative sign,
				// move selectionstart to 1 so the negative sign is preserved to prevent
				// sign propagation
				if( this.SelectionStart < negativeSign.Length && this.SelectionLength == 0
					 && m_isNegative )
				{
					this.SelectionStart = negativeSign.Length;
				}

				// Handle cases where we have a period
				if( e.KeyChar.ToString() == decimalSeparator
					 || m_decimalPressed )
				{
					// Check if the decimal separator already exists
					if( m_hasDecimalSeparator )
					{
						// Only allow the character if the existing separator is part of the selection
						e.Handled = ( this.Text.IndexOf( decimalSeparator, this.SelectionStart,
							this.SelectionLength ) == -1 ) ? true : false;

						// The numeric keypad Decimal key may produce a character other than the
						// culture separator, so the selection is replaced with the separator in
						// code instead of letting the raw character through.
						if( m_decimalPressed == true && e.Handled == false )
						{
							int selectionStart = this.SelectionStart;

							// Since substitution always forces the end of the string local validation,
							// don't use local validation at all: mark input as pre-validated
							e.Handled = true;

							this.Text = this.Text.Remove( selectionStart, this.SelectionLength );
							this.Text = this.Text.Insert( selectionStart, decimalSeparator );
							this.SelectionStart = selectionStart + decimalSeparator.Length;
						}
					}
					else
					{
						// Should only be able to enter a single decimal separator
						m_hasDecimalSeparator = true;

						if( m_decimalPressed == true )
						{
							int selectionStart = this.SelectionStart;

							// Since substitution always forces the end of the string validation,
							// don't use local validation at all: mark input as pre-validated
							e.Handled = true;

							this.Text = this.Text.Remove( selectionStart, this.SelectionLength );
							this.Text = this.Text.Insert( selectionStart, decimalSeparator );
							this.SelectionStart = selectionStart + decimalSeparator.Length;
						}
					}
				}
			}

			base.OnKeyPress( e );
		}

		/// <summary>
		/// Flags are rebuilt from Text after every key, because paste, cut, backspace or selection
		/// replacement can remove the sign or separator without passing through OnKeyPress.
		/// </summary>
		protected override void OnKeyUp( KeyEventArgs e )
		{
			// Keep track of wether we are entering a floating point number or not
			if( this.Text.IndexOf( this.DecimalSeparator ) == -1 )
			{
				m_hasDecimalSeparator = false;
			}

			// Keep track of wether the value is negative or not
			if( !this.Text.StartsWith( this.NegativeSign ) )
			{
				m_isNegative = false;
			}

			// Clear backspace flag
			m_backSpacePressed = false;
			m_substractPressed = false;
			m_decimalPressed = false;
			m_clipboardOperation = false;

			base.OnKeyUp( e );
		}

		// Override the on leave event to convert back the text in the field to an actual number
		protected override void OnLostFocus(EventArgs e)
		{
			// The raw text must be captured before Text is replaced with the formatted string
			// below; OnValidating reads it.
			m_rawText = this.Text;

			base.OnLostFocus( e );

			this.ResolveValue();

			// Set it back to the formatted version
			this.Text = this.FormatDisplayedText();
		}

		/// <summary>
		/// Empty-looking text, such as "", "-", "." or "-.", resolves to 0 (long). Text with a
		/// separator resolves to double, and everything else to long, so Value's type may change
		/// across an edit.
		/// </summary>
		private object ParseNumericText( string text )
		{
			if( this.IsEmpty( text ) )
				return (long) 0;

			// If text contains the separator, it is a floating point number
			if( text.IndexOf( this.DecimalSeparator ) != -1 )
			{
				if( this.FormatSpecifier.StartsWith( "c" ) ||
					 this.FormatSpecifier.StartsWith( "C" ) )
				{
					return double.Parse( text, NumberStyles.Currency,
						NumberFormatInfo.GetInstance( this.FormatProvider ) );
				}

				return double.Parse( text, NumberStyles.Float,
					NumberFormatInfo.GetInstance( this.FormatProvider ) );
			}

			// Text can be converted to a long (combine Integer and byte).
			return long.Parse( text, NumberStyles.Any,
				NumberFormatInfo.GetInstance( this.FormatProvider ) );
		}

		/// <summary>
		/// If the parse fails, Value keeps its previous value. The sign flag is cleared only for
		/// non-negative double or long values, and other numeric types leave it unchanged.
		/// </summary>
		private void ResolveValue()
		{
			try
			{
				this.Value = this.ParseNumericText( this.Text );
			}
			catch
			{
				// The text in the control
				// is not a valid number.
				// So we leave it as is.
			}

			if( this.Value is Double )
			{
				if( ( Double )this.Value >= 0 )
				{
					m_isNegative = false;
				}
			}
			else if( this.Value is Int64 )
			{
				if( ( Int64 )this.Value >= 0 )
				{
					m_isNegative = false;
				}
			}
		}

		[Category( "Focus" )]
		[Description( "Raised when the text entered into the editor fails the validation process." )]
		public event System.EventHandler ValidationError;

		protected virtual void OnValidationError( System.EventArgs e )
		{
			if( this.ValidationError != null )
				this.ValidationError( this, e );
		}

		protected override void OnValidating( System.ComponentModel.CancelEventArgs e )
		{
			base.OnValidating( e );

			if( e.Cancel )
				return;

			// m_rawText holds the text captured in OnLostFocus, before it was replaced by the
			// formatted display, so limits are checked against what the user typed and not against
			// "1,234.00". It is cleared again in OnGotFocus.
			string tempText = ( m_rawText != null ) ? m_rawText : this.Text;
			// Leading zeros do not count toward Length, so "007" has an integral length of 1.
			// Trailing zeros are trimmed only when a separator exists, so "1.500" counts as 1
			// integral and 1 decimal digit, while "100" still counts 3.
			tempText = tempText.TrimStart( new char[] { '0' } );

			int integralPartLength = 0;
			int decimalPartLength = 0;
			int indexOfDecimalSeparator = tempText.IndexOf( this.DecimalSeparator );

			if( indexOfDecimalSeparator >= 0 )
			{
				tempText = tempText.TrimEnd( new char[] { '0' } );
			}

			string integralPart = ( indexOfDecimalSeparator == -1 ) ?
				tempText : tempText.Substring(0,indexOfDecimalSeparator);

			// Validate the integral part for a maximum number of digit.
			if( integralPart.StartsWith( this.NegativeSign ) )
			{
				// Remove the minus sign for the count of characters.
				integralPart = integralPart.Remove( 0, this.NegativeSign.Length );
			}

			integralPartLength = integralPart.Length;

			if( indexOfDecimalSeparator >= 0 )
			{
				string decimalPart = ( indexOfDecimalSeparator + this.DecimalSeparator.Length < tempText.Length ) ?
					tempText.Substring( indexOfDecimalSeparator + this.DecimalSeparator.Length,
					tempText.Length - ( indexOfDecimalSeparator + this.DecimalSeparator.Length ) )
					: string.Empty;

				decimalPartLength = decimalPart.Length;
			}

			// An integral part of zero length, as in ".5" or "-.5", is never rejected. With Length
			// 5 and Decimals 2 the integral limit is 3, so "1234.5" fails here.
			if( ( this.IntegralPartLength >= 0 )
				 && ( integralPartLength > 0 )
				 && ( integralPartLength > this.IntegralPartLength ) )
			{
				// We should not accept the value if we have a Length set, don't have a
				// Decimal set or if the length is less than the decimal length,
				// and finally the computed Decimal length is greater than our Decimal
				// length

				e.Cancel = true;

				if( this.SelectOnFocus )
					this.SelectAll();

				this.OnValidationError( System.EventArgs.Empty );
			}

			// Validate the decimal part for maximum number of digit
			if( ( !e.Cancel )
				 && ( this.Decimals >= 0 )
				 && ( decimalPartLength > 0 )
				 && ( decimalPartLength > this.Decimals ) )
			{
				// We should not accept the value if we have a Decimals set
				// and the computed Decimals exceed our Length property entered  value.
				e.Cancel = true;

				if( this.SelectOnFocus )
					this.SelectAll();

				this.OnValidationError( System.EventArgs.Empty );
			}

			// This combined check applies only when Decimals is -1, because otherwise the two
			// checks above already split Length into integral and decimal limits. With Length 4,
			// "12.345" has 2 + 3 = 5 digits and fails.
			if( (!e.Cancel) && (this.Length >= 0) && (Decimals < 0)
				&& ((integralPartLength + decimalPartLength) > this.Length) )
			{
				e.Cancel = true;

				if( this.SelectOnFocus )
					this.SelectAll();

				this.OnValidationError( System.EventArgs.Empty );
			}

			// Validate allowed signs
			if(  ! e.Cancel && AllowedSigns != Signs.Both )
			{
				// Don't allow negative numbers
				if( this.AllowedSigns == Signs.Negative && !tempText.StartsWith( this.NegativeSign ) )
				{
					e.Cancel = true;

					if( this.SelectOnFocus )
						this.SelectAll();

					OnValidationError( System.EventArgs.Empty );
				}
					// Don't allow positive numbers
				else if( AllowedSigns == Signs.Positive && tempText.StartsWith( this.NegativeSign ) )
				{					
					e.Cancel = true;

					if( this.SelectOnFocus )
						this.SelectAll();

					OnValidationError( System.EventArgs.Empty );
				}
			}

			// So by now, we have verified that we fit the lenght/decimal values and sign constraints but
			// lets try to parse the value to make sure it IS a value and we didn't forget something..
			if( !e.Cancel )
			{
				try
				{
					this.ParseNumericText( tempText );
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

		#region Private methods

		private void SetTextToUnformatedVersion()
		{
			// If the value is zero, don't show it.
			// This will make selection easy if you start typing.
			if( this.Value.ToString() == "0" )
			{
				this.Text = string.Empty;
			}
			else
			{
				// Set the text to the raw format, using the decimal separator
				// matching the format specifier
				string text = string.Format( NumberFormatInfo.GetInstance( this.FormatProvider ), "{0}", this.Value );

				// The value is printed with the number separator, then changed to the separator
				// that matches the format specifier, so "1.5" becomes "1,5" under a currency
				// format whose separator is a comma.
				text = text.Replace(
					NumberFormatInfo.GetInstance( this.FormatProvider ).NumberDecimalSeparator,
					this.DecimalSeparator );

				this.Text = text;
			}

			// Keep track of wether we are entering a floating point number or not
			m_hasDecimalSeparator = ( this.Text.IndexOf( this.DecimalSeparator ) != -1 );

			// Keep track of wether the value is negative or not
			m_isNegative = this.Text.StartsWith( this.NegativeSign );
		}

		private string FormatDisplayedText()
		{
			string result = string.Empty;

			if( this.FormatProvider != null )
			{
				if( this.FormatSpecifier.Length > 0 )
				{
					result = string.Format(
						this.FormatProvider, "{0:" + this.FormatSpecifier + "}", this.Value );
				}
				else
				{
					result = string.Format( this.FormatProvider, "{0}", this.Value );
				}
			}
			else
			{
				if( this.FormatSpecifier.Length > 0 )
				{
					result = string.Format( System.Globalization.CultureInfo.CurrentCulture,
						"{0:" + this.FormatSpecifier + "}", this.Value );
				}
				else
				{
					result = this.Value.ToString();
				}
			}

			return result;
		}

		private bool IsNumericType( Type dataType )
		{
			if( dataType == SystemTypes.Int32Type
				|| dataType == SystemTypes.CharType
				|| dataType == SystemTypes.ByteType
				|| dataType == SystemTypes.Int64Type
				|| dataType == SystemTypes.Int16Type
				|| dataType == SystemTypes.DoubleType
				|| dataType == SystemTypes.DecimalType
				|| dataType == SystemTypes.SingleType )
			{
				return true;
			}

			return false;
		}

		private bool IsEmpty( string text )
		{
			string trimmedValue = text.Trim();

			if( ( text == this.NegativeSign )
				 || ( text == this.DecimalSeparator )
				 || ( text == ( this.NegativeSign + this.DecimalSeparator ) )
				 || trimmedValue == string.Empty
				 || trimmedValue == this.NegativeSign
				 || trimmedValue == this.DecimalSeparator
				 || trimmedValue == ( this.NegativeSign + this.DecimalSeparator ) )
			{
				return true;
			}

			return false;
		}

		internal bool InternalIsInputKey( Keys keyData )
		{
			return this.IsInputKey( keyData );
		}

		internal bool InternalIsInputChar( Char charCode )
		{
			return this.IsInputChar( charCode );
		}

		#endregion Private methods

		#region Native ICellEditor Implementation

		private NumericTextBoxCellEditor m_cellEditor;

		#region NumericTextBoxCellEditor class

		private class NumericTextBoxCellEditor : ICellEditor
		{
			bool m_ambientnessChecked;

			GridNumericTextBox m_gridNumericTextBox;
			bool m_valueWasNull;
			bool m_valueWasDBNull;

			// Volotile options
			bool m_useCellBackColor = true;
			bool m_useCellForeColor = true;
			bool m_useCellFont = true;
			bool m_useCellFormatProvider = true;
			bool m_useCellFormatSpecifier = true;

			public NumericTextBoxCellEditor( GridNumericTextBox gridNumericTextBox )
			{
				m_gridNumericTextBox = gridNumericTextBox;
			}

			public void SetControlValue( object value, IFormatProvider customFormatProvider )
			{
				m_valueWasNull = false;
				m_valueWasDBNull = false;

				if( value == null )
				{
					m_valueWasNull = true;
					m_gridNumericTextBox.Value = (Int64)0;
				}
				else if( value == System.DBNull.Value )
				{
					m_valueWasDBNull = true;
					m_gridNumericTextBox.Value = (Int64)0;
				}
				else
				{
					m_gridNumericTextBox.Value = value;
				}

				// Selecting on value load means typing in a freshly activated cell replaces the
				// content.
				if( m_gridNumericTextBox.m_selectOnFocus )
					m_gridNumericTextBox.SelectAll();
				else
					m_gridNumericTextBox.SelectionLength = 0;
			}

			public object GetControlValue()
			{
				m_gridNumericTextBox.ResolveValue();

				object value = m_gridNumericTextBox.Value;

				// A null or DBNull cell is edited as 0. If it is still 0 on commit, the original
				// null kind is returned so an untouched empty cell stays empty.
				if( m_valueWasNull || m_valueWasDBNull )
				{
					// Are we back to zero?, if so, manage null values
					if( value.ToString() == "0" )
					{
						if( m_valueWasDBNull )
						{
							return System.DBNull.Value;
						}

						return null;
					}
				}

				return value;
			}

			public void ActivateControl( Cell cell )
			{
				// This runs once per editor. Any property set explicitly on the control, as
				// ShouldSerializeValue reports it, overrides the cell's matching style or format
				// from then on.
				if( !m_ambientnessChecked )
				{
					m_ambientnessChecked = true;

					PropertyDescriptor propDescriptor;

					propDescriptor =
						TypeDescriptor.GetProperties( m_gridNumericTextBox )[ "BackColor" ];

					if( ( propDescriptor != null )
						 && ( propDescriptor.ShouldSerializeValue( m_gridNumericTextBox ) ) )
					{
						m_useCellBackColor = false;
					}

					propDescriptor =
						TypeDescriptor.GetProperties( m_gridNumericTextBox )[ "ForeColor" ];

					if( ( propDescriptor != null )
						 && propDescriptor.ShouldSerializeValue( m_gridNumericTextBox ) )
					{
						m_useCellForeColor = false;
					}

					propDescriptor =
						TypeDescriptor.GetProperties( m_gridNumericTextBox )[ "Font" ];

					if( ( propDescriptor != null )
						 && propDescriptor.ShouldSerializeValue( m_gridNumericTextBox ) )
					{
						m_useCellFont = false;
					}

					propDescriptor = TypeDescriptor.GetProperties( m_gridNumericTextBox )[ "FormatProvider" ];

					if( ( propDescriptor != null ) && ( propDescriptor.ShouldSerializeValue( m_gridNumericTextBox ) ) )
					{
						m_useCellFormatProvider = false;
					}

					propDescriptor = TypeDescriptor.GetProperties( m_gridNumericTextBox )[ "FormatSpecifier" ];

					if( ( propDescriptor != null ) && ( propDescriptor.ShouldSerializeValue( m_gridNumericTextBox ) ) )
					{
						m_useCellFormatSpecifier = false;
					}
				}

				if( !m_useCellBackColor && !m_useCellForeColor && !m_useCellFont &&
					 !m_useCellFormatProvider && !m_useCellFormatSpecifier )
					return;

				StatelessVisualGridElementStyle styles = cell.GetMergedDisplayVisualStyle();

				// Setting complex properties of the control may fail;
				//  such failures are ignored.
				try
				{
					if( m_useCellFont && ( styles.Font != null ) )
					{
						m_gridNumericTextBox.Font = styles.Font;
					}
				}
				catch( System.ArgumentException )
				{
				}

				try
				{
					if( m_useCellFormatProvider )
						m_gridNumericTextBox.FormatProvider = cell.FormatProvider;

					if( m_useCellFormatSpecifier )
						m_gridNumericTextBox.FormatSpecifier = cell.FormatSpecifier;
				}
				catch( System.ArgumentException )
				{
				}

				try
				{
					if( m_useCellBackColor )
					{
						Color backColor = styles.BackColor;

						try
						{
							m_gridNumericTextBox.BackColor = backColor;
						}
						catch( System.ArgumentException )
						{
							// This retries with alpha forced to 255 when the control rejects the
							// cell's color, which can happen for translucent back colors.
							m_gridNumericTextBox.BackColor = Color.FromArgb( 255, backColor );
						}
					}

					if( m_useCellForeColor )
					{
						Color foreColor = styles.ForeColor;

						try
						{
							m_gridNumericTextBox.ForeColor = foreColor;
						}
						catch( System.ArgumentException )
						{
							m_gridNumericTextBox.ForeColor = Color.FromArgb( 255, foreColor );
						}
					}
				}
				catch( System.ArgumentException )
				{
				}
			}

			public bool IsActivationKey( Keys keyData )
			{
				if( ( keyData == Keys.Decimal )
					 || ( keyData == Keys.Subtract ) )
					return true;

				return false;
			}

			public bool IsActivationChar( char charCode )
			{
				// Ignore space since it selects the next value
				if( ( !Char.IsControl( charCode ) )
					 && ( ( Char.IsDigit( charCode ) ) ||
					 ( charCode.ToString() == m_gridNumericTextBox.DecimalSeparator ) ||
					 ( charCode.ToString() == m_gridNumericTextBox.NegativeSign ) ) )
				{
					return true;
				}

				return false;
			}

			public bool IsInputKey( Keys keyData )
			{
				if( ( keyData == Keys.Up ) || ( keyData == Keys.Down ) )
				{
					// Keep arrow keys for navigation
					return false;
				}

				// Left or Right at the edge of the text is not treated as input, so the grid can
				// move to the neighboring cell. Up and Down always go to the grid.
				if( m_gridNumericTextBox.SelectionLength == 0 )
				{
					if( ( keyData == Keys.Left ) && ( m_gridNumericTextBox.SelectionStart == 0 ) )
						return false;

					if( ( keyData == Keys.Right ) && ( m_gridNumericTextBox.SelectionStart >= m_gridNumericTextBox.TextLength ) )
						return false;
				}

				return m_gridNumericTextBox.InternalIsInputKey( keyData );
			}

			public bool IsInputChar( char charCode )
			{
				return m_gridNumericTextBox.InternalIsInputChar( charCode );
			}

			public Control Control
			{
				get
				{
					return m_gridNumericTextBox;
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

		#endregion NumericTextBoxCellEditor class

		internal ICellEditor CellEditor
		{
			get
			{
				return m_cellEditor;
			}
		}

		void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
		{
			m_cellEditor.SetControlValue( value, customFormatProvider );
		}

		object ICellEditor.GetControlValue()
		{
			return m_cellEditor.GetControlValue();
		}

		void ICellEditor.ActivateControl( Cell cell ) // or EnterControl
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

		System.Windows.Forms.Control ICellEditor.Control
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

		void ICellEditorPositioning.CalculateEditorBounds( Cell cell
			, ref Rectangle bounds )
		{
			// With no border the editor is inset so its text lines up with the cell's own text.
			if( this.BorderStyle == BorderStyle.None )
			{
				bounds.Y += 1;
				bounds.Height -= 2;
				bounds.X += 3;
				bounds.Width -= 7;
			}
		}



		#endregion Native ICellEditor Implementation

		#region Private members

		private string m_rawText;

		// Private members
		private bool m_backSpacePressed;
		private bool m_substractPressed;
		private bool m_decimalPressed;
		private bool m_hasDecimalSeparator;
		private bool m_isNegative;
		private bool m_clipboardOperation;

		private System.IFormatProvider m_formatProvider;
		private int m_decimals = -1;
		private int m_length = -1;
		private bool m_selectOnFocus = true;
		private Signs m_sign = Signs.Both;
		private string m_formatSpecifier = string.Empty;
		private object m_value = 0;

		#endregion Private members
	}
}

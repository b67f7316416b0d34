/*
 * Specializes the text editor for date cells by binding a WinDatePicker through its Value
 * property. A cell value going into the picker becomes the picker's NullDate when it is null,
 * DBNull, the cell's NullValue or an empty string; any other value is converted to DateTime. A
 * value coming out is mapped from NullDate back to the cell's NullValue, and otherwise converted
 * to the requested type. Appearance setup copies the cell's format settings and its null
 * representation onto the picker. The mask and password members inherited from the text editor are
 * hidden from designers and IntelliSense.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Editors;
using Xceed.Utils;

namespace Xceed.Grid.Editors
{
	public class DateEditor : TextEditor
	{
		#region Constructors

		/// <summary>
		/// Both convenience constructors build a borderless picker, with or without a drop-down,
		/// and make its text area select its content on focus. The template constructor leaves that
		/// setting as the given picker already has it.
		/// </summary>
		public DateEditor()
			: this( new WinDatePicker( DateEditor.DateEditorType, EnhancedBorderStyle.None, true ) )
		{
			this.TemplateControl.TextBoxArea.SelectOnFocus = true;
		}

		public DateEditor( bool allowDropDown )
			: this( new WinDatePicker( DateEditor.DateEditorType, EnhancedBorderStyle.None, allowDropDown ) )
		{
			this.TemplateControl.TextBoxArea.SelectOnFocus = true;
		}

		public DateEditor( WinDatePicker template )
			: base( template, "Value", true )
		{

		}

		#endregion Constructors

		#region Public Properties

		#region Override Properties

		[Description( "The WinDatePicker control that will be used as a template to create the controls that will edit the content of cells which have a DateTime datatype." )]
		[Category( "Data" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public new Xceed.Editors.WinDatePicker TemplateControl
		{
			get
			{
				// Returns null if the base template is not a WinDatePicker, because the cast uses
				// as.
				return base.TemplateControl as Xceed.Editors.WinDatePicker;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new string Mask
		{
			get
			{
				return base.Mask;
			}
			set
			{
				base.Mask = value;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new event EventHandler MaskChanged
		{
			add
			{
				base.MaskChanged += value;
			}
			remove
			{
				base.MaskChanged -= value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new char MaskPromptChar
		{
			get
			{
				return base.MaskPromptChar;
			}
			set
			{
				base.MaskPromptChar = value;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new event EventHandler MaskPromptCharChanged
		{
			add
			{
				base.MaskPromptCharChanged += value;
			}
			remove
			{
				base.MaskPromptCharChanged -= value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new char PasswordChar
		{
			get
			{
				return base.PasswordChar;
			}
			set
			{
				base.PasswordChar = value;
			}
		}

		#endregion

		#endregion
		#region Override Methods

		protected override object GetControlValueCore( Control control, Cell cell, Type returnDataType )
		{
			Xceed.Editors.WinDatePicker winDatePicker = control as Xceed.Editors.WinDatePicker;
			System.DateTime date = winDatePicker.Value;

			// A picker that shows its NullDate stands for an empty cell and returns the cell's
			// NullValue, whatever type was requested.
			if( date == winDatePicker.NullDate )
			{
				return cell.NullValue;
			}

			// For example, a returnDataType of DateTime? unwraps to DateTime, so the date is
			// returned directly rather than converted.
			Type underlyingType = System.Nullable.GetUnderlyingType( returnDataType );

			if( underlyingType != null )
			{
				// NOTE: For backward compatibility, Nullable<T>, we will default to the
				// non-nullable version of the Type.
				returnDataType = underlyingType;
			}

			if( returnDataType == SystemTypes.DateTimeType )
				return date;

			// Strings use the cell's own format specifier and provider, so the text matches the
			// cell's display format.
			if( returnDataType == SystemTypes.StringType )
				return date.ToString( cell.FormatSpecifier, cell.FormatProvider );

			return XceedConvert.ChangeType( date, returnDataType, cell.FormatProvider );
		}

		protected override void SetControlValueCore( Control control, Cell cell )
		{
			Xceed.Editors.WinDatePicker winDatePicker = control as Xceed.Editors.WinDatePicker;
			object value = cell.Value;

			// Comparing with Equals against cell.NullValue lets a cell's custom null value clear
			// the picker too.
			if( ( value == null ) ||
				( value == DBNull.Value ) ||
				value.Equals( cell.NullValue ) )
			{
				winDatePicker.Value = winDatePicker.NullDate;
			}
			else
			{
				string stringValue = value as string;

				if( stringValue != null )
				{
					// An empty string counts as no date instead of being passed to the conversion;
					// any other string is parsed through the cell's format provider.
					if( stringValue.Length == 0 )
					{
						winDatePicker.Value = winDatePicker.NullDate;
					}
					else
					{
						winDatePicker.Value = ( DateTime )XceedConvert.ChangeType( value, SystemTypes.DateTimeType, cell.FormatProvider );
					}
				}
				else
				{
					winDatePicker.Value = ( DateTime )XceedConvert.ChangeType( value, SystemTypes.DateTimeType, cell.FormatProvider );
				}
			}
		}

		protected override void SetControlAppearanceCore( Control control, Cell cell )
		{
			DateEditor.CommonSetControlAppearance( control as Xceed.Editors.WinDatePicker, cell );
		}

		protected override bool IsInputKeyCore( Control control, Cell cell, Keys keyData )
		{
			Xceed.Editors.WinDatePicker winDatePicker = control as Xceed.Editors.WinDatePicker;

			// Up and Down count as input keys only while the drop-down is open; while it is
			// closed, the picker does not claim them.
			if( keyData == Keys.Up || keyData == Keys.Down )
				return winDatePicker.DroppedDown;

			// Pass to base for other handling.
			return base.IsInputKeyCore( control, cell, keyData );
		}
		#endregion Override Methods

		#region Internal Helpers

		/// <summary>
		/// Runs the text editor's appearance step first, then adds the date-specific settings to
		/// the same picker.
		/// </summary>
		internal static void CommonSetControlAppearance( Xceed.Editors.WinDatePicker control, Cell cell )
		{
			TextEditor.CommonSetControlAppearance( control, cell );

			// GetInstance takes the DateTimeFormatInfo from the cell's provider, and falls back to
			// the current culture's when the provider is null or supplies none.
			DateTimeFormatInfo dateTimeFormatInfo = DateTimeFormatInfo.GetInstance( cell.FormatProvider );
			string dateTimeFormatSpecifier = cell.FormatSpecifier;

			// Ensure consistency of the editor and display formats
			control.EditFormatProvider = dateTimeFormatInfo;
			control.EditFormatSpecifier = dateTimeFormatSpecifier;
			control.DisplayFormatProvider = dateTimeFormatInfo;
			control.DisplayFormatSpecifier = dateTimeFormatSpecifier;

			object nullValue = cell.NullValue;

			// Only a DateTime NullValue can become the picker's NullDate; any other null value,
			// such as DBNull, resets NullDate to the picker's default.
			if( nullValue is DateTime )
				control.NullDate = ( DateTime )nullValue;
			else
				control.ResetNullDate();

			control.NullDateString = cell.NullText;
		}

		#endregion Internal Helpers

		#region Internal Static Fields

		/// <summary>
		/// Passed to the WinDatePicker constructor from the constructor initializers, where
		/// instance members are not yet available.
		/// </summary>
		internal static readonly Type DateEditorType = typeof( DateEditor );

		#endregion Internal Static Fields
	}
}

/*
 * Turns one raw field value into the text of a delimited-file column. SetValue passes the value to
 * FormatValue. FormatValue either strips leading zeros (NoZero format) or runs an optional
 * per-field recode and then formats by data type: dates and times are compacted, and everything
 * else is padded to Length. The result is kept in Value, which the owning collection reads right
 * after each SetValue call.
 */
namespace LORLANIX.FileCreate
{
	internal class cDelimitedElement : IFileElement
	{
		public cDelimitedElement(string FileElementID,
								 string Name,
								 int RecordType,
								 eFileElementFormat Format,
								 eFileElementDataType DataType,
								 eFileElementJustification Justified,
								 int position,
								 int MaximumLength)
		{
			ElementID = FileElementID;
			FieldKey = Name;
			// RecordType is stored as OccurrenceNumber. The collection uses it to pick which
			// occurrence of the module field to read, and it is also passed to the recode.
			OccurrenceNumber = RecordType;
			this.Format = Format;
			this.DataType = DataType;
			Justification = Justified;
			Position = position;
			Length = MaximumLength;
			// When the factory returns null, FormatValue skips the recode step.
			ElementReCode = cFileCreateElementReCodeFactory.Create(Name);
		}

		private IFileCreateElementReCode ElementReCode { get; set; }

		public string ElementID { get; internal set; }
		public string FieldKey { get; internal set; }

		public int OccurrenceNumber { get; internal set; }

		public eFileElementFormat Format { get; internal set; }

		public eFileElementDataType DataType { get; internal set; }

		public eFileElementJustification Justification { get; internal set; }

		public int Position { get; internal set; }

		public int Length { get; internal set; }

		public string Value { get; private set; }

		public void SetValue(LORLANIX.ClassInterfaces.IModule module, string value)
		{
			this.Value = FormatValue(module, value);
		}

		private string FormatValue(LORLANIX.ClassInterfaces.IModule module, string value)
		{
			// NoZero returns before the recode and data-type steps, so neither of them applies to
			// such fields, and its result is uppercased.
			if (Format == eFileElementFormat.NoZero)
			{
				return FormatStripZeroValue(value).ToUpper();
			}

			if (ElementReCode != null)
			{
				value = ElementReCode.Execute(module, value, OccurrenceNumber);
			}

			switch (DataType)
			{
				case eFileElementDataType.Date:
					value = FormatDateValue(value);
					break;
				case eFileElementDataType.Time:
					value = FormatTimeValue(value);
					break;
				default:
					value = FormatPadValue(value);
					break;
			}

			return value;
		}

		private string FormatDateValue(string value)
		{
			// An empty value, or one for which the check returns false, gives blank padded text
			// instead of a date.
			if (value.Length == 0 || !LORLANIX.Common.cCommonMethods.IsDateUnknownMB(value))
			{
				return FormatPadValue("");
			}

			// Keeps characters 0-3, 5-6 and 8-9 and drops the separators, so "2019-04-01" becomes
			// "20190401". The value needs at least 10 characters, and the result is not padded to
			// Length.
			return value.Substring(0, 4) + value.Substring(5, 2) + value.Substring(8, 2);
		}

		private string FormatTimeValue(string value)
		{
			if (value.Length == 0 || !LORLANIX.Common.cCommonMethods.IsTimeUnknown(value))
			{
				return FormatPadValue("");
			}

			// Keeps characters 0-1 and 3-4, so "13:45" becomes "1345".
			return value.Substring(0, 2) + value.Substring(3, 2);
		}

		private string FormatPadValue(string value)
		{
			if (Format == eFileElementFormat.None)
			{
				return value;
			}

			char padChar = ' ';
			// && binds tighter than ||, so RetiredZero always pads with '0', while Zero format
			// pads with '0' only when the value is non-empty; an empty Zero field becomes all
			// spaces. For example, "7" with Length 3, Zero format and Right justification gives
			// "007".
			if (value.Length > 0 && Format == eFileElementFormat.Zero || DataType == eFileElementDataType.RetiredZero)
			{
				padChar = '0';
			}

			// PadLeft and PadRight never truncate, so a value longer than Length is returned
			// whole.
			if (Justification == eFileElementJustification.Right)
			{
				return value.PadLeft(Length, padChar);
			}
			else
			{
				return value.PadRight(Length, padChar);
			}
		}

		private string FormatStripZeroValue(string value)
		{
			bool stop = false;
			string s = "";
			// Once a character other than '0' is seen, every later character is kept, inner zeros
			// included: "00105" gives "105" and "000" gives "".
			for (int ii = 0; ii < value.Length; ii++)
			{
				if (stop || value.Substring(ii, 1) != "0")
				{
					stop = true;
					s = s + value.Substring(ii, 1);
				}
			}
			// Puts back a single zero before a leading decimal point, so "000.50" becomes ".50"
			// and then "0.50".
			if (s.Length > 0 && s.Substring(0, 1) == ".")
			{
				s = "0" + s;
			}
			s = s.Trim();
			if (Justification == eFileElementJustification.Right)
			{
				return s.PadLeft(Length, ' ');
			}
			else
			{
				return s.PadRight(Length, ' ');
			}
		}

		private string FormatDecimalValue(string value)
		{
			string s = "";
			if (value.Length > 0)
			{
				// The "0.0###" pattern shows one to four decimals and rounds past four: 3 gives
				// "3.0" and 12.34567 gives "12.3457".
				s = LORLANIX.Common.cCommonMethods.ParseDecimal(value).ToString("0.0###");
				if (s.Substring(0, 1) == ".")
				{
					s = "0" + s;
				}
			}
			s = s.Trim();
			if (Justification == eFileElementJustification.Right)
			{
				return s.PadLeft(Length, ' ');
			}
			else
			{
				return s.PadRight(Length, ' ');
			}
		}
	}
}

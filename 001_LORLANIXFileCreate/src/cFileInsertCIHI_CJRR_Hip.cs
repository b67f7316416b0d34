/*
 * Turns a clinical module's validated field values into the CJRR hip submission file, covering
 * field formatting, record assembly, the control header, the file name and the delimited field
 * layout. For a fixed-length record, cFixLenElements.ConvertRecord walks its elements in the order
 * they were included. It reads each element's validated value from the module, formats it with
 * cFixLenElement.SetValue, and concatenates the results. cControlHeaderCIHI_CJRR,
 * cFileNameInsertUpdateCIHI_CJRR and cFileElementsCIHI_CJRR_Hip all share one gate: a batch year
 * below 2013 gives an empty string or null. The cFile subclass must obtain its batch sequence
 * number before building the file name, because the name embeds that number.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.FileCreate
{
  /// <summary>
  /// One field of a fixed-width record. The field is described by its module field key, occurrence,
  /// format, data type, justification and width, and it holds the formatted text after SetValue.
  /// </summary>
  internal class cFixLenElement : IFileElement
  {
    /// <summary>
    /// This short form fixes Format to Space and DataType to AlphaNumeric and never assigns
    /// ElementReCode, so values built this way are padded but never recoded.
    /// </summary>
    public cFixLenElement(string strHL7Map, string strCIHIMap, int intOccurs, eFileElementJustification jst,
      int intStart, int intLength)
    {
      ElementID = strHL7Map;
      FieldKey = strCIHIMap;
      OccurrenceNumber = intOccurs;
      Format = eFileElementFormat.Space;
      DataType = eFileElementDataType.AlphaNumeric;
      Justification = jst;
      Position = intStart;
      Length = intLength;
    }

    public cFixLenElement(string strHL7Map, string strCIHIMap, int intOccurs,
      eFileElementFormat format, eFileElementDataType datatype, eFileElementJustification jst,
      int intStart, int intLength)
    {
      ElementID = strHL7Map;
      FieldKey = strCIHIMap;
      OccurrenceNumber = intOccurs;
      Format = format;
      DataType = datatype;
      Justification = jst;
      Position = intStart;
      Length = intLength;
      // The factory is keyed by the field key. When it returns null, FormatValue skips the recode
      // step.
      ElementReCode = cFileCreateElementReCodeFactory.Create(strCIHIMap);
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
    /// <summary>
    /// Value is only written through SetValue, so it stays null until the first ConvertRecord or
    /// SetValue call.
    /// </summary>
    public string Value { get; private set; }

    /// <summary>
    /// Value is replaced on every call, so the same element instance can be reused record after
    /// record.
    /// </summary>
    public void SetValue(IModule module, string value)
    {
      Value = FormatValue(module, value);
    }

    /// <summary>
    /// Null becomes an empty string outright, without padding. The NoZero and Decimal formats
    /// return early, before recoding and data-type handling. Every other value is optionally
    /// recoded for its occurrence, formatted by data type, upper-cased and cut to Length.
    /// </summary>
    private string FormatValue(IModule module, string value)
    {
      if (value == null)
        return "";

      // The NoZero and Decimal checks come before the recode, so these two formats never go
      // through ElementReCode.
      if (this.Format == eFileElementFormat.NoZero)
        return this.FormatStripZeroValue(value).ToUpper();

      if (this.Format == eFileElementFormat.Decimal)
        return this.FormatDecimalValue(value).ToUpper();

      // The recode receives the module and the occurrence number, so its output can depend on
      // other data in the module.
      if (this.ElementReCode != null)
        value = this.ElementReCode.Execute(module, value, this.OccurrenceNumber);

      switch (DataType)
      {
        // The Date and Time branches do not call FormatPadValue on a real value. They rely on the
        // reformatted text already having the right width.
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

      // Upper-casing comes after padding, so the pad characters (space or '0') are unaffected.
      value = value.ToUpper();


      // Left truncates any value longer than the field. With a Length of 0 the value is kept
      // whole.
      if (this.Length > 0)
        value = cCommonMethods.Left(value, this.Length);

      return value;
    }

    /// <summary>
    /// An empty value, or one for which IsDateUnknownMB returns false, becomes a padded blank
    /// field.
    /// </summary>
    private string FormatDateValue(string value)
    {
      if (value.Length == 0 || !cCommonMethods.IsDateUnknownMB(value))
        return FormatPadValue("");

      // The code keeps characters 0-3, 5-6 and 8-9 and drops the separators. For example,
      // "2014-03-05" becomes "20140305". The input must be at least 10 characters long, or
      // Substring throws.
      return value.Substring(0, 4) + value.Substring(5, 2) + value.Substring(8, 2);
    }

    /// <summary>
    /// Follows the same rule as FormatDateValue, using IsTimeUnknown.
    /// </summary>
    private string FormatTimeValue(string value)
    {
      if (value.Length == 0 || !cCommonMethods.IsTimeUnknown(value))
        return FormatPadValue("");

      // The code keeps hours and minutes without the separator. For example, "14:30" becomes
      // "1430". The input needs at least 5 characters.
      return value.Substring(0, 2) + value.Substring(3, 2);
    }

    /// <summary>
    /// Pads with spaces by default. The value is not truncated here; FormatValue truncates it
    /// later.
    /// </summary>
    private string FormatPadValue(string value)
    {
      char padCharacter = ' ';

      // && binds tighter than ||, so this reads (non-blank value AND Format Zero) OR DataType
      // RetiredZero. A RetiredZero field is therefore zero-filled even when empty, while a blank
      // Zero field stays spaces.
      if (value.Trim().Length > 0 && this.Format == eFileElementFormat.Zero || this.DataType == eFileElementDataType.RetiredZero)
        padCharacter = '0';

      // Right justification pads on the left. For example, "42" with Length 5 and zero fill gives
      // "00042". Any other justification pads on the right, giving "42   " with spaces.
      if (this.Justification == eFileElementJustification.Right)
        return value.PadLeft(this.Length, padCharacter);
      else
        return value.PadRight(this.Length, padCharacter);
    }

    /// <summary>
    /// Drops leading '0' characters and keeps everything from the first non-zero character on,
    /// including later zeros. For example, "000120" gives "120" and "0000" gives "".
    /// </summary>
    private string FormatStripZeroValue(string value)
    {
      bool foundFirstNonZero = false;
      string result = "";

      if (value.Length > 0)
      {
        for (int ndx = 0; ndx < value.Length; ndx++)
        {
          // Once the flag is set, every remaining character is copied, so only zeros before the
          // first non-zero character are removed.
          if (foundFirstNonZero || value.Substring(ndx, 1) != "0")
          {
            foundFirstNonZero = true;
            result += value.Substring(ndx, 1);
          }
        }

        // Restores a single leading zero for fractions. For example, "000.5" is reduced to ".5"
        // and becomes "0.5".
        if (result.Length > 0 && result.Substring(0, 1) == ".")
          result = "0" + result;
      }

      // Trimming before padding means the value's own surrounding spaces do not count toward the
      // width.
      result = result.Trim();

      // Padding is always with spaces here, whatever the data type.
      if (this.Justification == eFileElementJustification.Right)
        result = result.PadLeft(this.Length, ' ');
      else
        result = result.PadRight(this.Length, ' ');

      if (Length > 0)
        result = cCommonMethods.Left(result, this.Length);

      return result;
    }

    /// <summary>
    /// Normalises a numeric string to at least one and at most four decimal places, then pads it
    /// and cuts it to the field width.
    /// </summary>
    private string FormatDecimalValue(string value)
    {
      string result = "";

      if (value.Length > 0)
      {
        // The format "0.0###" gives "12.0" for "12" and "3.1416" for "3.14159". Because it uses
        // the current culture, the decimal separator follows that culture.
        result = cCommonMethods.ParseDecimal(value).ToString("0.0###");

        if (result.Substring(0, 1) == ".")
          result = "0" + result;
      }

      // An empty input stays "" here, so the field becomes all spaces after padding.
      result = result.Trim();

      if (this.Justification == eFileElementJustification.Right)
        result = result.PadLeft(this.Length, ' ');
      else
        result = result.PadRight(this.Length, ' ');

      if (Length > 0)
        result = cCommonMethods.Left(result, this.Length);

      return result;
    }
  }

  /// <summary>
  /// An ordered collection of fixed-length elements. Its record text is the concatenation of each
  /// element's formatted Value.
  /// </summary>
  internal class cFixLenElements : IFileElements
  {
    /// <summary>
    /// The order of elements in the list is the order of fields in the output record.
    /// </summary>
    private System.Collections.Generic.List<IFileElement> list;

    public cFixLenElements(int recordLength)
    {
      this.list = new System.Collections.Generic.List<IFileElement>();
      this.RecordLength = recordLength;
    }

    /// <summary>
    /// Kept from the constructor; ConvertRecord does not check its output against this length.
    /// </summary>
    private int RecordLength { get; set; }

    public void Include(IFileElement fileElement)
    {
      this.list.Add(fileElement);
    }

    /// <summary>
    /// Each element is refreshed from the module and then appended. The record's length is the sum
    /// of the element widths, except where a value returns early as "" or is a date or time longer
    /// than its field.
    /// </summary>
    public string ConvertRecord(IModule module)
    {
      StringBuilder sb = new StringBuilder();
      cFixLenElement fixLenElement;

      for (int ndx = 0; ndx < this.list.Count; ndx++)
      {
        // The cast assumes every element passed to Include is a cFixLenElement. Any other
        // IFileElement would throw InvalidCastException here.
        fixLenElement = (cFixLenElement)this.list[ndx];
        fixLenElement.SetValue(module, this.GetFieldElementValidateValue(module, fixLenElement));

        sb.Append(fixLenElement.Value);
      }

      return sb.ToString();
    }

    /// <summary>
    /// Returns the Validate value of the element's field at its occurrence. Every missing step
    /// falls back to "", which FormatValue then pads to the field width.
    /// </summary>
    private string GetFieldElementValidateValue(IModule module, cFixLenElement element)
    {
      // Retired elements never read the module, so they are emitted as padding. RetiredZero is a
      // separate data type, still reads its value, and is zero-filled by FormatPadValue.
      if (module == null || element.DataType == eFileElementDataType.Retired)
        return "";

      // A null lookup means the module has no such field, and the field is written as padding.
      IField field = module.Fields[element.FieldKey];

      if (field == null)
        return "";

      // OccurrenceNumber selects the repetition of a repeating field. For example, occurrence 2 of
      // FK41004 is its second entry.
      IFieldElement fieldElement = field.FieldElements[element.OccurrenceNumber];

      if (fieldElement == null)
        return "";

      return fieldElement[eFieldValueKey.Validate];
    }
  }

  /// <summary>
  /// Builds the CJR control header line that starts the submission file.
  /// </summary>
  internal static class cControlHeaderCIHI_CJRR
  {
    public static string Execute(string batchYear, string batchPeriod, string institutionNumber, string recordType,
      string sequenceNumber, string batchCount)
    {
      // Years below 2013 produce an empty header, with no layout for them.
      if (cCommonMethods.ParseInteger(batchYear) < 2013)
        return "";

      return Execute2013(batchYear, batchPeriod, institutionNumber, recordType, sequenceNumber, batchCount);
    }

    /// <summary>
    /// Fields are placed side by side with no delimiter. For example, year "2014", period "3",
    /// institution "12345", type "I", sequence "7" and count "250" give "CJR201403" + "12345" + "I"
    /// + "07" + "00250".
    /// </summary>
    private static string Execute2013(string batchYear, string batchPeriod, string institutionNumber, string recordType,
      string sequenceNumber, string batchCount)
    {
      StringBuilder result = new StringBuilder();

      result.Append("CJR");
      result.Append(batchYear.PadLeft(4, '0')); // Submission year, zero-filled to the left
      result.Append(batchPeriod.PadLeft(2, '0')); // Submission period, zero-filled to the left
      // The institution and record type are appended unpadded, so their own lengths decide the
      // header's width.
      result.Append(institutionNumber); // Institution code
      result.Append(recordType); // Record type
      result.Append(sequenceNumber.PadLeft(2, '0')); // Sequence number, zero-filled to the left
      // PadLeft only lengthens, so a count over five digits makes the header longer rather than
      // being cut.
      result.Append(batchCount.PadLeft(5, '0')); // Number of data records, zero-filled to the left

      return result.ToString();
    }
  }

  /// <summary>
  /// Builds the submission file name from the same parts as the control header, minus the record
  /// count, with ".txt" appended.
  /// </summary>
  internal static class cFileNameInsertUpdateCIHI_CJRR
  {
    /// <summary>
    /// The year passed in only gates the build. The name itself reads BatchYear and the other parts
    /// from fileSettings.
    /// </summary>
    public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
    {
      if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
        return "";

      return Execute2013(fileSettings);
    }

    private static string Execute2013(IFileSettings fileSettings)
    {
      StringBuilder result = new StringBuilder();

      result.Append("CJR"); // 3 Letters
      result.Append(fileSettings[eFileSetting.BatchYear].PadLeft(4, '0')); // 4 Numbers
      result.Append(fileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0')); // 2 Numbers
      // The display form of the institution and the submit type are appended as stored, without
      // padding.
      result.Append(fileSettings[eFileSetting.InstitutionDisplay]);
      result.Append(fileSettings[eFileSetting.SubmitType]);
      result.Append(fileSettings[eFileSetting.SequenceNumber].PadLeft(2, '0')); // 2 Numbers
      result.Append(".txt");

      return result.ToString();
    }
  }

  /// <summary>
  /// Defines the pipe-delimited field layout for submission years from 2013 on.
  /// </summary>
  internal static class cFileElementsCIHI_CJRR_Hip
  {
    public static IFileElements Execute(string fiscalBatchYear)
    {
      // Callers get null, not an empty collection, for years below 2013.
      if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
        return null;

      return Execute2013();
    }

    private static IFileElements Execute2013()
    {
      // Fields are separated by "|" and follow the order of the Include calls.
      cDelimitedElements fileElements = new cDelimitedElements("|");

      // Each entry passes an element number, a field key, an occurrence, format, data type,
      // justification, a position equal to the element number, and a width. Only this first field
      // is zero-filled and right-justified, to width 11.
      fileElements.Include(new cDelimitedElement("1", "FK40001", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 1, 11));
      fileElements.Include(new cDelimitedElement("2", "FK40102", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2, 1));
      fileElements.Include(new cDelimitedElement("3", "FK40103", 1, eFileElementFormat.None, eFileElementDataType.Numeric, eFileElementJustification.None, 3, 4));
      fileElements.Include(new cDelimitedElement("4", "FK40104", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 4, 2));
      fileElements.Include(new cDelimitedElement("5", "FK40105", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 5, 1));
      fileElements.Include(new cDelimitedElement("6", "FK40107", 1, eFileElementFormat.None, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 11));
      fileElements.Include(new cDelimitedElement("7", "FK40109", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 7, 25));
      fileElements.Include(new cDelimitedElement("8", "FK40110", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 8, 25));
      fileElements.Include(new cDelimitedElement("9", "FK40112", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 9, 25));
      fileElements.Include(new cDelimitedElement("10", "FK40114", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 10, 3));
      fileElements.Include(new cDelimitedElement("11", "FK40115", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 11, 12));
      // FK40117 and FK40122 (element 17) are the two date-typed fields, with widths 8 and 12.
      fileElements.Include(new cDelimitedElement("12", "FK40117", 1, eFileElementFormat.None, eFileElementDataType.Date, eFileElementJustification.None, 12, 8));
      fileElements.Include(new cDelimitedElement("13", "FK40118", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 13, 2));
      fileElements.Include(new cDelimitedElement("14", "FK40119", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 14, 6));
      fileElements.Include(new cDelimitedElement("15", "FK40120", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 15, 5));
      fileElements.Include(new cDelimitedElement("16", "FK40121", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 16, 12));
      fileElements.Include(new cDelimitedElement("17", "FK40122", 1, eFileElementFormat.None, eFileElementDataType.Date, eFileElementJustification.None, 17, 12));
      fileElements.Include(new cDelimitedElement("18", "FK40123", 1, eFileElementFormat.None, eFileElementDataType.Numeric, eFileElementJustification.None, 18, 12));
      fileElements.Include(new cDelimitedElement("19", "FK40124", 1, eFileElementFormat.None, eFileElementDataType.Numeric, eFileElementJustification.None, 19, 1));
      fileElements.Include(new cDelimitedElement("20", "FK40125", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 20, 3));
      fileElements.Include(new cDelimitedElement("21", "FK40126", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 21, 2));
      fileElements.Include(new cDelimitedElement("22", "FK40127", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 22, 3));
      // From here, each four-key group (…04, …05, …06, …07) repeats with occurrence 1, 2 and 3, so
      // one repeating module field fills several sets of columns.
      fileElements.Include(new cDelimitedElement("23", "FK41004", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 23, 3));
      fileElements.Include(new cDelimitedElement("24", "FK41005", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 24, 45));
      fileElements.Include(new cDelimitedElement("25", "FK41006", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 25, 60));
      fileElements.Include(new cDelimitedElement("26", "FK41007", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 26, 60));
      fileElements.Include(new cDelimitedElement("27", "FK41004", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 27, 3));
      fileElements.Include(new cDelimitedElement("28", "FK41005", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 28, 45));
      fileElements.Include(new cDelimitedElement("29", "FK41006", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 29, 60));
      fileElements.Include(new cDelimitedElement("30", "FK41007", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 30, 60));
      fileElements.Include(new cDelimitedElement("31", "FK41004", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 31, 3));
      fileElements.Include(new cDelimitedElement("32", "FK41005", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 32, 45));
      fileElements.Include(new cDelimitedElement("33", "FK41006", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 33, 60));
      fileElements.Include(new cDelimitedElement("34", "FK41007", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 34, 60));
      fileElements.Include(new cDelimitedElement("35", "FK41104", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 35, 3));
      fileElements.Include(new cDelimitedElement("36", "FK41105", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 36, 45));
      fileElements.Include(new cDelimitedElement("37", "FK41106", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 37, 60));
      fileElements.Include(new cDelimitedElement("38", "FK41107", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 38, 60));
      fileElements.Include(new cDelimitedElement("39", "FK41104", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 39, 3));
      fileElements.Include(new cDelimitedElement("40", "FK41105", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 40, 45));
      fileElements.Include(new cDelimitedElement("41", "FK41106", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 41, 60));
      fileElements.Include(new cDelimitedElement("42", "FK41107", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 42, 60));
      fileElements.Include(new cDelimitedElement("43", "FK41104", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 43, 3));
      fileElements.Include(new cDelimitedElement("44", "FK41105", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 44, 45));
      fileElements.Include(new cDelimitedElement("45", "FK41106", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 45, 60));
      fileElements.Include(new cDelimitedElement("46", "FK41107", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 46, 60));
      fileElements.Include(new cDelimitedElement("47", "FK41204", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 47, 3));
      fileElements.Include(new cDelimitedElement("48", "FK41205", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 48, 45));
      fileElements.Include(new cDelimitedElement("49", "FK41206", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 49, 60));
      fileElements.Include(new cDelimitedElement("50", "FK41207", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 50, 60));
      fileElements.Include(new cDelimitedElement("51", "FK41204", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 51, 3));
      fileElements.Include(new cDelimitedElement("52", "FK41205", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 52, 45));
      fileElements.Include(new cDelimitedElement("53", "FK41206", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 53, 60));
      fileElements.Include(new cDelimitedElement("54", "FK41207", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 54, 60));
      fileElements.Include(new cDelimitedElement("55", "FK41204", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 55, 3));
      fileElements.Include(new cDelimitedElement("56", "FK41205", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 56, 45));
      fileElements.Include(new cDelimitedElement("57", "FK41206", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 57, 60));
      fileElements.Include(new cDelimitedElement("58", "FK41207", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 58, 60));
      fileElements.Include(new cDelimitedElement("59", "FK41304", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 59, 3));
      fileElements.Include(new cDelimitedElement("60", "FK41305", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 60, 45));
      fileElements.Include(new cDelimitedElement("61", "FK41306", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 61, 60));
      fileElements.Include(new cDelimitedElement("62", "FK41307", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 62, 60));
      fileElements.Include(new cDelimitedElement("63", "FK41304", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 63, 3));
      fileElements.Include(new cDelimitedElement("64", "FK41305", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 64, 45));
      fileElements.Include(new cDelimitedElement("65", "FK41306", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 65, 60));
      fileElements.Include(new cDelimitedElement("66", "FK41307", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 66, 60));
      fileElements.Include(new cDelimitedElement("67", "FK41304", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 67, 3));
      fileElements.Include(new cDelimitedElement("68", "FK41305", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 68, 45));
      fileElements.Include(new cDelimitedElement("69", "FK41306", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 69, 60));
      fileElements.Include(new cDelimitedElement("70", "FK41307", 3, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 70, 60));
      // The FK414xx group is listed only for occurrences 1 and 2, which makes 78 fields in all.
      fileElements.Include(new cDelimitedElement("71", "FK41404", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 71, 3));
      fileElements.Include(new cDelimitedElement("72", "FK41405", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 72, 45));
      fileElements.Include(new cDelimitedElement("73", "FK41406", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 73, 60));
      fileElements.Include(new cDelimitedElement("74", "FK41407", 1, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 74, 60));
      fileElements.Include(new cDelimitedElement("75", "FK41404", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 75, 3));
      fileElements.Include(new cDelimitedElement("76", "FK41405", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 76, 45));
      fileElements.Include(new cDelimitedElement("77", "FK41406", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 77, 60));
      fileElements.Include(new cDelimitedElement("78", "FK41407", 2, eFileElementFormat.None, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 78, 60));

      return fileElements;
    }
  }

  /// <summary>
  /// Submission file type for CJRR hip insert and update records. It carries the folder, file name,
  /// header and layouts for the base cFile processing.
  /// </summary>
  public class cFileInsertUpdateCIHI_CJRR_Hip : cFile
  {
    internal cFileInsertUpdateCIHI_CJRR_Hip(ICoreController coreController, IModule module, IFileSettings fileSettings)
      : base(eFileCreateType.CJRRH_CIHI_InsertUpdate, coreController, module, fileSettings)
    {
      // The sequence number is assigned first because the file name built below embeds it. It is
      // looked up per institution system and SequenceKey, with 2 as the final argument.
      FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 2);

      // This file type is set never to create a close file.
      CanCreateCloseFile = false;

      // Submissions are written to the CJRR\Submit folder under the profile folder.
      FolderName = ProfileFolder + "\\CJRR\\Submit";
      // FileName is "" when BatchYear parses below 2013, since cFileNameInsertUpdateCIHI_CJRR
      // gates on that year.
      FileName = cFileNameInsertUpdateCIHI_CJRR.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
    }

    /// <summary>
    /// Builds two layouts, insert first and then update, each wired to the same three progress and
    /// status handlers on this file.
    /// </summary>
    protected override IFileLayouts InitializeBatchFileLayouts()
    {
      cFileLayouts result = new cFileLayouts();
      IFileLayout fileLayout;

      // The insert layout receives this file's CoreController.
      fileLayout = new cFileLayoutInsertCIHI_CJRR_Hip(this.FileCreateType, this.CoreController, this.Module, this.FileSettings);
      fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(this.FileLayout_UpdateFileStatus);
      fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(this.FileLayout_UpdateRecordProgress);
      fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(this.FileLayout_UpdateRecordProgressCount);
      result.Include(fileLayout);

      // The update layout receives the module's CoreController instead.
      fileLayout = new cFileLayoutUpdateCIHI_CJRR_Hip(this.FileCreateType, this.Module.CoreController, this.Module, this.FileSettings);
      fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(this.FileLayout_UpdateFileStatus);
      fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(this.FileLayout_UpdateRecordProgress);
      fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(this.FileLayout_UpdateRecordProgressCount);
      result.Include(fileLayout);

      return result;
    }

    /// <summary>
    /// Adds the control header as a file record, using TotalRecordCount as the header's data-record
    /// count.
    /// </summary>
    protected override void PreProcessFileHeader()
    {
      // The period is zero-padded here and padded again inside Execute2013. The second pad makes
      // no difference because the value already has two digits.
      FileRecords.Include(cControlHeaderCIHI_CJRR.Execute(FileSettings[eFileSetting.BatchYear], FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),
        FileSettings[eFileSetting.InstitutionDisplay], FileSettings[eFileSetting.SubmitType], FileSettings[eFileSetting.SequenceNumber], TotalRecordCount.ToString()));
    }

    /// <summary>
    /// Reports zero batch records for this file type.
    /// </summary>
    protected override int GetTotalBatchRecordCount()
    {
      return 0;
    }

    /// <summary>
    /// The reverify, batch-year, facility-file and earlier-date-range checks all return true
    /// without inspecting anything.
    /// </summary>
    public override bool CheckReverifyOption()
    {
      return true; 
    }

    public override bool CheckBatchYear()
    {
      return true;
    }

    public override bool CheckFacilityFile()
    {
      return true;
    }

    public override bool CheckEarlierDateRange()
    {
      return true;
    }

    /// <summary>
    /// Both folder members report success without looking at or creating the folder on disk.
    /// </summary>
    public override bool CheckFolderExists(string folder)
    {
      return true;
    }

    public override bool CreateFolder(string folder)
    {
      return true;
    }
  }
}

/*
 * Describes where a mapped value comes from in a transmission, with one source kind per format:
 * fixed-width start and length, 1-based delimited field, HL7 path with an optional recode, or
 * WinRecs field key and occurrence. Callers build sources through the static factories or through
 * Factory.Create, which picks the kind from the layout type. Each base Get*Value method throws
 * NotSupportedException, and each nested source overrides only the method for its own format.
 * Asking a source for a value from the wrong kind of transmission therefore fails with a message
 * naming both types.
 */
using System;
using LORLANIX.Common;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Represents the origin of a target value for Interchange mapping.
    /// </summary>
    public abstract class MappingSource
    {
        /// <summary>
        /// Each factory returns a concrete nested subclass typed as MappingSource.
        /// </summary>
        public static MappingSource FixedWidth(int key, string comments, int startIndex, int fieldLength)
        {
            return new FixedWidthMappingSourceImpl(key, comments, startIndex, fieldLength);
        }

        public static MappingSource Delimitted(int key, string comments, int fieldIndex)
        {
            return new DelimittedMappingSourceImpl(key, comments, fieldIndex);
        }

        public static MappingSource HL7(int key, string comments, HPath path, IHL7Recode recode)
        {
            return new HL7MappingSourceImpl(key, comments, path, recode);
        }

        public static MappingSource WinRecs(int key, string comments, string fieldKey, int occurrence, string defaultValue = "")
        {
            return new WinRecsMappingSourceImpl(key, comments, fieldKey, occurrence, defaultValue);
        }

        protected MappingSource(int key, string comments)
        {
            this.Key = key;
            this.Comments = comments;
        }

        /// <summary>
        /// Factory.Create sets this to the layout row's Position for every kind of source.
        /// </summary>
        public int Key { get; }

        public string Comments { get; }

        public virtual string GetFixedWidthValue(Transmission.FixedWidthTransmission transmission)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage(transmission));
        }

        public virtual string GetDelimittedValue(Transmission.DelimittedTransmission transmission)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage(transmission));
        }

        public virtual string GetHL7Value(Transmission.HL7Transmission transmission)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage(transmission));
        }

        public virtual string GetWinRecsValue(Transmission.WinRecsTransmission transmission)
        {
            throw new NotSupportedException(NotSupportedExceptionMessage(transmission));
        }

        /// <summary>
        /// Uses runtime type names: a fixed-width source given an HL7 transmission names
        /// FixedWidthMappingSourceImpl and HL7Transmission.
        /// </summary>
        private string NotSupportedExceptionMessage(Transmission transmission)
        {
            return $"A mapping source of type {GetType().Name} does not support getting a value from a transmission of type {transmission.GetType().Name}.";
        }

        #region Supporting Classes
        /// <summary>
        /// Private concrete type behind MappingSource.Delimitted; it adds nothing to its base.
        /// </summary>
        private class DelimittedMappingSourceImpl : DelimittedMappingSource
        {
            public DelimittedMappingSourceImpl(int key, string comments, int fieldIndex) : base(key, comments, fieldIndex)
            { }
        }

        public abstract class DelimittedMappingSource : MappingSource
        {
            protected DelimittedMappingSource(int key, string comments, int fieldIndex) : base(key, comments)
            {
                this.FieldIndex = fieldIndex;
            }

            public int FieldIndex { get; }

            /// <summary>
            /// FieldIndex is 1-based, so FieldIndex 3 reads fields[2]. An index of 0 or less, an
            /// index past the last field, or a null field all yield "". The result is always
            /// trimmed, so "  AB " comes back as "AB".
            /// </summary>
            public override string GetDelimittedValue(Transmission.DelimittedTransmission transmission)
            {
                var fields = transmission.Data;
                var zeroBasedIndex = this.FieldIndex - 1;
                var rawValue = zeroBasedIndex >= fields.Length || zeroBasedIndex < 0 ? "" : fields[zeroBasedIndex] ?? "";
                var result = rawValue.Trim();

                return result;
            }

            public override string ToString()
            {
                return $"(transmission:Delimitted[{this.FieldIndex}])";
            }
        }

        public class Factory
        {
            private readonly IHL7RecodeFactory _hL7RecodeFactory;

            public Factory(IHL7RecodeFactory hL7RecodeFactory)
            {
                _hL7RecodeFactory = hL7RecodeFactory;
            }

            /// <summary>
            /// Tests HL7 first, then fixed-width, then delimited, then batch-out, and returns null
            /// for any type in none of these groups, such as the default value. HL7BatchVisitBO is
            /// not in IsHL7, so it gets a WinRecs source.
            /// </summary>
            public MappingSource Create(LayoutType layoutType, LayoutDbRow layoutRow)
            {
                if (layoutType.IsHL7())
                {
                    var path = HPath.Create(
                        layoutRow.Segment,
                        layoutRow.SetID,
                        layoutRow.FieldID,
                        layoutRow.Repeat,
                        layoutRow.Component,
                        layoutRow.SubComponent,
                        false);
                    // A missing RecodeHL7 becomes id 0; with no recode factory the recode stays
                    // null, and the source then returns raw HL7 values.
                    var recodeId = layoutRow.RecodeHL7.HasValue ? (int)layoutRow.RecodeHL7.Value : 0;
                    var recode = _hL7RecodeFactory?.Create(recodeId);
                    return MappingSource.HL7(layoutRow.Position, layoutRow.Comments, path, recode);
                }
                else if (layoutType.IsFixedWidthLayout())
                {
                    // Position serves both as the key and as the start index.
                    return MappingSource.FixedWidth(layoutRow.Position, layoutRow.Comments, layoutRow.Position, layoutRow.FieldLen);
                }
                else if (layoutType.IsDelimitedLayout())
                {
                    // Position is both the key and the 1-based field index, so a row at position 4
                    // reads the fourth delimited field.
                    return MappingSource.Delimitted(layoutRow.Position, layoutRow.Comments, layoutRow.Position);
                }
                else if (layoutType.IsBatchOut())
                {
                    // No default value is passed, so this source falls back to "" when the lookup
                    // yields nothing.
                    return MappingSource.WinRecs(layoutRow.Position, layoutRow.Comments, layoutRow.FieldKey, layoutRow.Occurrence);
                }

                return null;
            }
        }

        private class FixedWidthMappingSourceImpl : FixedWidthMappingSource
        {
            public FixedWidthMappingSourceImpl(int key, string comments, int startIndex, int fieldLength) : base(key, comments, startIndex, fieldLength)
            { }
        }

        public abstract class FixedWidthMappingSource : MappingSource
        {
            protected FixedWidthMappingSource(int key, string comments, int startIndex, int fieldLength) : base(key, comments)
            {
                this.StartIndex = startIndex;
                this.FieldLength = fieldLength;
            }

            public int StartIndex { get; }

            public int FieldLength { get; }

            public override string GetFixedWidthValue(Transmission.FixedWidthTransmission transmission)
            {
                // Takes the substring at StartIndex for FieldLength through SafeSubstring, then
                // trims it.
                var result = transmission.Data.SafeSubstring(this.StartIndex, this.FieldLength, true).Trim();

                return result;
            }

            public override string ToString()
            {
                return $"(transmission:FixedWidth[{this.StartIndex},{this.FieldLength}])";
            }
        }

        public class HL7MappingSourceImpl : HL7MappingSource
        {
            public HL7MappingSourceImpl(int key, string comments, HPath path, IHL7Recode recode) : base(key, comments, path, recode)
            { }
        }

        /// <summary>
        /// A mapping source based on an HL7 transmission.
        /// </summary>
        public abstract class HL7MappingSource : MappingSource
        {
            /// <summary>
            /// The HL7 explicit-null marker, a field made of two double-quote characters.
            /// </summary>
            public const string HL7_NULLIFIER = @"""""";

            protected HL7MappingSource(int key, string comments, HPath path, IHL7Recode recode) : base(key, comments)
            {
                this.Path = path;
                this.Recode = recode;
            }

            public HPath Path { get; }

            public IHL7Recode Recode { get; }

            /// <summary>
            /// 0 when no recode is attached.
            /// </summary>
            public int RecodeId => Recode?.Id ?? 0;
            public string Segment => Path.Segment;

            public int SetID => Path.SetKey;

            public int HL7FieldID => Path.Field;

            public int FieldOccurrence => Path.Repeat;

            public int Component => Path.Component;

            public int SubComponent => Path.SubComponent;

            /// <summary>
            /// Joins the segment and field number with a dot, so segment "PID" with field 5 gives
            /// "PID.5"; a blank or whitespace segment gives "".
            /// </summary>
            public string SegmentField
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(Segment))
                    {
                        return $"{Segment}.{HL7FieldID}";
                    }

                    return "";
                }
            }

            /// <summary>
            /// Reads the value at Path, then passes it through the recode when one is attached. The
            /// recode gets the message, SetID, the value, the module type and the process event as
            /// parameters. A value equal to the null marker skips the recode and is returned as is,
            /// so an explicit HL7 null is never rewritten.
            /// </summary>
            public override string GetHL7Value(Transmission.HL7Transmission transmission)
            {
                var message = transmission.Data;
                var value = message.GetValue(this.Path);

                if (value != HL7_NULLIFIER && this.Recode != null)
                {
                    try
                    {
                        var mt = transmission.ModuleType;
                        var pe = transmission.ProcessEvent;
                        var recodeParameters = HL7RecodeParameters.CreateParameters(message, SetID, value, mt, pe);
                        value = Recode.Execute(recodeParameters);
                    }
                    catch
                    {
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                        throw;
                    }
                }

                return value;
            }

            public override string ToString()
            {
                // The recode part is appended only when a recode exists, giving
                // "(transmission:HL7[path] ==> (recode))".
                string recodeSegment = "";
                if (Recode != null)
                {
                    recodeSegment = $" ==> ({Recode})";
                }
               
                return $"(transmission:HL7[{this.Path}]{recodeSegment})";
            }
        }

        private class WinRecsMappingSourceImpl : WinRecsMappingSource
        {
            public WinRecsMappingSourceImpl(int key, string comments, string fieldKey, int occurrence, string defaultValue) : base(key, comments, fieldKey, occurrence, defaultValue)
            { }
        }

        /// <summary>
        /// A mapping source based on a WinRecs transmission.
        /// </summary>
        public abstract class WinRecsMappingSource : MappingSource
        {
            protected WinRecsMappingSource(int key, string comments, string fieldKey, int occurrence, string defaultValue) : base(key, comments)
            {
                this.FieldKey = fieldKey;
                this.Occurrence = occurrence;
                this.DefaultValue = defaultValue;
            }

            public string FieldKey { get; }

            public int Occurrence { get; }

            public string DefaultValue { get; }

            /// <summary>
            /// Only a FieldKey beginning with "FK" is looked up in the data. Any other key, or a
            /// lookup that yields null or "", falls back to DefaultValue, and to "" when that is
            /// null.
            /// </summary>
            public override string GetWinRecsValue(Transmission.WinRecsTransmission transmission)
            {
                var result = "";

                if (this.FieldKey.StartsWith("FK"))
                {
                    result = transmission.Data.GetInterfaceOutValue(this.FieldKey, this.Occurrence);
                }

                if (string.IsNullOrEmpty(result))
                {
                    result = this.DefaultValue ?? "";
                }

                return result;
            }

            public override string ToString()
            {
                return $"(transmission:WinRecs[\"{this.FieldKey}\",{this.Occurrence}])";
            }
        }
        #endregion
    }
}

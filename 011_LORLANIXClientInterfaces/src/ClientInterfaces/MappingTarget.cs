/*
 * Describes where a mapped value lands in one output format: a fixed-width field, a delimited
 * field, a batch HL7 field or a WinRecs record field. Each format has a public abstract nested
 * type holding its settings and a private subclass that only the static factory methods create, so
 * callers get targets through WinRecs, FixedWidth, Delimitted, HL7 or Factory.Create. The
 * formatted variants also implement IMappingTargetFormatted, and each sets exactly one of
 * IsDelimitted, IsFixedWidth and IsBatchHL7 to true. Writing goes through Write, which by default
 * passes the source to the writer.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using LORLANIX.Common;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// The debugger shows each target through its ToString, without quotes.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public abstract class MappingTarget
    {
        /// <summary>
        /// Each factory returns the private implementation for its format, typed as the base class.
        /// </summary>
        public static MappingTarget WinRecs(String key, String fieldKey, int occurrenceNumber, OccurrenceKeyType occurrenceKey, String comments)
        {
            return new WinRecsMappingTargetImpl(key, fieldKey, occurrenceNumber, occurrenceKey, comments);
        }

        public static MappingTarget FixedWidth(String key, String comments, int fieldLength, eElementJustification justification, eElementFormat textFormat)
        {
            return new FixedWidthMappingTargetImpl(key, comments, fieldLength, justification, textFormat);
        }

        public static MappingTarget Delimitted(String key, String comments, int fieldLength, eElementJustification justification, eElementFormat textFormat)
        {
            return new DelimittedMappingTargetImpl(key, comments, fieldLength, justification, textFormat);
        }

        public static MappingTarget HL7(String key, String comments, HPath path,  int fieldLength, eElementJustification justification, eElementFormat textFormat)
        {
            return new HL7MappingTargetImpl(key, comments, path, fieldLength, justification, textFormat);
        }

        /// <summary>
        /// The constructor is protected, so only the nested variants can derive from this class;
        /// every format shares the key and comments.
        /// </summary>
        protected MappingTarget(String key, String comments)
        {
            Key = key;
            Comments = comments;
        }

        public String Key { get; }

        public String Comments { get; }

        /// <summary>
        /// The default write hands the source straight to the writer and leaves all format handling
        /// to the writer implementation.
        /// </summary>
        public virtual void Write(IMappingTargetWriter writer, MappingSource source)
        {
            writer.Write(source);
        }

        /// <summary>
        /// Delimited targets do not override this method, so they report through this text.
        /// </summary>
        public override String ToString()
        {
            return "(target:Delimitted[???])";
        }

        /// <summary>
        /// Private concrete type behind the Delimitted factory; outside code sees only the abstract
        /// DelimittedMappingTarget.
        /// </summary>
        private class DelimittedMappingTargetImpl : DelimittedMappingTarget
        {
            public DelimittedMappingTargetImpl(String key, String comments, int fieldLength, eElementJustification justification, eElementFormat textFormat) : base(key, comments, fieldLength, justification, textFormat)
            {
            }
        }

        /// <summary>
        /// Settings for a delimited field: length, justification and text format, with flags that
        /// mark it as delimited.
        /// </summary>
        public abstract class DelimittedMappingTarget : MappingTarget, IMappingTargetFormatted
        {
            protected DelimittedMappingTarget(String key, String comments, int fieldLength, eElementJustification justification, eElementFormat textFormat) : base(key, comments)
            {
                FieldLength = fieldLength;
                Justification = justification;
                TextFormat = textFormat;
            }

            public int FieldLength { get; }

            public eElementJustification Justification { get; }

            public eElementFormat TextFormat { get; }

            public bool IsDelimitted => true;

            public bool IsFixedWidth => false;

            public bool IsBatchHL7 => false;
        }

        /// <summary>
        /// Builds a target from a layout row, choosing the kind of target by the layout type rather
        /// than by the row's contents.
        /// </summary>
        public class Factory
        {
            public MappingTarget? Create(LayoutType type, LayoutDbRow row)
            {
                // The three outgoing layout types are tested before IsIncoming, so their formatted
                // targets take precedence over that check, and any other incoming type becomes a
                // WinRecs target.
                if (type == LayoutType.FixedVisitBO)
                {
                    // Shouldn't need to extract all these things from row parameter.  Indicative of the problem that we're passing what is essentially a raw database record down to the layer of the database.
                    return FixedWidth(row.IndexKey, row.Comments, row.FieldLen, row.Justification, row.TextFormat);
                }
                if (type == LayoutType.DelimitVisitBO)
                {
                    // Shouldn't need to extract all these things from row parameter.  Indicative of the problem that we're passing what is essentially a raw database record down to the layer of the database.
                    return Delimitted(row.IndexKey, row.Comments, row.FieldLen, row.Justification, row.TextFormat);
                }
                if (type == LayoutType.HL7BatchVisitBO)
                {
                    // Copies the row's segment, set ID, field, repeat, component and subcomponent
                    // into the HPath carried by the HL7 target.
                    HPath path = new HPath(row.Segment, row.SetID, row.FieldID, row.Repeat, row.Component, row.SubComponent, false);
                    return HL7(row.IndexKey, row.Comments, path, row.FieldLen, row.Justification, row.TextFormat);
                }
                if (type.IsIncoming())
                {
                    return WinRecs(row.IndexKey, row.FieldKey, row.Occurrence, row.OccurrenceKey, row.Comments);
                }
                // A layout type that matches none of the cases produces null, so callers must
                // handle a missing target.
                return null;
            }
        }

        private class FixedWidthMappingTargetImpl : FixedWidthMappingTarget
        {
            public FixedWidthMappingTargetImpl(String key, String comments, int fieldLength, eElementJustification justification, eElementFormat textFormat) : base(key, comments, fieldLength, justification, textFormat)
            {
            }
        }

        /// <summary>
        /// Settings for a fixed-width field. It mirrors the delimited variant but is flagged as
        /// fixed width and has its own ToString.
        /// </summary>
        public abstract class FixedWidthMappingTarget : MappingTarget, IMappingTargetFormatted
        {
            protected FixedWidthMappingTarget(String key, String comments, int fieldLength, eElementJustification justification, eElementFormat textFormat) : base(key, comments)
            {
                FieldLength = fieldLength;
                Justification = justification;
                TextFormat = textFormat;
            }

            public int FieldLength { get; }
            
            public eElementJustification Justification { get; }

            public eElementFormat TextFormat { get; }

            public bool IsDelimitted => false;

            public bool IsFixedWidth => true;

            public bool IsBatchHL7 => false;

            public override String ToString()
            {
                return "(target:Fixed[???,???])";
            }
        }


        private class HL7MappingTargetImpl : HL7MappingTarget
        {
            public HL7MappingTargetImpl(String key, String comments, HPath path, int fieldLength, eElementJustification justification, eElementFormat textFormat) : base(key, comments, path, fieldLength, justification, textFormat)
            {
            }
        }

        /// <summary>
        /// Batch HL7 target: adds the HPath to the formatting settings and reports IsBatchHL7.
        /// </summary>
        public abstract class HL7MappingTarget : MappingTarget, IMappingTargetFormatted
        {
            protected HL7MappingTarget(String key, String comments, HPath path, int fieldLength, eElementJustification justification, eElementFormat textFormat) : base(key, comments)
            {
                Path = path;
                FieldLength = fieldLength;
                Justification = justification;
                TextFormat = textFormat;
            }

            public HPath Path { get; }
            public bool IsDelimitted => false;

            public bool IsFixedWidth => false;

            public bool IsBatchHL7 => true;

            public int FieldLength { get; }
            
            public eElementJustification Justification { get; }

            public eElementFormat TextFormat { get; }

            public override void Write(IMappingTargetWriter writer, MappingSource source)
            {
            }

            public override String ToString()
            {
                return $"(target:HL7[{Path}])";
            }
        }

        /// <summary>
        /// Target inside a WinRecs record, addressed by field key and occurrence number rather than
        /// by formatting settings, so it does not implement IMappingTargetFormatted.
        /// </summary>
        public abstract class WinRecsMappingTarget : MappingTarget
        {
            protected WinRecsMappingTarget(String key, String fieldKey, int occurrenceNumber, OccurrenceKeyType occurrenceKey, String comments) : base(key, comments)
            {
                FieldKey = fieldKey;
                OccurrenceNumber = occurrenceNumber;
                OccurrenceKey = occurrenceKey;
            }

            public String FieldKey { get; }

            /// <summary>
            /// Recomputed from FieldKey on every read.
            /// </summary>
            public int FieldID => GetFieldID(FieldKey);

            public int OccurrenceNumber { get; }

            public OccurrenceKeyType OccurrenceKey { get; }
            /// <summary>
            /// Only OccurrenceKeyType.Yes counts as having an occurrence key, and only
            /// AlwaysCreateOccurrence counts as the special kind.
            /// </summary>
            public bool HasOccurrenceKey => OccurrenceKey == OccurrenceKeyType.Yes;
            public bool HasSpecialOccurrenceKey => OccurrenceKey == OccurrenceKeyType.AlwaysCreateOccurrence;

            // Field key formats: invalidkey, 001, fk001
            static int GetFieldID(string fieldKey)
            {
                // For "FK012" the prefix is "FK" and the rest is "012", which TryParse turns into
                // 12 once IsNumber accepts it. "001" and "fk001" fail the case-sensitive prefix
                // test and give 0, and a one-character key gives a one-character prefix, so it
                // also gives 0.
                var invalidFieldID = fieldKey.SafeSubstring(0, 2);
                var actualFieldID = fieldKey.SafeSubstring(2);                  // whether actual ID is numeric or not
                var fieldID = 0;

                // Parses only when the prefix is "FK" and the rest is numeric; otherwise the ID
                // stays 0, and a failed parse leaves 0.
                if (invalidFieldID == "FK" && actualFieldID.IsNumber())
                {
                    int.TryParse(actualFieldID, out fieldID);
                }
                return fieldID;
            }

            public override string ToString()
            {
                // Shows the field key in quotes followed by the occurrence number, for example
                // (target:WinRecs["FK012",2]).
                return $"(target:WinRecs[\"{FieldKey}\",{OccurrenceNumber}])";
            }
        }

        private class WinRecsMappingTargetImpl : WinRecsMappingTarget
        {
            public WinRecsMappingTargetImpl(string key, string fieldKey, int occurrenceNumber, OccurrenceKeyType occurrenceKey, String comments) : base(key, fieldKey, occurrenceNumber, occurrenceKey, comments)
            {
            }
        }
    }
}

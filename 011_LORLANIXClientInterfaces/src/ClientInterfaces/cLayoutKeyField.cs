using System.Linq;


namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// The layout key defines a list of fields that will populate a key (typically some sequence
    /// of fields from the first repeat), and the sequence in all the key fields combined against
    /// which to check the key and act on the key (create/lookup client by this key).
    /// 
    /// Note that occurrences in this object, while needed to build a key, are ignored and
    /// assumed to all be from the first occurrence -- if this is incorrect, then this entire
    /// object needs to be a structure organized by FileType, record type, repeatnum, and
    /// subrepeatnum as dictionaries of dictionaries... currently it is Fields.
    /// key = dictionary of list of fields, by key string
    /// </summary>
    public class cLayoutKeyField : ILayoutKeyField
    {
        /// <summary>
        /// Immutable after construction; no argument is validated, so a null field key or any
        /// occurrence number is stored as given.
        /// </summary>
        public cLayoutKeyField(string fieldKey, int occurrenceNumber, int sequence, bool checkKey, bool ignoreIfBlank)
        {
            this.FieldKey = fieldKey;
            this.OccurrenceNumber = occurrenceNumber;
            this.Sequence = sequence;
            this.CheckKey = checkKey;
            this.IgnoreIfBlank = ignoreIfBlank;
        }

        public string FieldKey { get; private set; }

        public int OccurrenceNumber { get; private set; }

        public int Sequence { get; private set; }

        public bool CheckKey { get; private set; }

        public bool IgnoreIfBlank { get; private set; }

        public override string ToString()
        {
            // IgnoreIfBlank is left out of the text; a null key prints as NULL_FIELD_KEY so the
            // output never shows an empty name.
            return string.Format("{0};Occ={1};Seq={2};Chk={3}", this.FieldKey ?? "NULL_FIELD_KEY", this.OccurrenceNumber, this.Sequence, this.CheckKey);
        }
    }
}

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Object for storing value(s) for a field.
    /// </summary>
    public class cImportBuffer
    {
        /// <summary>
        /// Initialize with field key and value.
        /// </summary>
        /// <param name="fieldKey">Field key.</param>
        /// <param name="value">Field value.</param>
        public cImportBuffer(string fieldKey, string value)
        {
            // Key and value are fixed once constructed; a changed value needs a new buffer.
            FieldKey = fieldKey;
            FieldValue = value;
        }
        /// <summary>
        /// Field key.
        /// </summary>
        public string FieldKey
        { 
            get; 
            private set; 
        }
        /// <summary>
        /// Field value.
        /// </summary>
        public string FieldValue 
        { 
            get; 
            private set; 
        }
    }
}

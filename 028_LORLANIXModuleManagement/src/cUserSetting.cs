using LORLANIX.ClassInterfaces;


namespace LORLANIX.ModuleManagement
{
    internal class cUserSetting : IUserSetting
    {
        internal cUserSetting()
        {
            Original = "";
            Key = "";
            Value = "";
        }

        private string Original { get; set; }
        /// <summary>
        /// Only Fill sets Original. A setting created through the indexer keeps Original as "", so
        /// any non-empty value counts as updated.
        /// </summary>
        public bool IsUpdated
        {
            get { return Value != Original; }
        }

        public string Key { get; set; }
        public string Value { get; set; }

        public void Fill(string key, string value)
        {
            Key = key;
            // Sets the baseline the saver compares against.
            Original = value;   // Used to see if the value is updated in the db during save
            Value = value;
        }
    }
}

namespace System.Windows.Forms
{
    /// <summary>
    /// An item of the client's combo boxes (institution, care type, batch period, edit library, ...):
    /// Key is the record id, Code the value the screens read back (cGetWinRecsComboBoxValue), and the
    /// description is what the box shows. Written from its callers (new WRComboBoxItem(key, code,
    /// description); cGet/cSetWinRecsComboBoxKey/Value).
    /// </summary>
    public class WRComboBoxItem
    {
        public WRComboBoxItem(int key, string code, string description)
        {
            Key = key;
            Code = code;
            this.description = description;
        }

        private readonly string description;

        public int Key { get; private set; }
        public string Code { get; private set; }

        public override string ToString()
        {
            return description;
        }
    }
}

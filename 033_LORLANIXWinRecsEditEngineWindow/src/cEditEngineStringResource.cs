/*
 * Serves display strings loaded from a data set and looked up by numeric resource ID. The
 * constructor copies each row's RecordID and StringE into a dictionary keyed by the ID's text
 * form. Every typed indexer casts its enum to int and ends in GetStringResource, which returns an
 * empty string for unknown IDs.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cEditEngineStringResource : IStringResource
    {

        #region private Variables

        private Dictionary<string, string> stringResourceList;

        #endregion

        #region properties

        private IProfile Profile { get; set; }

        #endregion

        #region indexers

        public string this[eStringResourceCaptions key] => this[(int)key];

        public string this[eStringResourceMenus key] => this[(int)key];
        public string this[eStringResourceLabels key] => this[(int)key];

        public string this[eStringResourceButtons key] => this[(int)key];

        public string this[eStringResourceMessages key] => this[(int)key];

        /// <summary>
        /// Text keys go through cCommonMethods.ParseInteger first, so they reach the same entries
        /// as the enum indexers.
        /// </summary>
        public string this[string key] => this[cCommonMethods.ParseInteger(key)];


        private string this[int key] => GetStringResource(key);

        #endregion


        #region Constructors

        public cEditEngineStringResource(IProfile profile, DataSet dataSet)
        {
            Profile = profile;
            // The data set is disposed when construction ends, so callers must not reuse it
            // afterwards.
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NULL_DATA_SET, "Could not find record to load string resource");

                stringResourceList = new Dictionary<string, string>();

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    Include(cCommonMethods.ParseInteger(dataRow["RecordID"].ToString()), dataRow["StringE"].ToString());
                }
            }
        }

        #endregion

        #region private methods
        private string Include(int recordID, string stringValue)
        {
            var key = recordID.ToString();
            // When RecordIDs repeat, the first row's string is kept and later ones are ignored.
            if (!stringResourceList.ContainsKey(key))  stringResourceList.Add(key, stringValue);
            return stringValue;
        }

        private string GetStringResource(int key)
        {
            var skey = key.ToString();
            return stringResourceList.ContainsKey(skey) ? stringResourceList[skey] : "";
        }

        #endregion
    }
}

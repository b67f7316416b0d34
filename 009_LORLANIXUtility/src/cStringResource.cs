/*
 * Caches every localized string row in memory and answers lookups by enum key in the current
 * profile's language. The constructor loads all rows once. Each lookup reads the language code
 * from the profile at call time, so a language change takes effect without reloading.
 */
using System.Collections.Generic;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
  public class cStringResource : IStringResource  // Includes mulitlanguages
  {
    /// <summary>
    /// Each key is the language ID text followed by the record ID text; for example, language 1 and
    /// record 23 give '123'.
    /// </summary>
    private Dictionary<string, string> stringResourceList;
    private IProfile Profile { get; set; }

    public cStringResource(IProfile profile, DataSet dataSet)
    {
      Profile = profile;
      Fill(dataSet);
    }

    public string this[eStringResourceCaptions key] { get { return this[(int)key]; } }

    public string this[eStringResourceMenus key] { get { return this[(int)key]; } }

    public string this[eStringResourceLabels key] { get { return this[(int)key]; } }

    public string this[eStringResourceButtons key] { get { return this[(int)key]; } }

    public string this[eStringResourceMessages key] { get { return this[(int)key]; } }

    public string this[string key] { get { return ""; } }

    /// <summary>
    /// Every enum indexer ends up here by casting to int, so enum values must equal the RecordID
    /// values stored in the table.
    /// </summary>
    private string this[int key] { get { return GetStringResource(key); } }

    private void Fill(DataSet dataSet)
    {
      // Takes ownership of the DataSet and disposes it. A null or empty result throws, so
      // construction fails rather than producing an empty cache.
      using (dataSet)
      {
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
          throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record to load string resource");
        
        stringResourceList = new Dictionary<string, string>();

        foreach (DataRow r in dataSet.Tables[0].Rows)
          Include(cCommonMethods.ParseInteger(r["LanguageID"].ToString()), cCommonMethods.ParseInteger(r["RecordID"].ToString()), r["StringValue"].ToString());
      }
    }

    private string Include(int languageID, int recordID, string stringValue)
    {
      string k = languageID.ToString() + recordID.ToString();

      // When two rows give the same key, the first one loaded is kept.
      if (!stringResourceList.ContainsKey(k))
        stringResourceList.Add(k, stringValue);

      return stringValue;
    }

    private string GetStringResource(int key)
    {
      string languageID = Profile.GetProfileElement(eProfileElement.LanguageCode);
      // An empty language code falls back to language 1, and a missing key returns empty text
      // rather than throwing.
      if (languageID.Length == 0)
        languageID = "1";

      string k = languageID + key.ToString();

      if (stringResourceList.ContainsKey(k))
        return stringResourceList[k];

      return "";
    }

  }
}

/*
 * Holds a user's profile elements keyed by eProfileElement and writes changed ones back one key at
 * a time. Build reloads the map from the first table of a data set, and the indexer edits loaded
 * values. Save persists a key only when its value differs from the one loaded.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal class cUserElements : IProfileElements
{
    private Dictionary<eProfileElement, IProfileElement> dictionary;

    internal cUserElements(long userID)
    {
        UserID = userID;
        RegionLink = 0;
        HospitalLink = 0;
        InstitutionLink = 0;
        dictionary = new Dictionary<eProfileElement, IProfileElement>();
    }

    internal void Build(DataSet dataSet)
    {
        // Any exception, such as a null data set or a missing column, is swallowed, which leaves
        // the map empty or partly filled.
        try
        {
            // Clearing first means each Build replaces the previous contents, even if reading the
            // new data set then fails.
            dictionary.Clear();
            using (dataSet)
            {
                for (var counter = 0; counter < dataSet.Tables[0].Rows.Count; counter++)
                {
                    if (cCommonMethods.IsEnum(typeof(eProfileElement), dataSet.Tables[0].Rows[counter]["KeyCode"].ToString()))
                    {
                        var key =
                            (eProfileElement) cCommonMethods.ParseEnum(typeof(eProfileElement),
                                dataSet.Tables[0].Rows[counter]["KeyCode"].ToString());
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, new cUserElement());
                        }

                        dictionary[key].Fill(dataSet.Tables[0].Rows[counter]["KeyValue"].ToString());
                    }
                }
            }
        }
        catch
        {
            // ignored
        }
    }

    #region IProfileElements Members

    public long UserID { get; private set; }

    public long RegionLink { get; private set; }

    public long HospitalLink { get; private set; }

    public long InstitutionLink { get; private set; }
    public string this[eProfileElement key]
    {
        get
        {
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key].Value;
            }

            return "";
        }
        set
        {
            // Unlike the region and institution collections, this setter does not add keys.
            // Assigning a key that Build did not load throws KeyNotFoundException.
            dictionary[key].Value = value;
        }
    }

    public bool CheckKey(eProfileElement key)
    {
        return dictionary.ContainsKey(key);
    }

    public bool CheckValue(eProfileElement key)
    {
        return dictionary.ContainsKey(key) && dictionary[key].Value.Trim().Length > 0;
    }

    public void Save(eProfileElement key)
    {
        // Unloaded or unchanged keys cause no write, and the key is sent as its GetStringValue
        // text.
        if (dictionary.ContainsKey(key) && dictionary[key].IsUpdated)
        {
            cSaveUserElement.Execute(UserID, key.GetStringValue(), dictionary[key].Value);
        }
    }

    #endregion
}

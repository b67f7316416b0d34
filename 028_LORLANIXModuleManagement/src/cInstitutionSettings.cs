/*
 * Keeps institution settings keyed by the raw KeyCode string, built from KeyCode/KeyValue rows.
 * The indexer reads and writes values, and Check tests whether a key was loaded or set.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal class cInstitutionSettings : IProfileSettings
{
    private Dictionary<string, IProfileSetting> dictionary;

    internal cInstitutionSettings(DataRow[] rows)
    {
        Build(rows);
    }

    internal void Build(DataRow[] rows)
    {
        dictionary = new Dictionary<string, IProfileSetting>();
        // Unlike the element collections, there is no null check here, so rows must not be null.
        for (var i = 0; i < rows.Count(); i++)
        {
            // Only codes that name an eProfileElement are kept. The string itself is the key, so
            // lookups must match its exact spelling, and a repeated code keeps the last row's
            // value.
            if (cCommonMethods.IsEnum(typeof(eProfileElement), rows[i]["KeyCode"].ToString()))
            {
                var key = rows[i]["KeyCode"].ToString();
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, new cInstitutionSetting());
                }

                dictionary[key].Fill(rows[i]["KeyValue"].ToString());
            }
        }
    }

    #region IProfileSettings Members

    public string this[string key]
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
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, new cInstitutionSetting());
            }

            dictionary[key].Value = value;
        }
    }

    public bool Check(string key)
    {
        return dictionary.ContainsKey(key);
    }

    public void Save(string key)
    {
    }

    #endregion
}

/*
 * Holds one institution's profile elements as a map from eProfileElement to an element object that
 * remembers its loaded value. Build fills the map from KeyCode/KeyValue rows. The indexer reads or
 * writes values, and CheckKey and CheckValue test for a present key or a non-blank value.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement;

internal class cInstitutionElements : IProfileElements
{
    private Dictionary<eProfileElement, IProfileElement> dictionary;

    internal cInstitutionElements(DataRow[] rows)
    {
        Build(rows);
    }

    internal void Build(DataRow[] rows)
    {
        dictionary = new Dictionary<eProfileElement, IProfileElement>();
        // Null rows give an empty map rather than an error.
        if (rows == null)
        {
            return;
        }

        for (var i = 0; i < rows.Count(); i++)
        {
            // Rows whose KeyCode is not an eProfileElement name are skipped. When a code repeats,
            // Fill runs again on the same entry, so the last row's value wins.
            if (cCommonMethods.IsEnum(typeof(eProfileElement), rows[i]["KeyCode"].ToString()))
            {
                var key = (eProfileElement)cCommonMethods.ParseEnum(typeof(eProfileElement),
                    rows[i]["KeyCode"].ToString());
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, new cInstitutionElement());
                }

                dictionary[key].Fill(rows[i]["KeyValue"].ToString());
            }
        }
    }

    #region IProfileElements Members

    public string this[eProfileElement key]
    {
        get
        {
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key].Value;
            }

            // Missing keys read as an empty string, never null.
            return "";
        }
        set
        {
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, new cInstitutionElement());
            }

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
    }

    #endregion
}

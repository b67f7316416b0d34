/*
 * Caches a text-to-text lookup that cFetchNurseAreaSitesGALNEVIK fetches once when the object is
 * built. Each row's first column is the key and its second column the value, and an unknown key
 * returns an empty string instead of throwing.
 */
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;

public class cNurseAreaSitesGALNEVIK
{
    private Dictionary<string,string> dictionary;
    public cNurseAreaSitesGALNEVIK()
    {
        dictionary = new Dictionary<string, string>();
        Build();
    }

    public string this[string key]
    {
        get
        {
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key];
            }
            else
            {
                return "";
            }
        }
    }

    public void Build()
    {
        cFetchNurseAreaSitesGALNEVIK.Execute(( DataRow row ) =>
        {
            // A repeated key keeps the value of the first row seen.
            if (!dictionary.ContainsKey(row[0].ToString()))
            {
                dictionary.Add( row[ 0 ].ToString(), row[ 1 ].ToString() );
            }
        });
    }
}

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement;

/// <summary>
/// Hospital elements keyed by eProfileElement, plus an optional privacy message from HOSP_Message.
/// </summary>
internal class cHospitalElements : IProfileElements
{
    private Dictionary<eProfileElement, IProfileElement> dictionary;

    internal cHospitalElements(DataRow[] rows, DataRow[] privacyMessage)
    {
        Build(rows, privacyMessage);
    }

    internal void Build(DataRow[] rows, DataRow[] privacyMessage)
    {
        dictionary = new Dictionary<eProfileElement, IProfileElement>();
        // A null rows array returns before the privacy message is applied, so that message is
        // dropped as well.
        if (rows == null)
        {
            return;
        }

        for (var i = 0; i < rows.Count(); i++)
        {
            if (cCommonMethods.IsEnum(typeof(eProfileElement), rows[i]["KeyCode"].ToString()))
            {
                var key = (eProfileElement)cCommonMethods.ParseEnum(typeof(eProfileElement),
                    rows[i]["KeyCode"].ToString());
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, new cHospitalElement());
                }

                dictionary[key].Fill(rows[i]["KeyValue"].ToString());
            }
        }
        // Only the first message row is used. A PrivacyMessage already present from the element
        // rows takes precedence over the message table.
        if (privacyMessage != null && privacyMessage.Count() > 0)
        { 
            if (!dictionary.ContainsKey(eProfileElement.PrivacyMessage))
            {
                dictionary.Add(eProfileElement.PrivacyMessage, new cHospitalElement());
                dictionary[eProfileElement.PrivacyMessage].Fill(privacyMessage[0]["PrivacyMessage"].ToString());
            }
        }
    }

    #region IProfileElements Members

    /// <summary>
    /// A missing key reads as an empty string. Setting a missing key adds a new element for it.
    /// </summary>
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
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, new cHospitalElement());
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

    /// <summary>
    /// Does nothing, so hospital element changes are never persisted.
    /// </summary>
    public void Save(eProfileElement key)
    {
    }

    #endregion
}

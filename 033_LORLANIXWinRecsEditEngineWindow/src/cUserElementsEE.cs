/*
 * Holds a user's own profile elements keyed by eProfileElement and writes single elements back to
 * the database. Build reloads the dictionary from a data set's first table, keeping only rows
 * whose KeyCode names an eProfileElement member. Reading an absent key gives an empty string, and
 * writing a key creates its entry on first use. Save sends the current value of one key through
 * cSaveUserElementEE under this user's ID.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cUserElementsEE : IProfileElements
    {
        private Dictionary<eProfileElement, IProfileElement> dictionary;

        internal cUserElementsEE(long userID)
        {
            UserID = userID;
            RegionLink = 0;
            HospitalLink = 0;
            InstitutionLink = 0;
            dictionary = new Dictionary<eProfileElement, IProfileElement>();
        }

        internal void Build(DataSet dataSet)
        {
            try
            {
                dictionary.Clear();

                // The using block disposes the data set passed in, so Build takes ownership of it.
                using (dataSet)
                {
                    for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                    {
                        // A row with an unknown KeyCode is skipped. If a KeyCode repeats, the
                        // later row overwrites the earlier one, so the last row wins.
                        if (cCommonMethods.IsEnum(typeof(eProfileElement), dataSet.Tables[0].Rows[i]["KeyCode"].ToString()))
                        {
                            eProfileElement key = (eProfileElement)cCommonMethods.ParseEnum(typeof(eProfileElement), dataSet.Tables[0].Rows[i]["KeyCode"].ToString());
                            this[key] = dataSet.Tables[0].Rows[i]["KeyValue"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
        }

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
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, new cUserElementEE());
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
            // Blank or whitespace-only values do not count: a value of " " gives false while
            // CheckKey gives true.
            return dictionary.ContainsKey(key) && dictionary[key].Value.Trim().Length > 0;
        }

        public void Save(eProfileElement key)
        {
            // An absent key is not saved. key.GetStringValue() supplies the KeyCode text that is
            // stored in the row.
            if (dictionary.ContainsKey(key))
            {
                cSaveUserElementEE.Execute(UserID, key.GetStringValue(), dictionary[key].Value);
            }
        }
    }
}

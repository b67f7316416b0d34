/*
 * Holds one hospital's profile elements as a dictionary from eProfileElement to a value wrapper.
 * Build reloads the dictionary from a data set whose first table has KeyCode and KeyValue columns,
 * and it keeps only rows whose KeyCode names an eProfileElement member. The indexer returns an
 * empty string for an absent key and creates an entry on its first write. CheckKey tests only
 * presence, while CheckValue also requires non-blank text. The region and institution links are
 * fixed at 0.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal class cHospitalElementsEE : IProfileElements
    {
        private Dictionary<eProfileElement, IProfileElement> dictionary;

        internal cHospitalElementsEE(long userID, long hospitalLink)
        {
            UserID = userID;
            RegionLink = 0;
            HospitalLink = hospitalLink;
            InstitutionLink = 0;
            dictionary = new Dictionary<eProfileElement, IProfileElement>();
        }

        internal void Build(DataSet dataSet)
        {
            try
            {
                // Build clears the dictionary first, so a rebuild replaces the old contents
                // instead of merging with them. The using block disposes the data set that was
                // passed in, so the caller must not reuse it afterwards.
                dictionary.Clear();

                using (dataSet)
                {
                    for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                    {
                        // A row whose KeyCode is not an eProfileElement name is skipped. If a
                        // KeyCode appears twice, the later row overwrites the earlier one.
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
                    dictionary.Add(key, new cHospitalElementEE());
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
            // Whitespace-only values count as empty: a value of "  " gives false even though
            // CheckKey is true.
            return dictionary.ContainsKey(key) && dictionary[key].Value.Trim().Length > 0;
        }

        public void Save(eProfileElement key)
        {
        }
    }
}

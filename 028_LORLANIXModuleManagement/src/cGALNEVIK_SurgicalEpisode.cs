/*
 * Holds one surgical episode's fields as strings keyed by element and stores them through
 * cGALNEVIK_SaveSurgeryEpisode. Callers set values through the indexer and then call Save. The
 * isDAD flag given at construction is passed to the save unchanged.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    public class cGALNEVIK_SurgicalEpisode
    {
        private Dictionary<eGALNEVIK_SurgicalEpisodeElement, string> elementDictionary;
        private bool IsDAD = true;

        public cGALNEVIK_SurgicalEpisode(bool isDAD)
        {
            elementDictionary = new Dictionary<eGALNEVIK_SurgicalEpisodeElement, string>();
            IsDAD = isDAD;
        }

        ~cGALNEVIK_SurgicalEpisode()
        {
            elementDictionary = null;
        }

        /// <summary>
        /// Set of methods for retrieving and setting the Surgical Episode tuple fields.
        /// </summary>
        public string this[eGALNEVIK_SurgicalEpisodeElement key]
        {
            get
            {
                // Reading an element that was never set returns an empty string, so Save sends ""
                // for any field left unset.
                if (elementDictionary.ContainsKey(key))
                {
                    return elementDictionary[key];
                }
                return ("");
            }
            set
            {
                if (!elementDictionary.ContainsKey(key))
                {
                    elementDictionary.Add(key, value);
                }

                elementDictionary[key] = value;
            }
        }

        /// <summary>
        /// Saves the stored Surgical Episode details into the database.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Only HFID, Surgeon_User_ID, Submission_Identificator and DC_Max_Level are sent.
                // Any exception from the save returns false, as does a false result.
                return cGALNEVIK_SaveSurgeryEpisode.Execute(IsDAD, this[eGALNEVIK_SurgicalEpisodeElement.HFID], this[eGALNEVIK_SurgicalEpisodeElement.Surgeon_User_ID], this[eGALNEVIK_SurgicalEpisodeElement.Submission_Identificator], this[eGALNEVIK_SurgicalEpisodeElement.DC_Max_Level]);
            }
            catch
            {
                return false;
            }
        }
    }
}

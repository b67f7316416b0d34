/*
 * Holds the values of one patient-service row as strings keyed by element and saves them through
 * cGALNEVIK_SavePatientService, passing the isDAD flag through unchanged. Values are set through
 * the indexer before Save.
 */
using System.Collections.Generic;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Summary description for cGALNEVIKSaveNursingArea
    /// </summary>
    public class cGALNEVIK_PatientService
    {
        private Dictionary<eGALNEVIK_PatientServiceElement, string> elementDictionary;
        private bool IsDAD = true;


        public cGALNEVIK_PatientService(bool isDAD)
        {
            elementDictionary = new Dictionary<eGALNEVIK_PatientServiceElement, string>();
            IsDAD = isDAD;
        }


        ~cGALNEVIK_PatientService()
        {
            elementDictionary = null;
        }


        /// <summary>
        /// Missing elements read as an empty string; writes add the element or overwrite it.
        /// </summary>
        public string this[eGALNEVIK_PatientServiceElement key]
        {
            get
            {
                if (elementDictionary.ContainsKey(key))
                    return elementDictionary[key];
                return "";
            }
            set
            {
                if (!elementDictionary.ContainsKey(key))
                    elementDictionary.Add(key, value);
                elementDictionary[key] = value;
            }
        }


        /// <summary>
        /// All six elements must have been set, since the direct dictionary reads throw for a
        /// missing one. That and any other exception are caught and turned into false, and no
        /// message is kept.
        /// </summary>
        public bool Save()
        {
            try
            {
                return cGALNEVIK_SavePatientService.Execute(IsDAD, 
                    elementDictionary[eGALNEVIK_PatientServiceElement.RecordID],
                    elementDictionary[eGALNEVIK_PatientServiceElement.Occurrence],
                    elementDictionary[eGALNEVIK_PatientServiceElement.Move],
                    elementDictionary[eGALNEVIK_PatientServiceElement.SCU],
                    elementDictionary[eGALNEVIK_PatientServiceElement.Planned],
                    elementDictionary[eGALNEVIK_PatientServiceElement.bedCountUpdated]);
            }
            catch
            {
                return false;
            }
        }
    }
}

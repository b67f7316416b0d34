/*
 * Holds one surgical procedure's fields and resolves its CCI code against intervention lookups.
 * Callers set values through the indexer and call LoadIntervention, which fills the intervention
 * map with an optional rubric row and the matching interventions. They then read the map through
 * SurgicalProcedureMapping. LoadIntervention may also fill CCI and CCIDescription from the row
 * whose record ID matches. Save sends thirteen stored fields with the IsDAD flag to
 * cGALNEVIK_SaveSurgeryProcedure, and cGALNEVIK_LookUpTable is the row type of that map.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Definition of a lookup table.
    /// Used for cGALNEVIK_SurgicalProcedure.LoadIntervention eg.
    /// </summary>
    public class cGALNEVIK_LookUpTable
    {
        /// <summary>
        /// RecordID is -1 for a rubric row and the parsed first column for an intervention row.
        /// </summary>
        public long RecordID;
        public string DisplayCode;
        public string UserDescription;
        public string ValidateCode;
        public string ValidFrom;
        public string ValidTo;
    };


    public class cGALNEVIK_SurgicalProcedure
    {
        private Dictionary<eGALNEVIK_SurgicalProcedureElement, string> elementDictionary;
        /// <summary>
        /// Keys run consecutively from 0 in insertion order; a rubric row, when found, takes key 0
        /// and shifts the intervention rows up by one.
        /// </summary>
        private Dictionary<int, cGALNEVIK_LookUpTable> elementIntervention;
        private bool IsDAD = true;

        public cGALNEVIK_SurgicalProcedure(bool isDAD)
        {
            elementDictionary = new Dictionary<eGALNEVIK_SurgicalProcedureElement, string>();
            elementIntervention = new Dictionary<int, cGALNEVIK_LookUpTable>();
            IsDAD = isDAD;
        }

        ~cGALNEVIK_SurgicalProcedure()
        {
            elementIntervention = null;
        }

        /// <summary>
        /// Set of methods for retrieving and setting the Surgical Procedure tuple fields.
        /// </summary>
        public string this[eGALNEVIK_SurgicalProcedureElement key]
        {
            get
            {
                // Unset elements read as an empty string, which LoadIntervention treats as absent
                // through its Length checks.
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
        /// Public access to fetched intervention results.
        /// </summary>
        public Dictionary<int, cGALNEVIK_LookUpTable> SurgicalProcedureMapping
        {
            // Returns the field itself, so entries added by later LoadIntervention calls show up
            // through the same reference.
            get { return elementIntervention; }
        }

        /// <summary>
        /// Lookup table query of intervention codes.
        /// Will populate the elementIntervention which can then be accessed via SurgicalProcedureMapping.
        /// </summary>
        public bool LoadIntervention(string SearchDate)
        {
            DataSet myDataSet;
            int index = 0;

            // Without a CCI code nothing is queried, and the map is left unchanged.
            if (this[eGALNEVIK_SurgicalProcedureElement.CCI].Length == 0)
            {
                return (false);
            }

            try
            {
                myDataSet = cGALNEVIK_GetInterventionRubric.Execute(this[eGALNEVIK_SurgicalProcedureElement.CCI]);
                if (myDataSet != null)
                {
                    if (myDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Only the rubric dataset's first row is used: column 0 becomes both the
                        // display and validate code, and column 1 becomes the description.
                        cGALNEVIK_LookUpTable iResult = new cGALNEVIK_LookUpTable();
                        iResult.RecordID = -1;
                        iResult.DisplayCode = myDataSet.Tables[0].Rows[0][0].ToString();
                        iResult.UserDescription = myDataSet.Tables[0].Rows[0][1].ToString();
                        iResult.ValidateCode = myDataSet.Tables[0].Rows[0][0].ToString();
                        iResult.ValidFrom = "";
                        iResult.ValidTo = "";
                        elementIntervention.Add(index, iResult);
                        index++;
                    }
                    myDataSet.Dispose();
                }
                myDataSet = null;
                myDataSet = cGALNEVIK_GetIntervention.Execute(0, this[eGALNEVIK_SurgicalProcedureElement.CCI], SearchDate, 0);

                // When the exact search finds nothing, a retry value is derived from the code's
                // length. Example: "1.AB.12.CD" loses its dots to leave seven characters, drops
                // one more because it does not start with a dot, and 6 falls in the 5 bucket. A
                // nine-character stripped code gives 8 and tries 7, then 5.
                if (myDataSet.Tables[0].Rows.Count == 0)
                {
                    int i = this[eGALNEVIK_SurgicalProcedureElement.CCI].Replace (".", "").Replace ("-", "").Length;

                    if (i > 1 && this[eGALNEVIK_SurgicalProcedureElement.CCI].Substring(0, 1) != ".")
                        i--;

                    if (i >= 9)
                        i = 9;
                    else if (i >= 7)
                        i = 7;
                    else if (i > 5)
                        i = 5;
                    else
                        i = 0;

                    // The empty result is disposed only when a retry follows. With a bucket of 0
                    // the loop below does not run, and the empty dataset is kept so the read after
                    // it finds zero rows.
                    if (i > 0)
                    {
                        myDataSet.Dispose();
                        myDataSet = null;
                    }
                    // Tries the bucket value and then each value two lower, down to 5, stopping at
                    // the first result with rows. At 5 it stops regardless, so myDataSet is never
                    // left null here.
                    for (int j = i; j >= 5; j -= 2)
                    {
                        myDataSet = cGALNEVIK_GetIntervention.Execute(0, this[eGALNEVIK_SurgicalProcedureElement.CCI], SearchDate, j);

                        if (myDataSet.Tables[0].Rows.Count > 0 || j == 5)
                            break;

                        myDataSet.Dispose();
                        myDataSet = null;
                    }
                }

                for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                {
                    cGALNEVIK_LookUpTable iResult = new cGALNEVIK_LookUpTable();
                    iResult.RecordID = cCommonMethods.ParseLong (myDataSet.Tables[0].Rows[i][0].ToString());
                    iResult.DisplayCode = myDataSet.Tables[0].Rows[i][1].ToString();
                    iResult.UserDescription = myDataSet.Tables[0].Rows[i][2].ToString();
                    iResult.ValidateCode = myDataSet.Tables[0].Rows[i][3].ToString();
                    iResult.ValidFrom = myDataSet.Tables[0].Rows[i][4].ToString();
                    iResult.ValidTo = myDataSet.Tables[0].Rows[i][5].ToString();

                    // Keys continue after the rubric row. Add throws on a key already present, so
                    // a second call on the same instance ends in the catch and returns false.
                    elementIntervention.Add(i + index, iResult);

                    // The stored RecordID is compared as text with the parsed ID, so a stored
                    // "007" does not match 7; a match overwrites CCI and CCIDescription.
                    if (this[eGALNEVIK_SurgicalProcedureElement.RecordID].Length > 0 && this[eGALNEVIK_SurgicalProcedureElement.RecordID] == iResult.RecordID.ToString())
                    {
                        this[eGALNEVIK_SurgicalProcedureElement.CCIDescription] = iResult.UserDescription;
                        this[eGALNEVIK_SurgicalProcedureElement.CCI] = iResult.DisplayCode;
                    }
                }
                myDataSet.Dispose();
                myDataSet = null;

                // ContainsKey rather than Length means a description already set, even to "",
                // skips this lookup; a record ID that is empty or "0" also skips it.
                if (!elementDictionary.ContainsKey(eGALNEVIK_SurgicalProcedureElement.CCIDescription) && this[eGALNEVIK_SurgicalProcedureElement.RecordID].Length > 0 && this[eGALNEVIK_SurgicalProcedureElement.RecordID] != "0")
                {
                    // Queries by record ID with an empty code; columns 1 and 2 of the first row
                    // supply the code and the description.
                    myDataSet = cGALNEVIK_GetIntervention.Execute(cCommonMethods.ParseLong(this[eGALNEVIK_SurgicalProcedureElement.RecordID]), "", SearchDate, 0);

                    if (myDataSet.Tables[0].Rows.Count > 0)
                    {
                        this[eGALNEVIK_SurgicalProcedureElement.CCIDescription] = myDataSet.Tables[0].Rows[0][2].ToString();
                        this[eGALNEVIK_SurgicalProcedureElement.CCI] = myDataSet.Tables[0].Rows[0][1].ToString();
                    }

                    myDataSet = null;
                }

                return (true);
            }
            catch (Exception)
            {
                // Any exception returns false; entries already added to the map before the failure
                // remain.
                myDataSet = null;

                return (false);
            }
        }

        /// <summary>
        /// Saves the stored Surgical Procedure details into the database.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Elements never set are sent as empty strings; any exception returns false.
                return cGALNEVIK_SaveSurgeryProcedure.Execute(IsDAD, this[eGALNEVIK_SurgicalProcedureElement.HFID], this[eGALNEVIK_SurgicalProcedureElement.Productor_User], this[eGALNEVIK_SurgicalProcedureElement.Submission_Identificator], this[eGALNEVIK_SurgicalProcedureElement.Procedure_Text], this[eGALNEVIK_SurgicalProcedureElement.RecordID], this[eGALNEVIK_SurgicalProcedureElement.Procedure_Date], this[eGALNEVIK_SurgicalProcedureElement.Minimum_Severity_Level], this[eGALNEVIK_SurgicalProcedureElement.Most_Severe_Complication_Level], this[eGALNEVIK_SurgicalProcedureElement.Dominant_Dehiscence], this[eGALNEVIK_SurgicalProcedureElement.Surgical_Closure_Technique], this[eGALNEVIK_SurgicalProcedureElement.Repaired_Hernia], this[eGALNEVIK_SurgicalProcedureElement.Anaesthetist_User_ID], this[eGALNEVIK_SurgicalProcedureElement.Procedure_Duration]);
            }
            catch
            {
                return false;
            }
        }
    }
}

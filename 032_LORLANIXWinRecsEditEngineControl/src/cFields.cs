/*
 * Builds the list of fields offered for a module. The constructor runs Fill, which queries the
 * module's field list for the current user's role and stores each row as a cField keyed "FK" plus
 * its FieldID. After those rows, BuildGrouperList appends fixed grouper output fields chosen by
 * module and by profile elements: the province number and the CanHIG or CanCACSON flags. Lookups
 * by an unknown key return null, and enumeration yields the stored cField values.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Enumerates cField values in the dictionary's own order, with no sorting.
    /// </summary>
    public class cFields : IEnumerable<cField>
    {
        /// <summary>
        /// Maps a field key to its descriptor; keys compare case-sensitively, so "FKCMG" and
        /// "fkcmg" would be separate entries.
        /// </summary>
        private Dictionary<string, cField> dictionary;

        internal cFields(ICoreController coreController, eModuleID moduleID)
        {
            dictionary = new Dictionary<string, cField>();

            // The collection is complete once constructed; the arguments are not kept, so a later
            // refill must pass them to Fill again.
            Fill(coreController, moduleID);
        }

        #region Properties
        /// <summary>
        /// The getter returns null for an unknown key rather than throwing. The setter adds or
        /// overwrites and does not check that value.FieldKey matches key.
        /// </summary>
        public cField this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key))
                    return dictionary[key];
                else
                    return null;
            }
            set
            {
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, value);
                }
                else
                {
                    dictionary[key] = value;
                }
            }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Resets the structure to the initial state.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
        }

        /// <summary>
        /// Fills the structure.
        /// </summary>
        /// <param name="coreController">The core controller.</param>
        /// <param name="moduleID">The passed Module ID.</param>
        public void Fill(ICoreController coreController, eModuleID moduleID)
        {
            // Clear empties the old map and the next line replaces it with a new instance, so
            // every Fill starts from no entries.
            Clear();

            dictionary = new Dictionary<string, cField>();

            // Which fields come back depends on the module and on the role of the user in the core
            // controller's current detail.
            DataSet dataset = cFetchModuleFieldList.Execute(moduleID, coreController.CoreControlDetail.User.UserProfile.RoleID);

            // The using disposes the data set on every path, including the early return.
            using (dataset)
            {
                // With no data set or no rows the method returns before BuildGrouperList, so
                // grouper fields appear only when at least one module field came back.
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                    return;

                foreach (DataRow dr in dataset.Tables[0].Rows)
                {
                    // Each row becomes a cField keyed "FK" + FieldID, so FieldID 12 gives "FK12".
                    // MultipleIndex and DataType are parsed with ParseInteger and the type number
                    // is cast to eeFieldDataType; a repeated FieldID makes Add throw.
                    dictionary.Add("FK" + dr["FieldID"].ToString(), new cField("FK" + dr["FieldID"].ToString(), dr["Header_User"].ToString(), cCommonMethods.ParseInteger(dr["MultipleIndex"].ToString()), (cField.eeFieldDataType)cCommonMethods.ParseInteger(dr["DataType"].ToString())));
                }
            }

            // Grouper keys are added with Add after the module fields, so a module key equal to
            // one of them would make Add throw.
            BuildGrouperList(coreController, moduleID);
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Chooses which fixed grouper fields to append; modules not listed in the switch get none.
        /// </summary>
        private void BuildGrouperList(ICoreController coreController, eModuleID moduleID)
        {
            switch (moduleID)
            {
                // CurrentDAD gets the CMG list, which can also include the HIG fields.
                case eModuleID.CurrentDAD:
                    BuildGrouperListCMG(coreController, moduleID);
                    break;
                case eModuleID.CurrentSDS:
                    // For CurrentSDS, a province number of exactly "5" selects the CACS grouper
                    // fields; any other value, including an empty one, selects DPG.
                    if (coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "5")
                    {
                        BuildGrouperListCACS(coreController, moduleID);
                    }
                    else
                    {
                        BuildGrouperListDPG(coreController, moduleID);
                    }
                    break;
                // CurrentNACRS3 always gets the CACS list, with no province check.
                case eModuleID.CurrentNACRS3:
                    BuildGrouperListCACS(coreController, moduleID);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds 42 fixed fields, all with MultipleIndex 0; FKBatDate is the only one typed as a
        /// standard date and the rest are alpha.
        /// </summary>
        private void BuildGrouperListCMG(ICoreController coreController, eModuleID moduleID)
        {
            // Grouper keys carry the same "FK" prefix as the module fields, so callers look up
            // both kinds through the one indexer.
            dictionary.Add("FKCMG", new cField("FKCMG", "Grouper: CMG", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKMCMG", new cField("FKMCMG", "Grouper: Medical CMG", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKMCC", new cField("FKMCC", "Grouper: MCC", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKRIW", new cField("FKRIW", "Grouper: R.I.W.", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKIRIW", new cField("FKIRIW", "Grouper: Inpatient Typical RIW", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCoMorb", new cField("FKCoMorb", "Grouper: Comorbidity", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKRIL", new cField("FKRIL", "Grouper: R.I.L.", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKRIWA", new cField("FKRIWA", "Grouper: RIW Atypical", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKMOH", new cField("FKMOH", "Grouper: M.O.H.", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKRIWD", new cField("FKRIWD", "Grouper: R.I.W. $", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKMOHD", new cField("FKMOHD", "Grouper: M.O.H. $", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKELOS", new cField("FKELOS", "Grouper: ELOS", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKTrim", new cField("FKTrim", "Grouper: Trim", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCMGAgeCat", new cField("FKCMGAgeCat", "Grouper: CMG Age Cat", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKDxPart", new cField("FKDxPart", "Grouper: Dx/Interv Part", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFlagInterv", new cField("FKFlagInterv", "Grouper: Flag Interv", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKIntervEvent", new cField("FKIntervEvent", "Grouper: Interv. Event", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKOOHInterv", new cField("FKOOHInterv", "Grouper: OOH Interv", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFICard", new cField("FKFICard", "Grouper: FI Cardioversion", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFICell", new cField("FKFICell", "Grouper: FI CellSaver", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIChemo", new cField("FKFIChemo", "Grouper: FI Chemotherapy", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIDial", new cField("FKFIDial", "Grouper: FI Dialysis", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIHeart", new cField("FKFIHeart", "Grouper: FI Heart Resuscitation", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIVentG96", new cField("FKFIVentG96", "Grouper: FI Invasive Vent > 96", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIVentL96", new cField("FKFIVentL96", "Grouper: FI Invasive Vent < 96", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIFeed", new cField("FKFIFeed", "Grouper: FI Feeding Tube", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIPara", new cField("FKFIPara", "Grouper: FI Paracentesis", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFINut", new cField("FKFINut", "Grouper: FI Parenteral Nutrition", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIPleu", new cField("FKFIPleu", "Grouper: FI Pleurocentesis", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIRadio", new cField("FKFIRadio", "Grouper: FI Radiotherapy", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFITrach", new cField("FKFITrach", "Grouper: FI Tracheostomy", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIVasc", new cField("FKFIVasc", "Grouper: FI Vascular Access Device", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIEndo", new cField("FKFIEndo", "Grouper: FI Endoscopy", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIBio", new cField("FKFIBio", "Grouper: FI Biopsy", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKFIECMO", new cField("FKFIECMO", "Grouper: FI ECMO", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKRITotal", new cField("FKRITotal", "Grouper: Inpatient RI Total Factor", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKComorbTotal", new cField("FKComorbTotal", "Grouper: Comorbidity Total Factor", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKIntervEp", new cField("FKIntervEp", "Grouper: Intervention Episode", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKAttS", new cField("FKAttS", "Grouper: Intervention Attribute Status", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKAttL", new cField("FKAttL", "Grouper: Intervention Attribute Location", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKAttE", new cField("FKAttE", "Grouper: Intervention Attribute Extent", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKBatDate", new cField("FKBatDate", "Grouper: Date Batch Grouped", 0, cField.eeFieldDataType.eSTANDARD_DATE));
            // The 13 HIG fields are added only when CanHIG parses to a number above 0 and the
            // province number is "5". For example, CanHIG "1" with province "4" adds none of them.
            if (cCommonMethods.ParseLong(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.CanHIG)) > 0 && coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "5")
            {
                // The HIG code is given the alpha type, like the other HIG fields.
                dictionary.Add("FKHIG", new cField("FKHIG", "Grouper: HIG Code", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGWght", new cField("FKHIGWght", "Grouper: HIG Weight", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGELOS", new cField("FKHIGELOS", "Grouper: HIG ELOS", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGAgeCat", new cField("FKHIGAgeCat", "Grouper: HIG Age Category", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGAtyp", new cField("FKHIGAtyp", "Grouper: HIG Atypical Status", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGFITotal", new cField("FKHIGFITotal", "Grouper: HIG FI Total Count", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGHome", new cField("FKHIGHome", "Grouper: HIG Homecare Flag", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGMat", new cField("FKHIGMat", "Grouper: HIG Maternal Age Flag", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGPall", new cField("FKHIGPall", "Grouper: HIG Palliative Care Flag", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGOOH", new cField("FKHIGOOH", "Grouper: HIG OOH Flag", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGSCU", new cField("FKHIGSCU", "Grouper: HIG SCU Flag", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGLong", new cField("FKHIGLong", "Grouper: HIG Long Stay Trim Days", 0, cField.eeFieldDataType.eALPHA));
                dictionary.Add("FKHIGShort", new cField("FKHIGShort", "Grouper: HIG Short Stay Trim Days", 0, cField.eeFieldDataType.eALPHA));
            }
        }

        /// <summary>
        /// Adds six alpha fields and one date field (FKCACSDate), then FKCACSON only when CanCACSON
        /// parses to a number above 0.
        /// </summary>
        private void BuildGrouperListCACS(ICoreController coreController, eModuleID moduleID)
        {
            dictionary.Add("FKCACSMAC", new cField("FKCACSMAC", "Grouper: MAC", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCACSCell", new cField("FKCACSCell", "Grouper: CACS Cell", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCACSACW", new cField("FKCACSACW", "Grouper: ACW", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCACSAge", new cField("FKCACSAge", "Grouper: Age Category", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCACSAnaest", new cField("FKCACSAnaest", "Grouper: Anaesthetic", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCACSTech", new cField("FKCACSTech", "Grouper: Inv Tech Count", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKCACSDate", new cField("FKCACSDate", "Grouper: Date Batch Grouped", 0, cField.eeFieldDataType.eSTANDARD_DATE));
            if (cCommonMethods.ParseLong(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.CanCACSON)) > 0)
            {
                dictionary.Add("FKCACSON", new cField("FKCACSON", "Grouper: CACS ON", 0, cField.eeFieldDataType.eALPHA));
            }
        }

        /// <summary>
        /// Adds two alpha fields for DPG grouping, with no profile checks.
        /// </summary>
        private void BuildGrouperListDPG(ICoreController coreController, eModuleID moduleID)
        {
            dictionary.Add("FKDPG", new cField("FKDPG", "Grouper: DPG", 0, cField.eeFieldDataType.eALPHA));
            dictionary.Add("FKDPGRIW", new cField("FKDPGRIW", "Grouper: R.I.W.", 0, cField.eeFieldDataType.eALPHA));
        }
        #endregion

        #region IEnumerable<cField> Members

        /// <summary>
        /// yield return defers reading until enumeration, so changing the map while a foreach over
        /// this collection is running makes the dictionary enumerator throw.
        /// </summary>
        public IEnumerator<cField> GetEnumerator()
        {
            foreach (var item in this.dictionary.Values)
            {
                yield return item;
            }
        }
        #endregion

        #region IEnumerable Members
        /// <summary>
        /// Non-generic enumeration goes through the generic enumerator above.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }
}

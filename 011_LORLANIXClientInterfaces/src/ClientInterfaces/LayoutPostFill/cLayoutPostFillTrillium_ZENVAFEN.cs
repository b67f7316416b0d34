/*
 * Adjusts ZENVAFEN register and activity records after an inbound message has filled them, and
 * leaves any record the user has already saved untouched. Execute routes the two ZENVAFEN modules
 * to ProcessZENVAFEN. That method first proposes a disease sequence number for a new record, then
 * runs up to three staging lookups in a fixed order: clinical, path, then other. Each lookup
 * receives the current local stage, and a stage derived in one block is carried into the next, so
 * reordering the blocks changes the results. Link ids and normalised group codes are written with
 * SetSystemValue, while values taken from the message go through SetInterfaceInValue.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill for Trillium ZENVAFEN layouts: defaults the disease sequence number on new records and
    /// derives staging values.
    /// </summary>
    public class cLayoutPostFillTrillium_ZENVAFEN : LayoutPostFill
    {
        #region Constructors

        public cLayoutPostFillTrillium_ZENVAFEN()
        {

        }

        #endregion Constructors

        #region Public methods

        #region ILayoutPostFill methods

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // There is no default branch, so a layout for any other module passes through with no
            // changes.
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentZENVAFEN_Register:                             // 400000
                case eModuleID.CurrentZENVAFEN_Activity:                     // 420000

                    this.ProcessZENVAFEN(layout, record, transmission);
                    
                    break;
                    
            }
        }

        #endregion ILayoutPostFill methods

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Records the user has saved are skipped entirely, including the sequence number and
        /// staging.
        /// </summary>
        private void ProcessZENVAFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            // Only if new record do we suggest a DiseaseSN.
            if (record.GetModule().ModuleElement.RecordElement.RecordState == eRecordState.New)
            {
                // FK400020 is passed to the lookup as the raw stored string; it is not parsed or
                // trimmed first.
                string bpk = record.GetSystemValue("FK400020", 1);
                // Starting at 1 means that when the lookup returns no row, the new record gets
                // sequence number 1.
                long maxDiseaseSequenceNumber = 1;
                DataRow row = cSearchRecord_ZENVAFEN_Information.GetDiseaseSequenceNumber(bpk);
                if (row != null)
                {
                    // The next number is one more than the value in column 0. For example, a
                    // returned "3" gives 4.
                    maxDiseaseSequenceNumber = cCommonMethods.ParseLong(row[0].ToString()) + 1;
                }
                // Only new records reach this line, so an existing record keeps its stored
                // sequence number even if the message carries another.
                record.SetSystemValue("FK400204", 1, maxDiseaseSequenceNumber.ToString());
            }

            // Both values are read once, and they form part of the key for all three staging
            // lookups below.
            string eSuiteData = record.GetValidateValue("FK400218", 1);
            string diagnosisDate = record.GetValidateValue("FK400202", 1);

            // stage is a local working copy. Each block passes it to GetStage and checks whether
            // it is empty, and the clinical and path blocks can replace it with a derived stage.
            string stage = record.GetValidateValue("FK400302", 1);
            // On a new record where the message carries no stage, any stage already on the record
            // is cleared. The derivation below then treats the stage as unknown.
            string stageEdit = layout.LayoutElements["FK400302"].GetValue(transmission).Trim();
            // Clearing affects only the local copy. FK400302 on the record is not written here, so
            // later comparisons still read the stored value.
            if (record.GetModule().ModuleElement.RecordElement.RecordState == eRecordState.New &&
                (stageEdit.Length == 0))
            {
                stage = "";
            }
            // Staging is filled only when the stage is "08", "09" or blank. Any other stage leaves
            // all staging fields untouched.
            if ((stage == "08") || (stage == "09") || (stage.Length == 0))
            {
                // A lookup needs both the FK400218 value and a valid diagnosis date. Without
                // either, no staging field is set.
                if ((!string.IsNullOrEmpty(eSuiteData)) && cCommonMethods.IsDate(diagnosisDate))
                {
                    // Clinical Stage Group and System       
                    string clinicalStageGroupValue = layout.LayoutElements["FK400304"].GetValue(transmission).Trim();
                    // The clinical block runs only when the message carries a clinical stage
                    // group. When it is empty, its lookup is skipped and so are its T, N and M
                    // copies.
                    if (!string.IsNullOrEmpty(clinicalStageGroupValue))
                    {
                        // The current stage is passed to the lookup, so a stage derived by an
                        // earlier block changes what later blocks look up.
                        DataRow row = cSearchRecord_ZENVAFEN_Information.GetStage(eSuiteData,
                                                                              clinicalStageGroupValue,
                                                                              stage,
                                                                              diagnosisDate);
                        // With no matching row, none of the clinical link, stage or T/N/M fields
                        // change, even when the message carries values for them.
                        if (row != null)
                        {
                            // A stage is derived only for a new record with no stage yet. It is
                            // written only if it is numerically higher than the stored one. For
                            // example, a derived "05" over "03" is written; "02" is not.
                            if (record.GetModule().ModuleElement.RecordElement.RecordState == eRecordState.New &&
                                stage.Length == 0)
                            {
                                // Column 2 of the lookup row holds the derived stage. Column 0 is
                                // read as the link id and column 1 as the group code.
                                string stageDerived = row[2].ToString();
                                // The stored FK400302 is read again rather than the local stage,
                                // so on a new record whose stage was cleared only locally, the
                                // derived stage must still beat the stored one. The comparison is
                                // numeric: "10" beats "09".
                                if (cCommonMethods.ParseInteger(stageDerived) > cCommonMethods.ParseInteger(record.GetValidateValue("FK400302", 1)))
                                {
                                    record.SetInterfaceInValue("FK400302", 1, stageDerived);
                                    // Updating the local stage makes it non-empty, so the path and
                                    // other blocks below will not derive it again.
                                    stage = stageDerived;
                                }
                            }
                            
                            // Link fields are set only for a positive id. A zero or unparseable id
                            // keeps the existing values.
                            long linkIDClinicalStage = cCommonMethods.ParseLong(row[0].ToString());
                            if (linkIDClinicalStage > 0)
                            {
                                // The link id is written together with the group code. A record
                                // can therefore get a new link only when a group code is written
                                // alongside it.
                                record.SetSystemValue("FK400303", 1, linkIDClinicalStage.ToString());
                                // The message value read from this same field is replaced by
                                // column 1 normalised through ParseLong. For example, "012"
                                // becomes "12".
                                record.SetSystemValue("FK400304", 1, cCommonMethods.ParseLong(row[1].ToString()).ToString());
                            }
                            
                            // T value                    
                            string tValue = layout.LayoutElements["FK400305"].GetValue(transmission).Trim();
                            // Only non-empty message values overwrite the record, so a blank T/N/M
                            // in the message keeps what is stored.
                            if (!string.IsNullOrEmpty(tValue))
                            {
                                record.SetInterfaceInValue("FK400305", 1, tValue);
                            }
                            // The suffix is checked on its own, so it can be written even when the
                            // T value itself is blank.
                            string tValueSuffix = layout.LayoutElements["FK400324"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(tValueSuffix))
                            {
                                record.SetInterfaceInValue("FK400324", 1, tValueSuffix);
                            }
                            
                            // N value                    
                            string nValue = layout.LayoutElements["FK400306"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(nValue))
                            {
                                record.SetInterfaceInValue("FK400306", 1, nValue);
                            }
                            string nValueSuffix = layout.LayoutElements["FK400325"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(nValueSuffix))
                            {
                                record.SetInterfaceInValue("FK400325", 1, nValueSuffix);
                            }
                            
                            // M value
                            string mValue = layout.LayoutElements["FK400307"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(mValue))
                            {
                                record.SetInterfaceInValue("FK400307", 1, mValue);
                            }
                        }
                    }

                    // Path Stage Group and System               
                    string pathStageGroupValue = layout.LayoutElements["FK400309"].GetValue(transmission).Trim();
                    // The path block does not depend on whether the clinical block found a row. It
                    // needs only its own non-empty group value from the message.
                    if (!string.IsNullOrEmpty(pathStageGroupValue))
                    {
                        // stage may now hold the value derived by the clinical block, so the path
                        // lookup can run with a different stage than the clinical lookup did.
                        DataRow row = cSearchRecord_ZENVAFEN_Information.GetStage(eSuiteData,
                                                                              pathStageGroupValue,
                                                                              stage,
                                                                              diagnosisDate);
                        if (row != null)
                        {
                            // Once the clinical block has derived a stage, stage is no longer
                            // empty and this derivation is skipped.
                            if (record.GetModule().ModuleElement.RecordElement.RecordState == eRecordState.New &&
                                stage.Length == 0)
                            {
                                string stageDerived = row[2].ToString();
                                // This again compares against the stored FK400302, which may
                                // already hold the stage the clinical block wrote.
                                if (cCommonMethods.ParseInteger(stageDerived) > cCommonMethods.ParseInteger(record.GetValidateValue("FK400302", 1)))
                                {
                                    record.SetInterfaceInValue("FK400302", 1, stageDerived);
                                    stage = stageDerived;
                                }
                            }
                        
                            long linkIDPathStage = cCommonMethods.ParseLong(row[0].ToString());
                            // This mirrors the clinical rule: a link id that is not positive
                            // leaves FK400308 and FK400309 as they were.
                            if (linkIDPathStage > 0)
                            {
                                record.SetSystemValue("FK400308", 1, linkIDPathStage.ToString());
                                // The path group code replaces the message value in FK400309 with
                                // its ParseLong form.
                                record.SetSystemValue("FK400309", 1, cCommonMethods.ParseLong(row[1].ToString()).ToString());
                            }
                            
                            // T value                    
                            string tValue = layout.LayoutElements["FK400310"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(tValue))
                            {
                                record.SetInterfaceInValue("FK400310", 1, tValue);
                            }
                            // The T and N suffixes of the path block go to FK400326 and FK400327.
                            // Each is copied only when it is non-empty.
                            string tValueSuffix = layout.LayoutElements["FK400326"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(tValueSuffix))
                            {
                                record.SetInterfaceInValue("FK400326", 1, tValueSuffix);
                            }                        
                            
                            // N value                    
                            string nValue = layout.LayoutElements["FK400311"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(nValue))
                            {
                                record.SetInterfaceInValue("FK400311", 1, nValue);
                            }
                            string nValueSuffix = layout.LayoutElements["FK400327"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(nValueSuffix))
                            {
                                record.SetInterfaceInValue("FK400327", 1, nValueSuffix);
                            }
                            
                            // M value
                            string mValue = layout.LayoutElements["FK400312"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(mValue))
                            {
                                record.SetInterfaceInValue("FK400312", 1, mValue);
                            }
                        }
                    }
                    
                    // Other Staging and System               
                    string otherStagingValue = layout.LayoutElements["FK400328"].GetValue(transmission).Trim();
                    // This is the third and last lookup. Unlike the first two, it has no T or N
                    // suffix fields, but it copies two grade values.
                    if (!string.IsNullOrEmpty(otherStagingValue))
                    {
                        // stage may carry a value derived by either earlier block, which changes
                        // what this lookup matches.
                        DataRow row = cSearchRecord_ZENVAFEN_Information.GetStage(eSuiteData,
                                                                              otherStagingValue,
                                                                              stage,
                                                                              diagnosisDate);
                        if (row != null)
                        {
                            // This is the last block, so the local stage is not updated after the
                            // write.
                            if (record.GetModule().ModuleElement.RecordElement.RecordState == eRecordState.New &&
                                stage.Length == 0)
                            {
                                string stageDerived = row[2].ToString();
                                if (cCommonMethods.ParseInteger(stageDerived) > cCommonMethods.ParseInteger(record.GetValidateValue("FK400302", 1)))
                                {
                                    record.SetInterfaceInValue("FK400302", 1, stageDerived);
                                }
                            }

                            // The other-staging link goes to FK400334. The normalised group code
                            // overwrites FK400328, the same field the message value was read from.
                            long otherStagingLinkID = cCommonMethods.ParseLong(row[0].ToString());
                            if (otherStagingLinkID > 0)
                            {
                                record.SetSystemValue("FK400334", 1, otherStagingLinkID.ToString());
                                record.SetSystemValue("FK400328", 1, cCommonMethods.ParseLong(row[1].ToString()).ToString());
                            }
                            
                            // T value                    
                            string tValue = layout.LayoutElements["FK400329"].GetValue(transmission).Trim();
                            // Like the other blocks, T, N and M are copied only when the message
                            // value is non-empty, so a blank value keeps what is stored.
                            if (!string.IsNullOrEmpty(tValue))
                            {
                                record.SetInterfaceInValue("FK400329", 1, tValue);
                            }
                            
                            // N value                    
                            string nValue = layout.LayoutElements["FK400330"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(nValue))
                            {
                                record.SetInterfaceInValue("FK400330", 1, nValue);
                            }
                            
                            // M value
                            string mValue = layout.LayoutElements["FK400331"].GetValue(transmission).Trim();
                            if (!string.IsNullOrEmpty(mValue))
                            {
                                record.SetInterfaceInValue("FK400331", 1, mValue);
                            }

                            // GradeClinical value                    
                            string gradeClinicalValue = layout.LayoutElements["FK400332"].GetValue(transmission).Trim();
                            // The grade values are written only when this lookup returns a row.
                            // With no other-staging value, or no match, the grades in the message
                            // are not copied by this method.
                            if (!string.IsNullOrEmpty(gradeClinicalValue))
                            {
                                record.SetInterfaceInValue("FK400332", 1, gradeClinicalValue);
                            }

                            // GradePathological value                    
                            string gradePathologicalValue = layout.LayoutElements["FK400333"].GetValue(transmission).Trim();
                            // The pathological grade follows the same rule as the clinical grade:
                            // it is copied only when non-empty, and only inside a matched
                            // other-staging row.
                            if (!string.IsNullOrEmpty(gradePathologicalValue))
                            {
                                record.SetInterfaceInValue("FK400333", 1, gradePathologicalValue);
                            }
                        }
                    }
                }
            }
        }
        
        #endregion Private methods
    }
}

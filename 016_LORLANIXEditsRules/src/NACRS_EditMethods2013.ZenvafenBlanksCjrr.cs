/*
 * Holds the 2013 overrides of the NACRS edit methods. Only the ready-to-treat date check does any
 * work. It turns the visit value into a long and runs the treatment-date query with it. It then
 * tests the ready-to-treat date against the two dates in the first result row and records message
 * ECCM 0008 as either raised or not applicable. Every other override has an empty body, so for
 * 2013 those checks add no message and never call the base implementation. No state is shared
 * between methods, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Provides a derived class from NACRS_EditMethodsBase for the 2013 edits.
    /// </summary>
    public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
    {
        /// <summary>
        /// Records exactly one outcome per call for ECCM 0008. It creates the message on the
        /// ready-to-treat field when the date falls outside the queried bounds. Otherwise,
        /// including when the query returns nothing, it adds the key as not applicable.
        /// </summary>
        public override void ZENVAFEN_ReadyToTreatDate_Check(IMessages messages, IFieldEdit readyToTreatDate, IFieldEdit ZENVAFENVisitDate)
        {
            // Starts false so that an empty or missing result set, or any non-date value, ends in
            // the not-applicable branch.
            bool checkEdit = false;
            // The query takes the visit field's SystemValue after ParseLong, not its
            // ValidateValue. The using block disposes the DataSet once both bound strings have
            // been read from it.
            using (DataSet ds = cGetZENVAFEN_GetTreatmentDate.Execute(cCommonMethods.ParseLong(ZENVAFENVisitDate.SystemValue)))
            {
                // Only the first row is read, and any further rows are ignored. With no rows,
                // neither test runs and checkEdit stays false.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    //test the dates
                    string minDate = ds.Tables[0].Rows[0][0].ToString();
                    // Column 0 of the row is treated as the lower bound and column 1 as the upper
                    // bound. Both are read as strings, so the IsDate tests below decide whether
                    // each one takes part.
                    string maxDate = ds.Tables[0].Rows[0][1].ToString();

                    // The lower-bound test needs both the ready-to-treat value and minDate to be
                    // dates, and it fires when DateDiffDays against minDate is negative. If either
                    // value fails IsDate, this test is skipped and leaves the other test
                    // unaffected.
                    if (cCommonMethods.IsDate(readyToTreatDate.ValidateValue) && cCommonMethods.IsDate(minDate) && cCommonMethods.DateDiffDays(readyToTreatDate.ValidateValue, minDate) < 0)
                    {
                        checkEdit = true;
                    }
                    // This test is independent of the one above, so a missing or non-date lower
                    // bound does not stop the upper-bound check. If both fire, the flag is simply
                    // set twice and still only one message results.
                    if (cCommonMethods.IsDate(readyToTreatDate.ValidateValue) && cCommonMethods.IsDate(maxDate) && cCommonMethods.DateDiffDays(readyToTreatDate.ValidateValue, maxDate) > 0)
                    {
                        checkEdit = true;
                    }
                }

            }
            // The message is attached to the ready-to-treat field, not to the visit field. That is
            // the field the outcome of ECCM 0008 points to.
            if (checkEdit == true)
                messages.Create("ECCM 0008", readyToTreatDate);
            else messages.AddNotApplicableMessageKey("ECCM 0008");
        }

        /// <summary>
        /// These three radiation-related blank checks are empty in 2013. They ignore the visit date
        /// and radiation review flag and record neither an ECCM message nor a not-applicable key.
        /// </summary>
        public override void ZENVAFEN_RTProtocol_CheckBlank(IMessages messages, IFieldEdit RTProtocol, IFieldEdit ZENVAFENVisitDate, IFieldEdit ZENVAFENRadiationReviewFlag)
        {
        }
        public override void ZENVAFEN_NHPIP_CheckBlank(IMessages messages, IFieldEdit NHPIP, IFieldEdit ZENVAFENVisitDate, IFieldEdit ZENVAFENRadiationReviewFlag)
        {
        }
        public override void ZENVAFEN_IntentRadiationTreatment_CheckBlank(IMessages messages, IFieldEdit IntentRadiationTreatment, IFieldEdit ZENVAFENVisitDate, IFieldEdit ZENVAFENRadiationReviewFlag)
        {
        }
        /// <summary>
        /// The regimen, drug code, DIN, drug origin and CMIR severity blank checks are all no-ops
        /// here. The occurrence number and the parallel lists are accepted only to match the base
        /// signatures.
        /// </summary>
        public override void ZENVAFEN_Regimen_CheckBlank(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<object> drugs, System.Collections.Generic.List<IFieldEdit> regima)
        {
        }
        public override void ZENVAFEN_DrugCode_CheckBlank(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> regima, System.Collections.Generic.List<IFieldEdit> din, System.Collections.Generic.List<IFieldEdit> drugCode)
        {
        }
        public override void ZENVAFEN_DIN_CheckBlank(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> regima, System.Collections.Generic.List<IFieldEdit> drugCode, System.Collections.Generic.List<IFieldEdit> din)
        {
        }
        public override void ZENVAFEN_DrugOriginFlag_CheckBlank(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> drugCode, System.Collections.Generic.List<IFieldEdit> drugOriginFlag)
        {
        }
        public override void ZENVAFEN_CMIRSeverity_CheckBlank(IMessages messages, int occurrenceNumber, List<IFieldEdit> regimen, List<IFieldEdit> CMIRSeverity)
        {
        }

        /// <summary>
        /// Visit disposition edit 3506 does nothing for 2013, whatever the module level or the
        /// intervention and status lists contain.
        /// </summary>
        public override void VisitDisposition_3506(IMessages messages, string ambulatoryModuleLevel, IFieldEdit visitDisposition, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes)
        {
        }

        /// <summary>
        /// The three problem code edits are empty. Callers passing any occurrence number or list
        /// get no message back from this class.
        /// </summary>
        public override void ProblemCode_4456(IMessages messages, string ambulatoryModuleLevel, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
        }
        public override void ProblemCode_45a53(IMessages messages, string ambulatoryModuleLevel, int occurrenceNumber, List<IFieldEdit> problemCodes)
        {
        }
        public override void ProblemCode_45a54(IMessages messages, string ambulatoryModuleLevel, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> problemCodes)
        {
        }
        /// <summary>
        /// The emergency department intervention value set edits do nothing here. Some take the
        /// module level and some do not, and each signature must match its base method exactly for
        /// the override to compile.
        /// </summary>
        public override void EDInterventionValueSet_173a01(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionValueSets)
        {
        }
        public override void EDInterventionValueSet_173a03(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionValueSets)
        {
        }
        public override void EDInterventionValueSet_173a04(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionValueSets)
        {
        }
        public override void EDInterventionValueSet_173a05(IMessages messages, string ambulatoryCareGroup, int occurrenceNumber,
         List<IFieldEdit> eDInterventionValueSets, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformed)
        {
        }
        public override void EDInterventionValueSet_173a06(IMessages messages, string ambulatoryCareGroup, int occurrenceNumber,
            List<IFieldEdit> eDInterventionValueSets, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformed)
        {
        }
        public override void EDInterventionValueSet_173b02(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionValueSets)
        {
        }

        /// <summary>
        /// The checks on the number of investigative technologies performed are empty as well. The
        /// lists passed in are never read.
        /// </summary>
        public override void EDVS_NumberEDInterventionTechnologiesPerformed_175a01(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages, int occurrenceNumber,
            List<IFieldEdit> eDInterventionValueSets, List<IFieldEdit> numberEDInvestigativeTechnologiesPerformed)
        {
        }
        public override void EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages,
            int occurrenceNumber, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformeds)
        {
        }
        public override void EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(string ambulatoryModuleLevel, string ambulatoryCareGroup, IMessages messages,
            int occurrenceNumber, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformeds)
        {
        }

        /// <summary>
        /// Indigenous identity and racialized group edits add no messages in this edition.
        /// </summary>
        public override void IndigenousIdentity_18601(IMessages messages, IFieldEdit indiginousIdentity)
        {
        }
        public override void RacializedGroups_18701(IMessages messages, IFieldEdit racializedGroups)
        {
        }

        /// <summary>
        /// All the Side edits are empty, whatever the module ID, the joint replacement flag or the
        /// intervention and location lists.
        /// </summary>
        public override void Side_J02A01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag,
            System.Collections.Generic.List<IFieldEdit> interventionCodes, System.Collections.Generic.List<IFieldEdit> sides)
        {
        }
        public override void Side_J02B01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag,
            System.Collections.Generic.List<IFieldEdit> interventionCodes, System.Collections.Generic.List<IFieldEdit> sides)
        {
        }

        public override void Side_J0203(IMessages messages, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> sides,
          List<IFieldEdit> interventionCodes)
        {
        }

        public override void Side_J02A04(IMessages messages, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> sides,
          List<IFieldEdit> interventionCodes, List<IFieldEdit> locationAttributes)
        {
        }

        public override void Side_J02A05(IMessages messages, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> sides,
            List<IFieldEdit> interventionCodes, List<IFieldEdit> locationAttributes)
        {
        }
        /// <summary>
        /// The cement and cement sticker checks are no-ops. The cement, other, product number and
        /// lot number lists are never read.
        /// </summary>
        public override void Cement_J03A01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cements)
        {
        }

        public override void CementStickerInfo_J03A02(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag,
          List<IFieldEdit> cjrrInterventions, List<IFieldEdit> cements, List<IFieldEdit> cementOthers,
          List<IFieldEdit> cementProductNumbers, List<IFieldEdit> cementLotNumbers)
        {
        }

        public override void CementOther_J04A01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cementOthers)
        {
        }

        public override void CementOther_J04A02(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cements, List<IFieldEdit> cementOthers)
        {
        }

        public override void CementProductNum_J05A01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cementProductNumbers)
        {
        }

        public override void CementLotNum_J06A01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cementLotNumbers)
        {
        }

        /// <summary>
        /// Both component edits are empty. The second one takes the flag before the module ID, so
        /// named arguments or careful ordering matter when calling it.
        /// </summary>
        public override void Component_J07A01(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cjrrInterventions,
          List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s)
        {
        }

        public override void Component_J07A02(IMessages messages, int occurrenceNumber, string cjrrFlag, eModuleID moduleID, List<IFieldEdit> cjrrInterventions,
          List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s)
        {
        }

        /// <summary>
        /// The manufacturer edits record nothing in 2013. The parallel occurrence, component,
        /// product and lot lists are accepted only to satisfy the base signatures.
        /// </summary>
        public override void Manufacturer_J080107(IMessages messages, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cjrrOccurrences,
            List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s, List<IFieldEdit> manufacturers, List<IFieldEdit> manufacturersOther,
            List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
        {
        }

        public override void Manufacturer_J080109(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> manufacturers)
        {
        }

        public override void Manufacturer_J080102(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cjrrOccurrence, List<IFieldEdit> compOccurrence,
            List<IFieldEdit> partOccurrence, List<IFieldEdit> manufacturer,
          List<IFieldEdit> productNumber, List<IFieldEdit> lotNumber,
          List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s)
        {
        }

        public override void Manufacturer_J080108(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> cjrrOccurrence, List<IFieldEdit> compOccurrence,
        List<IFieldEdit> partOccurrence, List<IFieldEdit> manufacturer,
      List<IFieldEdit> productNumber, List<IFieldEdit> lotNumber,
      List<IFieldEdit> component1s, List<IFieldEdit> component2s, List<IFieldEdit> component3s)
        {
        }
        /// <summary>
        /// The two checks on the other-manufacturer field are empty, so a mismatch between the
        /// manufacturer and other-manufacturer lists is never reported here.
        /// </summary>
        public override void ManufacturerOther_J090106(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> manufacturerOthers)
        {
        }
        public override void ManufacturerOther_J090107(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> manufacturer,
          List<IFieldEdit> manufacturerOthers)
        {
        }

        /// <summary>
        /// The product number and lot number edits are no-ops for this edition.
        /// </summary>
        public override void ProductNum_J100105(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> productNumbers)
        {
        }
        public override void LotNum_J110105(IMessages messages, int occurrenceNumber, eModuleID moduleID, string cjrrFlag, List<IFieldEdit> lotNumbers)
        {
        }

        /// <summary>
        /// Revision reason edit CJ01 produces no message for any occurrence.
        /// </summary>
        public override void InterventionRevisionReason_CJ01(IMessages messages, int occurrenceNumber, List<IFieldEdit> revisionReasons)
        {
        }

        /// <summary>
        /// The clinic lite check is empty, so the module ID and the field passed in have no effect
        /// through this class.
        /// </summary>
        public override void ClinicLiteCheck(IMessages messages, eModuleID moduleID, IFieldEdit misCode)
        {
        }
    }
}

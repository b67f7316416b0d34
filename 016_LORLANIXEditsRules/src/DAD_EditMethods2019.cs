using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Inherits all 2018 and earlier rules. Overrides with empty bodies record neither a message
	/// nor a not-applicable key.
	/// </summary>
	public class DAD_EditMethods2019 : DAD_EditMethods2018
	{
        /// <summary>
        /// Internal, so only code in this assembly can create it. The lookup cache is passed
        /// straight to the base.
        /// </summary>
        internal DAD_EditMethods2019(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }

        #region New in 2019
        #region NS03 01 11_2019
        //IF SUBSTR(SECOND_CHART_NUMBER,1,11) IN 
        //( '0987654321A', '1234567890A', '1111111117M', '1848395234D', '1010101010A', '1234567890B', '1362738195E', '1009876543E', '0000000000A', '9999999999A', '9876543210M', '1847583022D', '1111111111M', '1847583022A', '737890283' );
        public override void SecondChartNumber_01_11_05(IMessages messages, IFieldEdit secondChartNumber)
        {
        }
        #endregion

        #region NS03 02 51_2019
        //IF LENGTH(RTRIM(POSTAL_CODE)) > 0 AND LENGTH(RTRIM(POSTAL_CODE)) < 3 
        //AND NOT (POSTAL_CODE = 'WA' OR POSTAL_CODE = 'AA' OR POSTAL_CODE = 'AE' OR POSTAL_CODE = 'AP' 
        //OR POSTAL_CODE = 'NL' OR POSTAL_CODE = 'NS' OR POSTAL_CODE = 'NB' OR POSTAL_CODE = 'PE' 
        //OR POSTAL_CODE = 'QC' OR POSTAL_CODE = 'ON' OR POSTAL_CODE = 'MB' OR POSTAL_CODE = 'SK' 
        //OR POSTAL_CODE = 'AB' OR POSTAL_CODE = 'BC' OR POSTAL_CODE = 'YT' OR POSTAL_CODE = 'NT' 
        //OR POSTAL_CODE = 'NU' OR POSTAL_CODE = 'US' OR POSTAL_CODE = 'AL' OR POSTAL_CODE = 'AK' 
        //OR POSTAL_CODE = 'AZ' OR POSTAL_CODE = 'AR' OR POSTAL_CODE = 'CA' OR POSTAL_CODE = 'CO' 
        //OR POSTAL_CODE = 'CT' OR POSTAL_CODE = 'DE' OR POSTAL_CODE = 'DC' OR POSTAL_CODE = 'FL' 
        //OR POSTAL_CODE = 'GA' OR POSTAL_CODE = 'HI' OR POSTAL_CODE = 'ID' OR POSTAL_CODE = 'IL' 
        //OR POSTAL_CODE = 'IN' OR POSTAL_CODE = 'IA' OR POSTAL_CODE = 'KS' OR POSTAL_CODE = 'KY' 
        //OR POSTAL_CODE = 'LA' OR POSTAL_CODE = 'ME' OR POSTAL_CODE = 'MI' OR POSTAL_CODE = 'MD' 
        //OR POSTAL_CODE = 'MA' OR POSTAL_CODE = 'MN' OR POSTAL_CODE = 'MS' OR POSTAL_CODE = 'MO' 
        //OR POSTAL_CODE = 'MT' OR POSTAL_CODE = 'NE' OR POSTAL_CODE = 'NV' OR POSTAL_CODE = 'NH' 
        //OR POSTAL_CODE = 'NJ' OR POSTAL_CODE = 'NM' OR POSTAL_CODE = 'NY' OR POSTAL_CODE = 'NC' 
        //OR POSTAL_CODE = 'ND' OR POSTAL_CODE = 'OH' OR POSTAL_CODE = 'OK' OR POSTAL_CODE = 'OR' 
        //OR POSTAL_CODE = 'PA' OR POSTAL_CODE = 'RI' OR POSTAL_CODE = 'SC' OR POSTAL_CODE = 'SD' 
        //OR POSTAL_CODE = 'TN' OR POSTAL_CODE = 'TX' OR POSTAL_CODE = 'UT' OR POSTAL_CODE = 'VT' 
        //OR POSTAL_CODE = 'VA' OR POSTAL_CODE = 'WA' OR POSTAL_CODE = 'WV' OR POSTAL_CODE = 'WI' 
        //OR POSTAL_CODE = 'WY' OR POSTAL_CODE = 'OC' OR POSTAL_CODE = '99' )
        //THEN 
        public override void PostalCode_03_02_51(IMessages messages, IFieldEdit postalCode)
        {
            // As in the rule text, "AA", "AE" and "AP" are in this set, so those two-letter
            // codes are not reported here.
            HashSet<String> contentSet = new HashSet<string> { "AA", "AE", "AP", "NL", "NS", "NB", "PE", "QC", "ON", "MB", "SK", "AB", "BC", "YT", "NT", "NU", "US", "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME", "MI", "MD", "MA", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY", "OC", "99" };

            // Only values of length 1 or 2 that are not in the set are reported. An empty value
            // and anything of three or more characters is not applicable. The comparison is
            // case-sensitive, so "on" is reported while "ON" is not.
            if (postalCode.ValidateValue.Length > 0 && postalCode.ValidateValue.Length < 3 && !contentSet.Contains(postalCode.ValidateValue))
            {
                // Returns so that the not-applicable key is not also added once the message
                // exists.
                messages.Create("03 02 51", postalCode);
                return;
            }

            messages.AddNotApplicableMessageKey("03 02 51");
        }
        #endregion

        #region NS07 04 06_2019
        //IF RIGHT(CHAR(ABSTRACT_OVERFLOW),1) <> ' '
        public override void AbstractOverflow_07_04_06(IMessages messages, IFieldEdit abstractOverflow)
        {
        }
        #endregion

        #region NS10 05 05_2019
        //IF RIGHT(CHAR(CLINICAL_TUMOUR),1) <> ' '
        public override void CancerStagingClinicalTumour_10_05_05(IMessages messages, IFieldEdit clinicalTumour)
        {
        }
        #endregion

        #region NS10 06 05_2019
        //IF RIGHT(CHAR(CLINICAL_NODE),1) <> ' '
        public override void CancerStagingClinicalNode_10_06_05(IMessages messages, IFieldEdit clinicalNode)
        {
        }
        #endregion

        #region NS10 07 06_2019
        //IF RIGHT(CHAR(CLINICAL_METASTASIS),1) <> ' '
        public override void CancerStagingClinicalMetastasis_10_07_06(IMessages messages, IFieldEdit clinicalMetastasis)
        {
        }
        #endregion

        #region NS10 08 05_2019
        //IF RIGHT(CHAR(PATHOLOGICAL_TUMOUR),1) <> ' '
        public override void CancerStagingPathologicalTumour_10_08_05(IMessages messages, IFieldEdit pathologicalTumour)
        {
        }
        #endregion

        #region NS10 09 05
        //IF RIGHT(CHAR(PATHOLOGICAL_NODE),1) <> ' '
        public override void CancerStagingPathologicalNode_10_09_05(IMessages messages, IFieldEdit pathologicalNode)
        {
        }
        #endregion

        #region NS10 10 06_2019
        //IF RIGHT(CHAR(PATHOLOGICAL_METASTASIS),1) <> ' '
        public override void CancerStagingPathologicalMetastasis_10_10_06(IMessages messages, IFieldEdit pathologicalMetastasis)
        {
        }
        #endregion

        #region NS10 11 05
        //IF RIGHT(CHAR(CLINICAL_SUMMARY_STAGE),1) <> ' ' 
        public override void CancerStagingSummaryStage_10_11_05(IMessages messages, IFieldEdit summaryStage)
        {
        }
        #endregion

        #region NS10 00 53_2019
        //IF INSTITUTION_NUMBER >= ' 20001' AND INSTITUTION_NUMBER <= ' 29900' AND LEFT (INSTITUTION_NUMBER,1) = '2' AND EXISTS(SELECT DIAGNOSIS_CODE_FORMATTED FROM DIAGNOSIS_GROUP WHERE (((DIAGNOSIS_TYPE = 'M') AND (DIAGNOSIS_CODE_FORMATTED = 'C250' OR DIAGNOSIS_CODE_FORMATTED = 'C251' OR DIAGNOSIS_CODE_FORMATTED = 'C252' OR DIAGNOSIS_CODE_FORMATTED = 'C257' OR DIAGNOSIS_CODE_FORMATTED = 'C259')) OR ((DIAGNOSIS_TYPE = 'O') AND (/*Note that this means any DIAGNOSIS_TYPE from O1-O9 */ SUBSTR(DIAGNOSIS_TYPE, 1) <> ' ' AND (DIAGNOSIS_CODE_FORMATTED = 'C250' OR DIAGNOSIS_CODE_FORMATTED = 'C251' OR DIAGNOSIS_CODE_FORMATTED = 'C252' OR DIAGNOSIS_CODE_FORMATTED = 'C257' OR DIAGNOSIS_CODE_FORMATTED = 'C259'))))) AND (CHAR(CLINICAL_METASTASIS) = 'UU' OR CHAR(CLINICAL_METASTASIS) = '99') AND (CHAR(CLINICAL_NODE) = 'UU' OR CHAR(CLINICAL_NODE) = '99') AND (CHAR(CLINICAL_TUMOUR) = 'UU' OR CHAR(CLINICAL_TUMOUR) = '99') AND (CHAR(PATHOLOGICAL_METASTASIS) = 'UU' OR CHAR(PATHOLOGICAL_METASTASIS) = '99') AND (CHAR(PATHOLOGICAL_NODE) = 'UU' OR CHAR(PATHOLOGICAL_NODE) = '99') AND (CHAR(PATHOLOGICAL_TUMOUR) = 'UU' OR CHAR(PATHOLOGICAL_TUMOUR) = '99') AND (CHAR(SUMMARY_STAGE) = 'UU' OR CHAR(SUMMARY_STAGE) = '99')
        public override void DiagnosisCode_10_00_53(IMessages messages, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes, IFieldEdit clinicalTumor, IFieldEdit clinicalNode, IFieldEdit clinicalMetastasis, IFieldEdit pathologicalTumor, IFieldEdit pathologicalNode, IFieldEdit pathologicalMetastasis, IFieldEdit summaryStage)
        {
        }
        #endregion

        #region TissueCode NS11 08 06_2019
        //((CHAR(TISSUE_CODE) LIKE '%1TA80%' OR CHAR(TISSUE_CODE) LIKE '%1TC60%'  OR CHAR(TISSUE_CODE) LIKE '%1TD80%' OR CHAR(TISSUE_CODE) LIKE '%1TF60%' OR CHAR(TISSUE_CODE) LIKE '%1TG80%' OR CHAR(TISSUE_CODE) LIKE '%1TH60%' OR CHAR(TISSUE_CODE) LIKE '%1TJ60%' OR CHAR(TISSUE_CODE) LIKE '%1TK80%' OR CHAR(TISSUE_CODE) LIKE '%1TL60%' OR CHAR(TISSUE_CODE) LIKE '%1TM80%' OR CHAR(TISSUE_CODE) LIKE '%1TN60%' OR CHAR(TISSUE_CODE) LIKE '%1TP60%' OR CHAR(TISSUE_CODE) LIKE '%1TQ80%'  OR CHAR(TISSUE_CODE) LIKE '%1TS60%' OR CHAR(TISSUE_CODE) LIKE '%1TT80%' OR CHAR(TISSUE_CODE) LIKE '%1TU60%' OR CHAR(TISSUE_CODE) LIKE '%1TV60%') AND RIGHT(CHAR(INTERVENTION_CODE),1) <> '4') OR ((CHAR(TISSUE_CODE) LIKE '%1TA4%' OR CHAR(TISSUE_CODE) LIKE '%1TC2%' OR CHAR(TISSUE_CODE) LIKE '%1TD4%' OR CHAR(TISSUE_CODE) LIKE '%1TF2%' OR CHAR(TISSUE_CODE) LIKE '%1TG4%' OR CHAR(TISSUE_CODE) LIKE '%1TH2%' OR CHAR(TISSUE_CODE) LIKE '%1TJ2%' OR CHAR(TISSUE_CODE) LIKE '%1TK4%' OR CHAR(TISSUE_CODE) LIKE '%1TL2%' OR CHAR(TISSUE_CODE) LIKE '%1TM4%' OR CHAR(TISSUE_CODE) LIKE '%1TN2%' OR CHAR(TISSUE_CODE) LIKE '%1TP2%' OR CHAR(TISSUE_CODE) LIKE '%1TQ4%' OR CHAR(TISSUE_CODE) LIKE '%1TS2%' OR CHAR(TISSUE_CODE) LIKE '%1TT4%' OR CHAR(TISSUE_CODE) LIKE '%1TU2%' OR CHAR(TISSUE_CODE) LIKE '%1TV2%') AND RIGHT(CHAR(INTERVENTION_CODE),1) <> '5'))

        // TDF_92 2019 versus TDF_89 2019

        // TDF_89 2019
        //IF RIGHT ('%'||CHAR(TISSUE_CODE)||'%', 5) like '%1TA80%' OR "1"  like '%1TC60%' OR '%'||CHAR(TISSUE_CODE)||'%'  like '%1TD80%' OR "D"  like '%1TF60%' OR "F"  like '%1TG80%' OR "G"  like '%1TH60%' OR "H"  like '%1TJ60%' OR "J"  like '%1TK80%' OR "K"  like '%1TL60%' OR "L"  like '%1TM80%' OR "M"  like '%1TN60%' OR "N"  like '%1TP60%' OR "P"  like '%1TQ80%' OR "Q"  like '%1TS60%'  OR "S"  like '%1TT80%' OR "T"  like '%1TU60%'  OR "U"  like '%1TV60%' OR "V"  'and RIGHT(CHAR(INTERVENTION_CODE),1) <> '4')  OR (RIGHT ('%'|| CHAR(TISSUE_CODE)||'%',4) like '%1TA4%' OR "1"  like '%1TC2%' OR "C"  like '%1TD4%' OR "D"  like '%1TF2%' OR "F"  like '%1TG4%' OR "G"  like '%1TH2%' OR "H"  like '%1TJ2%' OR "J"  like '%1TK4%' OR "K"  like '%1TL2%' OR "L"  like '%1TM4%' OR "M"  like '%1TN2%' OR "N"  like '%1TP2%' OR "P"  like '%1TQ4%' OR "Q"  like '%1TS2%' OR "S"  like '%1TT4%' OR "T"  like '%1TU2%' OR "U"  like '%1TV2%' OR "V"  and RIGHT(CHAR(INTERVENTION_CODE),1) <> '5') THEN

        // TDF_92 2019
        //IF RIGHT ('%'||CHAR(TISSUE_CODE)||'%', 5) like '%1TA80%' OR "1"  like '%1TC60%' OR '%'||CHAR(TISSUE_CODE)||'%'  like '%1TD80%' OR "D"  like '%1TF60%' OR "F"  like '%1TG80%' OR "G"  like '%1TH60%' OR "H"  like '%1TJ60%' OR "J"  like '%1TK80%' OR "K"  like '%1TL60%' OR "L"  like '%1TM80%' OR "M"  like '%1TN60%' OR "N"  like '%1TP60%' OR "P"  like '%1TQ80%' OR "Q"  like '%1TS60%'  OR "S"  like '%1TT80%' OR "T"  like '%1TU60%'  OR "U"  like '%1TV60%' OR "V"  'AND RIGHT(CHAR(INTERVENTION_CODE),1) <> '4')  OR (RIGHT ('%'|| CHAR(TISSUE_CODE)||'%',4) like '%1TA4%' OR "1"  like '%1TC2%' OR "C"  like '%1TD4%' OR "D"  like '%1TF2%' OR "F"  like '%1TG4%' OR "G"  like '%1TH2%' OR "H"  like '%1TJ2%' OR "J"  like '%1TK4%' OR "K"  like '%1TL2%' OR "L"  like '%1TM4%' OR "M"  like '%1TN2%' OR "N"  like '%1TP2%' OR "P"  like '%1TQ4%' OR "Q"  like '%1TS2%' OR "S"  like '%1TT4%' OR "T"  like '%1TU2%' OR "U"  like '%1TV2%' OR "V"  AND RIGHT(CHAR(INTERVENTION_CODE),1) <> '5' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TA5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TC3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TD5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TF3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TG5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TH3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TJ3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TK5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TL3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TM5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TN3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TP3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TQ5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TS3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TT5%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TU3%' OR RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4 ) LIKE '%1TV3%' AND RIGHT(CHAR(TISSUE_CODE) || '%', 5 ) <> '4' AND RIGHT(CHAR(TISSUE_CODE) || '%', 4 ) <> '5'
        public override void TissueCode_11_08_06(IMessages messages, int occurrenceNumber, List<IFieldEdit> tissueCodes)
        {
        }
        #endregion

        #region TissueCode NS11 08 57_2019
        //IF TDF_92 2019 THEN RIGHT (CHAR(TISSUE_CODE), 4) IN ( '1TA4', '1TA5', '1TA6', '1TA7', '1TA8', '1TA9', '1TB4', '1TB5', '1TB6', '1TB7', '1TB8', '1TB9', '1TC2', '1TC3', '1TC4', '1TC5', '1TC6', '1TC7', '1TC8', '1TC9', '1TD4', '1TD5', '1TD6', '1TD7', '1TD8', '1TD9', '1TE4', '1TE5', '1TE6', '1TE7', '1TE8', '1TE9', '1TF2', '1TF3', '1TF4', '1TF5', '1TF6', '1TF7', '1TF8', '1TF9', '1TG4', '1TG5', '1TG6', '1TG7', '1TG8', '1TG9', '1TH2', '1TH3', '1TH4', '1TH5', '1TH6', '1TH7', '1TH8', '1TH9', '1TJ2', '1TJ3', '1TJ4', '1TJ5', '1TJ6', '1TJ7', '1TJ8', '1TJ9', '1TK4', '1TK5', '1TK6', '1TK7', '1TK8', '1TK9', '1TL2', '1TL3', '1TL4', '1TL5', '1TL6', '1TL7', '1TL8', '1TL9', '1TM4', '1TM5', '1TM7', '1TM8', '1TM9', '1TN2', '1TN3', '1TN4', '1TN5', '1TN6', '1TN7', '1TN8', '1TN9', '1TP2', '1TP3', '1TP4', '1TP5', '1TP6', '1TP7', '1TP8', '1TP9', '1TQ4', '1TQ5', '1TQ6', '1TQ7', '1TQ8', '1TQ9', '1TS2', '1TS3', '1TS4', '1TS5', '1TS6', '1TS7', '1TS8', '1TS9', '1TT4', '1TT5', '1TT6', '1TT7', '1TT8', '1TT9', '1TU2', '1TU3', '1TU4', '1TU5', '1TU6', '1TU7', '1TU8', '1TU9', '1TV2', '1TV3', '1TV4', '1TV5', '1TV6', '1TV7', '1TV8', '1TV9' ) AND RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4) IN ( '4AA9','4AE9','4AF1','4AH1','4AH9','4AI9','4AK9','4AM9','4AP9','4AT9','4WT9','4XA9', '4XE9', '4XF1', '4XH1', '4XH9', '4XI9', '4XK9', '4XM9', '4XP9', '4XT9','4YT9') IF RIGHT(CHAR(TISSUE_CODE), 5) = '4FR55' AND RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4) IN ('1F551', '1G551', '1J551', '1K551', '1M551') IF RIGHT(CHAR(TISSUE_CODE), 5) = '4OR55' AND RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4) IN ('1O551', '1M551') IF RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4) IN ('4JL7A','4JM7A','4JN7A','4JP7A') AND RIGHT('%' || CHAR(TISSUE_CODE) || '%', 4) IN ('1JL7A','1JM7A','1JN7A','1JP7A')
        public override void TissueCode_11_08_57(IMessages messages, int occurrenceNumber, List<IFieldEdit> tissueCodes, List<IFieldEdit> interventionCodes)
        {
        }
        #endregion

        #region NS15 16 05_2019
        //IF INSTITUTION_TYPE IN ('1', '3', '5','7','9') and /*Modified for inpatient psychiatry units in Nova Scotia 2013-10-11*/ EXISTS(SELECT SERVICE FROM SERVICE_GROUP WHERE (SERVICE >= '64.001' AND SERVICE<= '64.989') OR (SERVICE >= '65.101' AND SERVICE <= '65.989')) AND NOT (SUBSTR(MENTAL_HEALTH_STATUS_AT_ADMISSION, 1,2) BETWEEN '10' AND '29' OR SUBSTR(MENTAL_HEALTH_STATUS_AT_ADMISSION, 1,2) BETWEEN '40' AND '99')
        public override void MentalHealthLegalStatusAtAdmission_15_16_05(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mentalHealthLegalStatusAtAdmission)
        {
            // Stays false unless the institution type and service tests pass and the admission
            // status falls outside both allowed ranges.
            bool isNS = false;
            // Only institution types "1" and "5" are checked here; the other types in the rule
            // text are not applicable.
            if (institutionType == "1" || institutionType == "5")
            {
                // Counts every 64/65 service, although only "at least one" is tested below.
                int mrps = 0;
                foreach (IFieldEdit field in patientServices)
                {
                    if (CheckPatientServices_64_65(field))
                    {
                        mrps++;
                    }
                }

                if (mrps >= 1)
                {
                    isNS = true;

                    // ParseInteger is called on the same value each time. Allowed statuses are
                    // 10-29 and 40-99, so a parsed value of 30-39, or anything below 10 or above
                    // 99, raises the message. For example, "35" is reported and "12" is not.
                    if ((cCommonMethods.ParseInteger(mentalHealthLegalStatusAtAdmission.ValidateValue) >= 10 && cCommonMethods.ParseInteger(mentalHealthLegalStatusAtAdmission.ValidateValue) <= 29) ||
                        (cCommonMethods.ParseInteger(mentalHealthLegalStatusAtAdmission.ValidateValue) >= 40 && cCommonMethods.ParseInteger(mentalHealthLegalStatusAtAdmission.ValidateValue) <= 99))
                    {
                        isNS = false;
                    }
                }
            }

            if (isNS)
            {
                // The error uses the key with the "_2019" suffix, while the not-applicable path
                // below uses "15 16 05" without it.
                messages.Create("15 16 05_2019", mentalHealthLegalStatusAtAdmission);
            }
            else
            {
                messages.AddNotApplicableMessageKey("15 16 05");
            }
        }
        #endregion

        #region NS15 17 16 01_2019
        //IF INSTITUTION_TYPE IN ('1', '3', '5','7','9') AND EXISTS(SELECT SERVICE FROM SERVICE_GROUP WHERE (SERVICE >= '64.001' AND SERVICE<= '64.989') OR (SERVICE >= '65.101' AND SERVICE <= '65.989')) AND MENTAL_HEALTH_RESTRAINT_TYPE = ' ' /*Null*/
        public override void MentalHealthTypeOfRestraint01_15_17_16(IMessages messages, string institutionType, List<IFieldEdit> patientServices, IFieldEdit mHRestraintType)
        {
            // Only an empty restraint type can trigger this rule; a single space has length 1 and
            // is not treated as empty here.
            if (mHRestraintType.ValidateValue.Length == 0)
            {
                // Only institution types "1" and "5" are checked; the others named in the rule
                // text are not.
                if (institutionType == "1" || institutionType == "5")
                {
                    bool found = false;

                    foreach (IFieldEdit mrservice in patientServices)
                    {

                        // One 64/65 service is enough to require a restraint type.
                        if (CheckPatientServices_64_65(mrservice))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        messages.Create("15 17 16 01", mHRestraintType);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("15 17 16 01");
        }
        #endregion

        #region NS20 01 05G_2019
        //'11-37-02' AND EXISTS(SELECT INTERVENTION_CODE FROM INTERVENTION_GROUP WHERE (RIGHT(INTERVENTION_CODE, 5) = '1VA53' OR RIGHT(INTERVENTION_CODE, 5) = '1SQ53' OR RIGHT(INTERVENTION_CODE, 5) = '1VG53' OR RIGHT(INTERVENTION_CODE, 5) = '1VP53') AND (INTERVENTION_ATTRIBUTE_STATUS = 'P' OR INTERVENTION_ATTRIBUTE_STATUS = 'R') AND INTERVENTION_LOCATION = 'B' AND CHAR(INTERVENTION_ATTRIBUTE_OOH_INDICATOR) = '' AND INTERVENTION_JOINT_IDENTIFIER = '1' /* 2019 */)) 
        public override void JointIdentifier_20_01_05_G(IMessages messages, int occurrenceNumber, string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Nothing is recorded, not even the not-applicable key, unless the flag is exactly
            // "1".
            if (cjrrFlag == "1")
            {
                // Only joint identifier occurrences 3 and up are checked. A request for occurrence
                // 1 or 2, or a negative one, records nothing.
                if (occurrenceNumber > 2)
                {
                    CheckJointIdentifier_20_01_05_G(messages, cjrrJointIdentifiers[occurrenceNumber - 1], interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers);
                }
                else if (occurrenceNumber == 0)
                {
                    // In the full scan, occurrences 1 and 2 are skipped in the same way; the first
                    // one that raises the message ends the loop.
                    foreach (IFieldEdit field in cjrrJointIdentifiers)
                    {
                        if (field.OccurrenceNumber > 2)
                        {
                            if (CheckJointIdentifier_20_01_05_G(messages, field, interventionCodes, statusAttributes, locationAttributes, oohIndicators, intervJointIdentifiers))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        private bool CheckJointIdentifier_20_01_05_G(IMessages messages, IFieldEdit cjrrJointIdentifier, List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes, List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
        {
            // Only a joint identifier of "1" proceeds. Every other value adds the not-applicable
            // key.
            if (cjrrJointIdentifier.ValidateValue == "1")
            {
                // These codes are compared with the first five characters of the intervention
                // code, where the rule text takes the last five.
                List<string> contentList = new List<string> { "1VA53", "1SQ53", "1VG53", "1VP53" };

                foreach (IFieldEdit interventionCode in interventionCodes)
                {
                    string valString = interventionCode.Left(5);

                    if (contentList.Contains(valString))
                    {
                        // Each attribute list is indexed by the intervention's own one-based
                        // OccurrenceNumber, so every list must have an entry at that position.
                        if (statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue == "P" ||
                            statusAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue == "R")
                        {
                            if (locationAttributes[interventionCode.OccurrenceNumber - 1].ValidateValue == "B")
                            {
                                // The out-of-hospital indicator must be an empty string; a space
                                // does not count as empty.
                                if (oohIndicators[interventionCode.OccurrenceNumber - 1].ValidateValue.Length == 0)
                                {
                                    if (intervJointIdentifiers[interventionCode.OccurrenceNumber - 1].ValidateValue == "1")
                                    {
                                        // Only the first intervention that meets every condition
                                        // is reported, and the remaining interventions are not
                                        // checked.
                                        messages.Create("20 01 05G", cjrrJointIdentifier, interventionCode, statusAttributes[interventionCode.OccurrenceNumber - 1], locationAttributes[interventionCode.OccurrenceNumber - 1], oohIndicators[interventionCode.OccurrenceNumber - 1], intervJointIdentifiers[interventionCode.OccurrenceNumber - 1]);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // One not-applicable key is added per joint identifier checked without a match, so a
            // full scan can add several.
            messages.AddNotApplicableMessageKey("20 01 05G");
            return false;
        }
        #endregion

        #region NS07 01 08_2019
        //IF LEFT(INSTITUTION_NUMBER,1) = '9' AND LEFT(PATIENT_SERVICE,2) = '76' AND NOT (INSTITUTION_NUMBER IN ('90136', '90202', '90301', '90302', '90303', '90401', '90501', '90601', '90603', '90604', '90703', '94114', '94119', '90102', '90112', '90116', '90131', '90135', '94118'))
        public override void BC_MainPatientService_07_01_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientService)
        {
            // Same occurrence convention: positive selects one service, zero scans all and stops
            // at the first hit, negative does nothing.
            if (occurrenceNumber > 0)
            {
                CheckBC_MainPatientService_07_01_08(messages, institutionNumber, patientService[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fe in patientService)
                {
                    if (CheckBC_MainPatientService_07_01_08(messages, institutionNumber, fe))
                    {
                        break;
                    }
                }
            }
        }

        private bool CheckBC_MainPatientService_07_01_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService)
        {
            if (institutionNumber.Left(1) == "9")
            {
                // Institutions in this set are exempt. The match needs the exact five-character
                // value with no padding.
                HashSet<string> exceptionSet = new HashSet<string> { "90136", "90202", "90301", "90302", "90303", "90401", "90501", "90601", "90603", "90604", "90703", "94114", "94119", "90102", "90112", "90116", "90131", "90135", "94118" };

                // A service whose first two characters are "76" triggers the rule. Values shorter
                // than two characters depend on how cCommonMethods.Left handles them.
                if (cCommonMethods.Left(patientService.ValidateValue, 2) == "76")
                {
                    if (!exceptionSet.Contains(institutionNumber.ValidateValue))
                    {
                        messages.Create("BC07 01 08", institutionNumber, patientService);
                        return true;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("BC07 01 08");
            return false;
        }
        #endregion
        #endregion
    }
}

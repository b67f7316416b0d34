/*
 * Maps two-letter operation codes between text, an enum and display strings, and answers
 * membership questions about them. Text enters through GetIRRS_OperatorEnum, which turns any
 * unrecognized string into XX. The resulting value is then passed to GetDescription for a label,
 * or to one of the Is_OT_ApplicableTo_* predicates, each of which tests whether the code is in the
 * fixed set spelled out in its name. The methods are stateless and share nothing but the enum, so
 * they can be called in any order. XX is rejected by every predicate and reported as unknown by
 * GetDescription.
 */
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// A static container, so code outside it refers to the nested enum as
    /// IRRS_OperationTypeExtensions.eIRRSOperationType. Only GetDescription is an extension method;
    /// the parser and the predicates are called as ordinary static methods.
    /// </summary>
    public static class IRRS_OperationTypeExtensions
    {
        /// <summary>
        /// Members take implicit values in declaration order, from 0 for CA to 14 for XX. So
        /// default(eIRRSOperationType), for example an unassigned field, is CA and not XX.
        /// Inserting a member anywhere but the end shifts the number of every later member.
        /// </summary>
        public enum eIRRSOperationType
        {
                    CA, //	Correct_Assessment      - Correct_Assessment 
                    CE, //	Correct_Encounter       - Correct_Encounter 
                    CP, //	Correct_Patient         - Correct_Patient 
                    CT, //	Correct_Transfer        - Correct_Transfer 
                    NP, //	New   _Patient_ID	    - New_Patient
                    NA, //	New   _Assessment	    - New_Assessment
                    NE, //	New   _Encounter	    - New_Encounter
                    NT, //	New   _Transfer	        - New_Transfer
                    UE, //	Update_Encounter_ID     - Update_Encounter
                    UP, //	Update_Patient_ID       - Update_Patient
                    DA, // Delete_Assessment        - Delete_Assessment
                    DE, // Delete_Encounter         - Delete_Encounter
                    DP, // Delete_Patient           - Delete_Patient
                    DT, // Delete_Transfer          - Delete_Transfer
                    /// <summary>
                    /// Sentinel for text that matched no code. It has no case in GetDescription or
                    /// in any predicate, so it gives the unknown label and false everywhere.
                    /// </summary>
                    XX
        }

        /// <summary>
        /// Returns a fixed label for each of the fourteen codes. XX, and any integer cast to the
        /// enum outside 0..14, fall to the default branch: for example, (eIRRSOperationType)99
        /// gives "Unknown Operation Type".
        /// </summary>
        public static string GetDescription(this eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CA:
                    return "Correction Assessment";
                case eIRRSOperationType.CE:
                    return "Correction Encounter";
                case eIRRSOperationType.CP:
                    return "Correction Patient";
                case eIRRSOperationType.CT:
                    return "Correction Transfer";
                case eIRRSOperationType.NP:
                    return "New Patient";
                case eIRRSOperationType.NA:
                    return "New Assessment";
                case eIRRSOperationType.NE:
                    return "New Encounter";
                case eIRRSOperationType.NT:
                    return "New Transfer";
                case eIRRSOperationType.UE:
                    return "Update Encounter";
                case eIRRSOperationType.UP:
                    return "Update Patient";
                case eIRRSOperationType.DA:
                    return "Deletion Assessment";
                case eIRRSOperationType.DE:
                    return "Deletion Encounter";
                case eIRRSOperationType.DP:
                    return "Deletion Patient";
                case eIRRSOperationType.DT:
                    return "Deletion Transfer";
                default:
                    return "Unknown Operation Type";
            }
        }

        /// <summary>
        /// Parses by exact, case-sensitive match on the whole string: "CA" gives CA, while "ca", "
        /// CA" or "CA " give XX. A null argument matches no case and also gives XX, so the method
        /// does not throw; callers detect bad input by testing for XX. The text "XX" has no case of
        /// its own and reaches XX only through the default branch.
        /// </summary>
        public static eIRRSOperationType GetIRRS_OperatorEnum(string operationType)
        {
            switch (operationType)
            {
                case "CA": return eIRRSOperationType.CA;
                case "CE": return eIRRSOperationType.CE;
                case "CP": return eIRRSOperationType.CP;
                case "CT": return eIRRSOperationType.CT;
                case "NP": return eIRRSOperationType.NP;
                case "NA": return eIRRSOperationType.NA;
                case "NE": return eIRRSOperationType.NE;
                case "NT": return eIRRSOperationType.NT;
                case "UE": return eIRRSOperationType.UE;
                case "UP": return eIRRSOperationType.UP;
                case "DA": return eIRRSOperationType.DA;
                case "DE": return eIRRSOperationType.DE;
                case "DP": return eIRRSOperationType.DP;
                case "DT": return eIRRSOperationType.DT;

                default: return eIRRSOperationType.XX;
            }
        }

        /// <summary>
        /// True for each of the fourteen real codes and false for XX or an out-of-range cast, so it
        /// acts as a validity check on what GetIRRS_OperatorEnum returns: "DT" parses to DT and
        /// gives true, while "ZZ" parses to XX and gives false. A new enum member needs a case
        /// here, or this method returns false for it.
        /// </summary>
        public static bool Is_OT_ApplicableTo_All( eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CA: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.CT: return true;
                case eIRRSOperationType.NP: return true;
                case eIRRSOperationType.NA: return true;
                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.NT: return true;
                case eIRRSOperationType.UE: return true;
                case eIRRSOperationType.UP: return true;
                case eIRRSOperationType.DA: return true;
                case eIRRSOperationType.DE: return true;
                case eIRRSOperationType.DP: return true;
                case eIRRSOperationType.DT: return true;

                default: return false;
            }
        }

        /// <summary>
        /// Single-code predicate, equal to operationType == CA. The siblings for CE, CP, DA, DE,
        /// DP, DT, NA, NP, NT, UE and UP have the same shape, and each returns true for exactly one
        /// member.
        /// </summary>
        public static bool Is_OT_ApplicableTo_CA(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.CA)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Is_OT_ApplicableTo_CE(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.CE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// As in every multi-code predicate here, the name lists the accepted codes and any code
        /// not named, including XX, returns false: NA gives true, NE gives false.
        /// </summary>
        public static bool Is_OT_ApplicableTo_CE_NA(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.NA: return true;
                default: return false;
            }
        }
        /// <summary>
        /// Accepts CE, UE and NA. Is_OT_ApplicableTo_NA_UE_CE tests the same set with an || chain,
        /// so either call gives the same result for every input.
        /// </summary>
        public static bool Is_OT_ApplicableTo_CE_UE_NA(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;
                case eIRRSOperationType.NA: return true;

                default: return false;
            }
        }
        public static bool Is_OT_ApplicableTo_CP(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.CP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Accepts CP, NE and CE, which is the set of Is_OT_ApplicableTo_NE_CE plus CP.
        /// </summary>
        public static bool Is_OT_ApplicableTo_CP_NE_CE(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.CE: return true;
                default: return false;
            }
        }
        /// <summary>
        /// Only CP or UP. NP returns false here, unlike in Is_OT_ApplicableTo_NP_CP_UP.
        /// </summary>
        public static bool Is_OT_ApplicableTo_CP_UP(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;
                default: return false;
            }
        }
         /// <summary>
         /// Accepts all four C codes plus both U codes, and rejects every N and D code.
         /// </summary>
         public static bool Is_OT_ApplicableTo_CP_UP_CE_UE_CA_CT(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;
                case eIRRSOperationType.CA: return true;
                case eIRRSOperationType.CT: return true;

                default: return false;
            }
        }
        /// <summary>
        /// Accepts CP, UP and NA; NP and CA both return false.
        /// </summary>
        public static bool Is_OT_ApplicableTo_CP_UP_NA(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;
                case eIRRSOperationType.NA: return true;

                default: return false;
            }
        }
        /// <summary>
        /// One of four single-code predicates for the D codes. Apart from Is_OT_ApplicableTo_All,
        /// none of the multi-code predicates accepts any D code, so a D operation passes only these
        /// four checks and the All check.
        /// </summary>
        public static bool Is_OT_ApplicableTo_DA(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.DA)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Is_OT_ApplicableTo_DE(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.DE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Is_OT_ApplicableTo_DP(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.DP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Is_OT_ApplicableTo_DT(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.DT)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Is_OT_ApplicableTo_NA(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.NA)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True for NA, UE and CE.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NA_UE_CE(eIRRSOperationType operationType)
        {
            if (operationType == eIRRSOperationType.CE ||   
                operationType == eIRRSOperationType.NA ||
                operationType == eIRRSOperationType.UE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True only for CA and NA; CE and NE give false.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NA_CA(eIRRSOperationType operationType)
        {
            if (operationType == eIRRSOperationType.CA ||
                operationType == eIRRSOperationType.NA)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Accepts CE or NE. Is_OT_ApplicableTo_NE_CE_UE adds UE, and
        /// Is_OT_ApplicableTo_NE_CE_UE_NA adds NA on top of that, so each set contains the one
        /// before it.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NE_CE(eIRRSOperationType operationType)
        {
            if (operationType == eIRRSOperationType.CE ||
                operationType == eIRRSOperationType.NE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool Is_OT_ApplicableTo_NE_CE_UE(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;

                default: return false;
            }
        }
        public static bool Is_OT_ApplicableTo_NE_CE_UE_NA(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;
                case eIRRSOperationType.NA: return true;

                default: return false;
            }
        }
         /// <summary>
         /// Accepts the same three codes as Is_OT_ApplicableTo_NE_CE_UE. The order of the case
         /// labels has no effect on the result.
         /// </summary>
         public static bool Is_OT_ApplicableTo_NE_UE_CE(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.UE: return true;
                case eIRRSOperationType.CE: return true;

                default: return false;
            }
        }
        public static bool Is_OT_ApplicableTo_NP(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.NP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts NP, CP and UP. Is_OT_ApplicableTo_NP_CP_UP_NE_CE_UE adds NE, CE and UE to this
        /// set.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NP_CP_UP(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NP: return true;
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;

                default: return false;
            }
        }
        public static bool Is_OT_ApplicableTo_NP_CP_UP_NE_CE_UE(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NP: return true;
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;

                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;

                default: return false;
            }
        }
        /// <summary>
        /// Accepts nine of the fourteen codes, namely every code except CT and the four D codes. XX
        /// gives false, as it does everywhere.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NP_CP_UP_NE_CE_UE_NA_CA_NT(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NP: return true;
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;

                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;

                case eIRRSOperationType.NA: return true;
                case eIRRSOperationType.CA: return true;

                case eIRRSOperationType.NT: return true;

                default: return false;
            }
        }
        /// <summary>
        /// The same set as the nine-code predicate above without NT, leaving eight codes; NT, CT
        /// and the D codes give false.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NP_CP_UP_NE_CE_UE_NA_CA(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NP: return true;
                case eIRRSOperationType.CP: return true;
                case eIRRSOperationType.UP: return true;

                case eIRRSOperationType.NE: return true;
                case eIRRSOperationType.CE: return true;
                case eIRRSOperationType.UE: return true;

                case eIRRSOperationType.NA: return true;
                case eIRRSOperationType.CA: return true;

                default: return false;
            }
        }
        /// <summary>
        /// Accepts NP or UP; CP gives false here.
        /// </summary>
        public static bool Is_OT_ApplicableTo_NP_UP(eIRRSOperationType operationType)
        {
            switch (operationType)
            {
                case eIRRSOperationType.NP: return true;
                case eIRRSOperationType.UP: return true;

                default: return false;
            }
        }
        public static bool Is_OT_ApplicableTo_NT(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.NT)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool Is_OT_ApplicableTo_UE(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.UE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Like the other single-code predicates, this accepts exactly one member and returns false
        /// for XX.
        /// </summary>
        public static bool Is_OT_ApplicableTo_UP(eIRRSOperationType operationType)
        {

            if (operationType == eIRRSOperationType.UP)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}

/*
 * Transmission rules for one client's admission and discharge export. Each method registers one
 * lambda on the recode chain and returns the chain, so calls can be chained. The lambdas read
 * other layout elements of the same transmission by key. The trimmed entry code decides between
 * the incoming value and a default that the caller supplies. The diagnosis type in FK100105 splits
 * the admission and discharge rules: type "1" belongs to admission and type "2" to discharge.
 * Within each side, a non-blank value gives either the "W" flag or the transfer code, never both.
 * The transfer unit rule turns a fixed-width room and bed field into readable text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.DataAccess;
using System;
using System.Data;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_ZALRILIX
    {
        /// <summary>
        /// Uses the caller's defaultValue in place of the value when the first entry code is "N".
        /// The entry code element is chosen by module.
        /// </summary>
        public static IRecode RecodeCheckEntryCode_N(this IRecode obj, string defaultValue)
        {
            // defaultValue is captured when the rule is registered, so every transmission this
            // rule handles gets the same default.
            return obj.AddTransmissionRecode(functionDescription: "ZALRILIX: Return Admit Category base Entry Code",
                                        (transmission, layout, element, value) =>
                                        {
                                            string entryCode = "";
                                            string entryCodeFieldKey = "";
                                            // The element collection is read once and checked for
                                            // null before any key lookup. Without that check, a
                                            // layout with no elements would fail at the indexer
                                            // below.
                                            ILayoutElements elements = layout.LayoutElements;
                                            if (elements != null)
                                            {
                                                // Any module that is not DAS uses the SDS entry code
                                                // element.
                                                if (layout.ModuleId == eModuleID.CurrentDAD)
                                                {
                                                    // The module comes from the layout, not from the
                                                    // record, so the layout alone decides which
                                                    // admission entry code element is read.
                                                    entryCodeFieldKey = "DAD_Admission.EntryCode.1";
                                                }
                                                else
                                                {
                                                    entryCodeFieldKey = "SDS_Admission.EntryCode.1";
                                                }
                                                // The entry code is trimmed, so a padded "N " still
                                                // matches the check below. The comparison is
                                                // case-sensitive, so a lowercase "n" does not.
                                                if (elements[entryCodeFieldKey] != null) { entryCode = elements[entryCodeFieldKey].GetValue(transmission).Trim(); };
                                            }
                                            // A missing element or layout leaves the entry code
                                            // blank, so the value passes through.
                                            if (entryCode == "N")
                                            {
                                                // For example, with defaultValue "X" and an entry
                                                // code of "N", any incoming value, blank included,
                                                // becomes "X".
                                                return defaultValue;
                                            }
                                            return value;
                                        });
        }

        public static IRecode RecodeDiagnosisType_W_Admission(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "ZALRILIX: Return Diagnosis Type W for Admission",
                                        (transmission, layout, element, value) =>
                                        {
                                            // Starts blank, so every path that fails one of the
                                            // checks below returns blank.
                                            string returnValue = "";
                                            // The value is only tested for being present. Its
                                            // content never reaches the output, which is always
                                            // either "W" or blank.
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                ILayoutElements elements = layout.LayoutElements;
                                                if (elements != null)
                                                {
                                                    ILayoutElement diagnosisTypeElement = elements["FK100105"];
                                                    // The diagnosis type is trimmed before the
                                                    // comparison, so "1 " matches while "01" does not.
                                                    if (diagnosisTypeElement != null)
                                                    {
                                                        // A blank value, or diagnosis type other than "1",
                                                        // yields blank. Only admission type "1" gives "W".
                                                        if (diagnosisTypeElement.GetValue(transmission).Trim() is "1")
                                                        {
                                                            returnValue = "W";
                                                        }
                                                    }
                                                }
                                            }
                                            return returnValue;
                                        });
        }

        /// <summary>
        /// This mirrors the admission rule. A diagnosis type of "1" gives blank here, so a
        /// transmission with type "1" carries "W" only on the admission side.
        /// </summary>
        public static IRecode RecodeDiagnosisType_W_Discharge(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "ZALRILIX: Return Diagnosis Type W for Discharge",
                                        (transmission, layout, element, value) =>
                                        {
                                            string returnValue = "";
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                ILayoutElements elements = layout.LayoutElements;
                                                if (elements != null)
                                                {
                                                    ILayoutElement diagnosisTypeElement = elements["FK100105"];
                                                    if (diagnosisTypeElement != null)
                                                    {
                                                        // Same as the admission rule, but only diagnosis
                                                        // type "2" gives "W".
                                                        if (diagnosisTypeElement.GetValue(transmission).Trim() is "2")
                                                        {
                                                            // For example, a non-blank value with a diagnosis
                                                            // type of " 2" gives "W". Type "1" or "3" gives
                                                            // blank.
                                                            returnValue = "W";
                                                        }
                                                    }
                                                }
                                            }
                                            return returnValue;
                                        });
        }

        /// <summary>
        /// This is the complement of the admission "W" rule. For a non-blank value, type "1" gives
        /// "W" there and blank here, and any other type gives blank there and returns the code
        /// here.
        /// </summary>
        public static IRecode RecodeTransferDiagnosisCode_Admission(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "ZALRILIX: Transfer Diagnosis Code for Admission",
                                        (transmission, layout, element, value) =>
                                        {
                                            // Holds the outgoing code. When it is kept, the
                                            // incoming value is returned as it is, without
                                            // trimming.
                                            string diagnosisTypeCode = "";

                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                ILayoutElements elements = layout.LayoutElements;
                                                if (elements != null)
                                                {
                                                    ILayoutElement diagnosisTypeElement = elements["FK100105"];
                                                    if (diagnosisTypeElement != null)
                                                    {
                                                        // The code is kept unless the diagnosis type is "1".
                                                        // A missing type element drops the code.
                                                        if (diagnosisTypeElement.GetValue(transmission).Trim() != ("1"))
                                                        {
                                                            // For example, a value of "ABC" with a diagnosis
                                                            // type of "3" returns "ABC". With type "1" it
                                                            // returns blank.
                                                            diagnosisTypeCode = value;
                                                        }
                                                    }
                                                }
                                            }
                                            return diagnosisTypeCode;
                                        });
        }

        /// <summary>
        /// This is the complement of the discharge "W" rule. Type "2" gives "W" there and blank
        /// here, and any other type returns the code here.
        /// </summary>
        public static IRecode RecodeTransferDiagnosisCode_Discharge(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "ZALRILIX: Transfer Diagnosis Code for Discharge",
                                        (transmission, layout, element, value) =>
                                        {
                                            string diagnosisTypeCode = "";
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                ILayoutElements elements = layout.LayoutElements;
                                                if (elements != null)
                                                {
                                                    ILayoutElement diagnosisTypeElement = elements["FK100105"];
                                                    if (diagnosisTypeElement != null)
                                                    {
                                                        // The code is kept unless the diagnosis type is "2".
                                                        // A missing type element drops the code.
                                                        if (diagnosisTypeElement.GetValue(transmission).Trim() != ("2"))
                                                        {
                                                            // The untrimmed value is returned, so any padding in
                                                            // the incoming code is kept in the output.
                                                            diagnosisTypeCode = value;
                                                        }
                                                    }
                                                }
                                            }
                                            return diagnosisTypeCode;
                                        });
        }

        /// <summary>
        /// Formats one fixed-width unit field as a labelled room and bed string. Surrounding
        /// padding is dropped from each part.
        /// </summary>
        public static IRecode RecodeTransferUnit(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "ZALRILIX: Transfer Unit: Room and Bed",
                                        (transmission, layout, element, value) =>
                                        {
                                            // This is fixed-width input: the room is the first 24
                                            // characters and the bed is the next 5. For example, a
                                            // room of "4B" and a bed of "02" give "Room: 4B; Bed:
                                            // 02".
                                            string room = value.Left(24).Trim();
                                            // The bed is the 5 characters that start at index 24.
                                            // Any text after index 28 is ignored.
                                            string bed = value.SubString(24, 5).Trim();
                                            // Output appears when either part has text. A field
                                            // that holds only a room of "4B" gives "Room: 4B; Bed:
                                            // ", with the bed left empty after the label.
                                            if (!string.IsNullOrEmpty(room) || !string.IsNullOrEmpty(bed))
                                            {
                                                return "Room: " + room + "; Bed: " + bed;
                                            }
                                            else
                                            {
                                                // A field that is all blank gives blank rather than
                                                // the bare labels "Room: ; Bed: ".
                                                return "";
                                            }
                                        });
        }

    }
}

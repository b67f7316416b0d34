/*
 * Builds the GALNEVIK field recodes. Each public factory wraps a lambda in
 * DelegatedHL7Recode.Create, and the lambda reads fields of the current setID from MSH, PV1, PID,
 * ZRD, ZNA or ZAB to pick a source value, pass the incoming value through, or return blank. Most
 * recodes gate on the sender code in MSH.3, some on MSH.2, and others on the HL7 event type. Date
 * and time recodes put the chosen field into a fresh parameter set with parameters.NewValue and
 * hand it to the Bravivik date or time formatter. The Map* recodes first check the sender with
 * EvrinexCernerHosptials, then switch on parameters.ModuleType to call the DAD, SDS or NACRS
 * recodes defined here. Region codes and institution numbers come from static lookup tables that
 * are filled once, in their type initializers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// Collection of the Recodes used for field mapping on the GALNEVIK.
    /// </summary>
    public static partial class Recodes
    {
        /// <summary>
        /// Wrapper of static methods of recodes for GALNEVIK
        /// </summary>
        public static partial class GALNEVIK
        {
            /// <summary>
            /// Returns the PID.11.5 (Postal Code) if the MSH.3 is contained
            /// within the list ('LGH', 'SGH', 'SSH', 'BCG', 'RWL', 'BCCA', 'CVA', 'BCH', 'BCW', 'HCW')
            /// otherwise the value return is from ZNA.4.1 (Postal Code)
            /// </summary>
            public static IHL7Recode RecodePostalCodeGALNEVIK()
            {
                // The first argument is left empty here; RecodeMapAdmitDateFHAVPP fills the same
                // slot with a description sentence. The lambda ignores the incoming value and
                // always reads one of two message fields.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // The sender code is trimmed, so "LGH " still matches, but the comparison
                        // below is case-sensitive, so "lgh" falls to the ZNA branch.
                        var recordType = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
                        // The same ten-code list is written out inline in four recodes in this
                        // class, so a code added or removed here must be changed in each of them
                        // to keep them agreeing.
                        bool revisedExtract = recordType == "LGH" || recordType == "SGH" || recordType == "SSH" || recordType == "BCG" || recordType == "RWL"
                            || recordType == "BCCA" || recordType == "CVA" || recordType == "BCH" || recordType == "BCW" || recordType == "HCW";
                        if (revisedExtract)
                        {
                            // For example, MSH.3 = "BCH" returns the trimmed PID.11.5, and MSH.3 =
                            // "VGH" is not in the list, so it reads ZNA.4 instead.
                            return message.GetValue("PID", setID, 11, 1, 5, 1).Trim();
                        }

                        return message.GetValue("ZNA", setID, 4, 1, 1, 1).Trim();
                    }
                );
            }

            /// <summary>
            /// Returns the Country if the MSH.3 is in the revised extract list, otherwise empty value
            /// </summary>
            public static IHL7Recode RecodeCountryGALNEVIK()
            {
                // Unlike the postal code recode, this one reads no other field: it only decides
                // whether the value already mapped for the field survives.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // MSH.3 is read and compared the same way as in RecodePostalCodeGALNEVIK.
                        var recordType = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
                        bool revisedExtract = recordType == "LGH" || recordType == "SGH" || recordType == "SSH" || recordType == "BCG" || recordType == "RWL"
                            || recordType == "BCCA" || recordType == "CVA" || recordType == "BCH" || recordType == "BCW" || recordType == "HCW";
                        if (revisedExtract)
                        {
                            // A revised-extract sender keeps the incoming value exactly as
                            // received, untrimmed.
                            return value;
                        }
                        else
                        {
                            // Any other sender, including a blank MSH.3, blanks the field.
                            return string.Empty;
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the PV1 (Attending Physician) if the MSH.3 is in the revised extract list,
            /// otherwise empty value
            /// </summary>
            public static IHL7Recode RecodeAttendingPhysicianGALNEVIK()
            {
                // Same gate as RecodeCountryGALNEVIK: the incoming value passes through for the
                // ten listed senders and is blanked for every other sender.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recordType = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
                        bool revisedExtract = recordType == "LGH" || recordType == "SGH" || recordType == "SSH" || recordType == "BCG" || recordType == "RWL"
                            || recordType == "BCCA" || recordType == "CVA" || recordType == "BCH" || recordType == "BCW" || recordType == "HCW";
                        if (revisedExtract)
                        {
                            return value;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the PID.21 (Maternal Newborn Chart Number) if the MSH.3 is
            /// contained within the revised extract list
            /// otherwise the value return is from ZAB.1.3 (Maternal Newborn Chart Number)
            /// </summary>
            public static IHL7Recode RecodeMaternalNewbornChartGALNEVIK()
            {
                // The lambda chooses between two chart-number fields and ignores the incoming
                // value.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recordType = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
                        bool revisedExtract = recordType == "LGH" || recordType == "SGH" || recordType == "SSH" || recordType == "BCG" || recordType == "RWL"
                            || recordType == "BCCA" || recordType == "CVA" || recordType == "BCH" || recordType == "BCW" || recordType == "HCW";
                        if (revisedExtract)
                        {
                            // For example, MSH.3 = "SGH" returns the trimmed PID.21, while MSH.3 =
                            // "ERH" takes the ZAB branch.
                            return message.GetValue("PID", setID, 21, 1, 1, 1).Trim();
                        }
                        else
                        {
                            return message.GetValue("ZAB", setID, 1, 3, 1, 1).Trim();
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Patient Nurse Area if the MSH.3 is in the revised extract list, otherwise
            /// empty value
            /// </summary>
            public static IHL7Recode RecodePatientNurseAreaGALNEVIK()
            {
                // Same pass-or-blank gate on MSH.3 as the country and attending physician recodes.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recordType = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();
                        bool revisedExtract = recordType == "LGH" || recordType == "SGH" || recordType == "SSH" || recordType == "BCG" || recordType == "RWL"
                            || recordType == "BCCA" || recordType == "CVA" || recordType == "BCH" || recordType == "BCW" || recordType == "HCW";
                        if (revisedExtract)
                        {
                            return value;
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Admit Nurse Area, using the general recode Admit Nurse Area
            /// when MSH.2 is CERNER, otherwise empty value
            /// </summary>
            public static IHL7Recode RecodeAdmitNurseAreaGALNEVIK()
            {
                // The gate here is the sending application in MSH.2, not the MSH.3 sender list
                // used by the recodes above.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var sendingApp = message.GetValue("MSH", setID, 2, 1, 1, 1).Trim();

                        // The comparison ignores case, so "cerner" and "Cerner" both pass, unlike
                        // the exact MSH.3 checks elsewhere in this class.
                        if (!sendingApp.Equals("CERNER", StringComparison.OrdinalIgnoreCase))
                        {
                            return string.Empty;
                        }
                        else
                        {
                            // A new General recode is built on each execution and runs with the
                            // caller's parameters unchanged, so its result replaces the incoming
                            // value.
                            var recode = LORLANIX.HL7.BIConvertor.Recodes.General.AdmitNurseArea();
                            return recode.Execute(parameters);
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Discharge Nurse Area, using the general recode Discharge Nurse Area
            /// when MSH.2 is CERNER, otherwise empty value
            /// </summary>
            public static IHL7Recode RecodeDischargeNurseAreaGALNEVIK()
            {
                // Mirrors RecodeAdmitNurseAreaGALNEVIK but delegates to the general discharge
                // nurse area recode.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var sendingApp = message.GetValue("MSH", setID, 2, 1, 1, 1).Trim();

                        // This uses the same MSH.2 check as RecodeAdmitNurseAreaGALNEVIK.
                        if (!sendingApp.Equals("CERNER", StringComparison.OrdinalIgnoreCase))
                        {
                            return string.Empty;
                        }
                        else
                        {
                            // The general recode runs with the caller's parameters unchanged.
                            var recode = LORLANIX.HL7.BIConvertor.Recodes.General.DischargeNurseArea();
                            return recode.Execute(parameters);
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Admit Date; if PV1.18 = NB and PV1.14 = DI then ZRD.7
            /// or if PV1.18 = NB or PV1.18 = SB, the ZRD.3
            /// or if PV1.14 = 'EM' and PV1.18 ='IP' or 'DS', the ZRD.4
            /// or the ZRD.7
            /// </summary>
            public static IHL7Recode RecodeAdmitDateDADVPP()
            {
                // Picks one ZRD field from the PV1.14 and PV1.18 codes, then formats it with the
                // Bravivik date recode, which is built once per execution.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var messageEvent = message.Event;

                        // A null field becomes "", and trimming plus upper-casing lets "nb " match
                        // "NB" below.
                        var pv114 = message.GetValue("PV1", setID, 14, 1, 1, 1)?.Trim().ToUpperInvariant() ?? "";
                        var pv118 = message.GetValue("PV1", setID, 18, 1, 1, 1)?.Trim().ToUpperInvariant() ?? "";
                        var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeDate();

                        // This test must come before the NB/SB test. Otherwise PV1.18 = NB with
                        // PV1.14 = DI would take ZRD.3 instead of ZRD.7.
                        if ( (pv118 == "NB") && (pv114 == "DI") ) {
                            var newParameters = parameters.NewValue(message.GetValue("ZRD", setID, 7, 1, 1, 1).Trim());
                            return recode.Execute(newParameters);
                        }

                        // This branch wins over the EM check below. For example, PV1.14 = EM with
                        // PV1.18 = NB returns ZRD.3, not ZRD.4.
                        if ( (pv118 == "NB") || (pv118 == "SB") ) {
                            var newParameters = parameters.NewValue(message.GetValue("ZRD", setID, 3, 1, 1, 1).Trim());
                            return recode.Execute(newParameters);
                        }

                        // Only EM together with IP or DS reaches ZRD.4. For example, EM with OP
                        // falls through to ZRD.7.
                        if ( pv114 == "EM" ) {
                            if (pv118 == "IP" || pv118 == "DS") {
                                var newParameters = parameters.NewValue(message.GetValue("ZRD", setID, 4, 1, 1, 1).Trim());
                                return recode.Execute(newParameters);
                            }
                        }

                        // The fallback reads the same ZRD.7 as the NB/DI branch, so that branch
                        // only matters for keeping NB/DI out of the ZRD.3 case.
                        var getValue = message.GetValue("ZRD", setID, 7, 1, 1, 1).Trim();
                        var newParameter = parameters.NewValue(getValue);
                        return recode.Execute(newParameter);
                    }
                );
            }

            /// <summary>
            /// Returns the Admit Time; if PV1.18 = NB and PV1.14 = DI then ZRD.7
            /// or if PV1.18 = NB or PV1.18 = SB, the ZRD.3
            /// or if PV1.14 = 'EM' and PV1.18 ='IP' or 'DS', the ZRD.4
            /// or the ZRD.7
            /// </summary>
            public static IHL7Recode RecodeAdmitTimeDADVPP()
            {
                // Uses the same branch table as RecodeAdmitDateDADVPP but formats with
                // RecodeTimeSubString, so a change to the field choice must be made in both.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var messageEvent = message.Event;

                        // Null-safe read, trimmed and upper-cased, as in the date variant.
                        var pv114 = message.GetValue("PV1", setID, 14, 1, 1, 1)?.Trim().ToUpperInvariant() ?? "";
                        var pv118 = message.GetValue("PV1", setID, 18, 1, 1, 1)?.Trim().ToUpperInvariant() ?? "";
                        var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeTimeSubString();

                        if ( (pv118 == "NB") && (pv114 == "DI") ) {
                            var newParameters = parameters.NewValue(message.GetValue("ZRD", setID, 7, 1, 1, 1).Trim());
                            return recode.Execute(newParameters);
                        }

                        if ( (pv118 == "NB") || (pv118 == "SB") ) {
                            var newParameters = parameters.NewValue(message.GetValue("ZRD", setID, 3, 1, 1, 1).Trim());
                            return recode.Execute(newParameters);
                        }

                        if ( pv114 == "EM" ) {
                            if (pv118 == "IP" || pv118 == "DS") {
                                var newParameters = parameters.NewValue(message.GetValue("ZRD", setID, 4, 1, 1, 1).Trim());
                                return recode.Execute(newParameters);
                            }
                        }

                        // The fallback is ZRD.7, as in the date variant.
                        var getValue = message.GetValue("ZRD", setID, 7, 1, 1, 1).Trim();
                        var newParameter = parameters.NewValue(getValue);
                        return recode.Execute(newParameter);
                    }
                );
            }

            /// <summary>
            /// Returns the Admit Date: ZRD.4 or ZRD.5, pulled from SDS
            /// Intent is if the ZRD.4 is not populated used the ZRD.5
            /// </summary>
            public static IHL7Recode RecodeAdmitDateSDSVPP()
            {
                // The lambda ignores the incoming value. It chooses ZRD.4 or ZRD.5 and formats the
                // result as a date.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeDate();
                        var newValue = message.GetValue("ZRD", setID, 4, 1, 1, 1).Trim();
                        // The value was already trimmed, so a whitespace-only ZRD.4 counts as
                        // empty and ZRD.5 is used.
                        if (newValue.Trim().Length > 0) {
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                        else {
                            // ZRD.5 is formatted even when it is also blank, so the date recode
                            // can receive an empty string.
                            newValue = message.GetValue("ZRD", setID, 5, 1, 1, 1).Trim();
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Admit Time: ZRD.4 or ZRD.5, pulled from SDS
            /// Intent is if the ZRD.4 is not populated used the ZRD.5
            /// </summary>
            public static IHL7Recode RecodeAdmitTimeSDSVPP()
            {
                // Time counterpart of RecodeAdmitDateSDSVPP, with the same ZRD.4-then-ZRD.5
                // choice.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeTimeSubString();
                        var newValue = message.GetValue("ZRD", setID, 4, 1, 1, 1).Trim();
                        // A blank or whitespace-only ZRD.4 falls back to ZRD.5.
                        if (newValue.Trim().Length > 0) {
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                        else {
                            newValue = message.GetValue("ZRD", setID, 5, 1, 1, 1).Trim();
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Discharge Date; ZRD.4 or ZRD.6, pulled from NACRS
            /// Intent is if the ZRD.4 is not populated used the ZRD.6
            /// </summary>
            public static IHL7Recode RecodeDischargeDateNACRSVPP()
            {
                // Same fallback pattern as the SDS admit recodes, but the second choice is ZRD.6.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeDate();
                        var newValue = message.GetValue("ZRD", setID, 4, 1, 1, 1).Trim();
                        // For example, an empty ZRD.4 with a populated ZRD.6 formats ZRD.6. A
                        // populated ZRD.4 is used and ZRD.6 is never read.
                        if (newValue.Trim().Length > 0) {
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                        else {
                            newValue = message.GetValue("ZRD", setID, 6, 1, 1, 1).Trim();
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                    }
                );
            }

            /// <summary>
            /// Returns the Discharge Time: ZRD.4 or ZRD.6, pulled from NACRS
            /// Intent is if the ZRD.4 is not populated used the ZRD.6
            /// </summary>
            public static IHL7Recode RecodeDischargeTimeNACRSVPP()
            {
                // Time counterpart of RecodeDischargeDateNACRSVPP, falling back from ZRD.4 to
                // ZRD.6.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeTimeSubString();
                        var newValue = message.GetValue("ZRD", setID, 4, 1, 1, 1).Trim();
                        if (newValue.Trim().Length > 0) {
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                        else {
                            newValue = message.GetValue("ZRD", setID, 6, 1, 1, 1).Trim();
                            var newParameters = parameters.NewValue(newValue);
                            return recode.Execute(newParameters);
                        }
                    }
                );
            }

            /// <summary>
            /// Returns "101" if the PV1.14 is 'EM' otherwise ""
            /// </summary>
            public static IHL7Recode RecodeProject101EVRINEX()
            {
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // PV1.14 is trimmed but not upper-cased, so "em" returns "" here even
                        // though the DAD admit recodes would treat it as EM.
                        var pv114 = message.GetValue("PV1", setID, 14, 1, 1, 1).Trim();
                        if( pv114 == "EM" )
                            return "101";
                        else
                            return "";
                    }
                );
            }

            /// <summary>
            /// Returns the Map Field - Admit Date for GALNEVIK EVRINEX
            ///
            /// If Cerner, use GALNEVIK logic, else use the Bravivik standard of PV1.44
            ///
            /// Uses the module type to determine prevailing logic.
            /// </summary>
            public static IHL7Recode RecodeMapAdmitDateFHAVPP()
            {
                // One instance is created per factory call and captured by the lambda. Its
                // hospital set is static, so every instance consults the same codes.
                EvrinexCernerHosptials cerner = new EvrinexCernerHosptials();

                Func<IHL7RecodeParameters, HMessage, int, string, string> recodeMapDate = (parameters, message, setID, _) =>
                {
                    var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeDate();
                    // The sender code comes from MSH.3 here, although the nurse area recodes above
                    // use the same variable name for MSH.2.
                    var sendingApp = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();

                    // A non-Cerner sender always gets PV1.44 formatted as a date, whatever the
                    // module type.
                    if( !cerner.IsEvrinexCernerHospital(sendingApp) )
                    {
                        var newParameters = parameters.NewValue(message.GetValue("PV1", setID, 44, 1, 1, 1).Trim());
                        return recode.Execute(newParameters);
                    }

                    // Only Cerner senders reach this switch. The DAD and SDS cases build the
                    // recodes above and run them with the original parameters, and those recodes
                    // apply their own date formatting.
                    var moduleType = parameters.ModuleType;
                    switch (moduleType)
                    {
                        case eModuleType.MappingAndMethodology_DAD_EVRINEX:
                            return RecodeAdmitDateDADVPP().Execute(parameters);
                        case eModuleType.MappingAndMethodology_SDS_EVRINEX:
                            return RecodeAdmitDateSDSVPP().Execute(parameters);
                        case eModuleType.MappingAndMethodology_NACRS_EVRINEX:
                        {
                            // NACRS reads ZRD.2 and formats it with the date recode created at the
                            // top of this lambda.
                            var clientSpecificParameters = parameters.NewValue(message.GetValue("ZRD", setID, 2, 1, 1, 1).Trim());
                            return recode.Execute(clientSpecificParameters);
                        }
                        default:
                            // A Cerner sender under any other module type gets a blank date.
                            return string.Empty;
                    }
                };

                // This is the only factory in this class that passes a non-empty description.
                return DelegatedHL7Recode.Create("Returns the Map Field - Admit Date for GALNEVIK EVRINEX: MSJ HFH SPH", recodeMapDate);
            }

            /// <summary>
            /// Returns the Map Field - Admit Time for GALNEVIK EVRINEX
            ///
            /// Use GALNEVIK logic or Bravivik standard of PV1.44 if not Cerner
            ///
            /// Uses the module type to determine prevailing logic.
            /// </summary>
            public static IHL7Recode RecodeMapAdmitTimeFHAVPP()
            {
                // Time counterpart of RecodeMapAdmitDateFHAVPP, with the same Cerner gate and
                // module dispatch but time formatting.
                EvrinexCernerHosptials cerner = new EvrinexCernerHosptials();

                Func<IHL7RecodeParameters, HMessage, int, string, string> recodeMapTime = (parameters, message, setID, _) =>
                {
                    var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeTimeSubString();
                    var sendingApp = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();

                    // Non-Cerner senders get PV1.44 passed through the time formatter.
                    if( !cerner.IsEvrinexCernerHospital(sendingApp) )
                    {
                        var newParameters = parameters.NewValue(message.GetValue("PV1", setID, 44, 1, 1, 1).Trim());
                        return recode.Execute(newParameters);
                    }

                    // DAD and SDS delegate to their time recodes. NACRS formats ZRD.2. Any other
                    // module type yields blank.
                    var moduleType = parameters.ModuleType;
                    switch (moduleType)
                    {
                        case eModuleType.MappingAndMethodology_DAD_EVRINEX:
                            return RecodeAdmitTimeDADVPP().Execute(parameters);
                        case eModuleType.MappingAndMethodology_SDS_EVRINEX:
                            return RecodeAdmitTimeSDSVPP().Execute(parameters);
                        case eModuleType.MappingAndMethodology_NACRS_EVRINEX:
                        {
                            var clientSpecificParameters = parameters.NewValue(message.GetValue("ZRD", setID, 2, 1, 1, 1).Trim());
                            return recode.Execute(clientSpecificParameters);
                        }
                        default:
                            return string.Empty;
                    }
                };

                return DelegatedHL7Recode.Create(string.Empty, recodeMapTime);
            }

            /// <summary>
            /// Returns the Map Field - Discharge Date for GALNEVIK EVRINEX
            ///
            /// Use GALNEVIK logic for Cerner hospitals, else Bravivik
            /// </summary>
            public static IHL7Recode RecodeMapDischDateFHAVPP()
            {
                // For discharge, the Cerner check only changes the result under NACRS, because DAD
                // and SDS read the same PV1.45 as non-Cerner senders.
                EvrinexCernerHosptials cerner = new EvrinexCernerHosptials();

                Func<IHL7RecodeParameters, HMessage, int, string, string> recodeMapDate = (parameters, message, setID, _) =>
                {
                    var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeDate();
                    var sendingApp = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();

                    // A non-Cerner sender gets PV1.45 formatted as a date.
                    if (!cerner.IsEvrinexCernerHospital(sendingApp)) {
                        var newParameters = parameters.NewValue( message.GetValue("PV1", setID, 45, 1, 1, 1).Trim() );
                        return recode.Execute(newParameters);
                    }

                    var moduleType = parameters.ModuleType;
                    switch (moduleType)
                    {
                        case eModuleType.MappingAndMethodology_DAD_EVRINEX:
                        // DAD and SDS share one case body, which repeats the non-Cerner PV1.45
                        // read.
                        case eModuleType.MappingAndMethodology_SDS_EVRINEX:
                        {
                            var newParameters = parameters.NewValue( message.GetValue("PV1", setID, 45, 1, 1, 1).Trim() );
                            return recode.Execute(newParameters);
                        }
                        case eModuleType.MappingAndMethodology_NACRS_EVRINEX:
                            // NACRS uses the ZRD.4-then-ZRD.6 fallback from
                            // RecodeDischargeDateNACRSVPP, run with the original parameters.
                            return RecodeDischargeDateNACRSVPP().Execute(parameters);
                        default:
                            return string.Empty;
                    }
                };

                return DelegatedHL7Recode.Create(string.Empty, recodeMapDate);
            }

            /// <summary>
            /// Returns the Map Field - Discharge Time for GALNEVIK EVRINEX
            ///
            /// Use GALNEVIK logic for Cerner hospitals, else Bravivik
            /// </summary>
            public static IHL7Recode RecodeMapDischTimeFHAVPP()
            {
                // Time counterpart of RecodeMapDischDateFHAVPP, with the same PV1.45 reads and
                // NACRS delegation.
                EvrinexCernerHosptials cerner = new EvrinexCernerHosptials();

                Func<IHL7RecodeParameters, HMessage, int, string, string> recodeMapTime = (parameters, message, setID, _) =>
                {
                    var recode = LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeTimeSubString();
                    var sendingApp = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim();

                    if (!cerner.IsEvrinexCernerHospital(sendingApp)){
                        var newParameters = parameters.NewValue( message.GetValue("PV1", setID, 45, 1, 1, 1).Trim() );
                        return recode.Execute(newParameters);
                    }

                    var moduleType = parameters.ModuleType;
                    switch (moduleType)
                    {
                        case eModuleType.MappingAndMethodology_DAD_EVRINEX:
                        case eModuleType.MappingAndMethodology_SDS_EVRINEX:
                        {
                            var newParameters = parameters.NewValue( message.GetValue("PV1", setID, 45, 1, 1, 1).Trim() );
                            return recode.Execute(newParameters);
                        }
                        case eModuleType.MappingAndMethodology_NACRS_EVRINEX:
                            // NACRS delegates to RecodeDischargeTimeNACRSVPP, which picks ZRD.4 or
                            // ZRD.6.
                            return RecodeDischargeTimeNACRSVPP().Execute(parameters);
                        default:
                            return string.Empty;
                    }
                };

                return DelegatedHL7Recode.Create(string.Empty, recodeMapTime);
            }

            /// <summary>
            /// Keeps the incoming value only for A01 events and blanks it for every other event
            /// type.
            /// </summary>
            public static IHL7Recode RecodeMaternalEncounterNumberDADVPP()
            {
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        if (message.Event != HL7EventType.A01)
                            return string.Empty;

                        return value;
                    });
            }

            /// <summary>
            /// Returns the Region ID (GALNEVIK, EVRINEX, RALBEVAN, PHSA or VCH), from preset Hash (Map)
            /// or if not in Hash "".
            /// </summary>
            public static IHL7Recode RecodeRegionIDFHA_EVRINEX_RALBEVAN()
            {
                // Maps the sender code to a region label through GALNEVIKRegionIDMap.
                return DelegatedHL7Recode.Create(string.Empty,
                    (IHL7RecodeParameters parameters, HMessage message, int setID, string value) =>
                    {
                        // ToUpper uses the current culture, unlike the invariant upper-casing in
                        // EvrinexCernerHosptials. For example, " ubc" becomes "UBC".
                        var location = message.GetValue("MSH", setID, 3, 1, 1, 1).Trim().ToUpper();
                        // A sender code not in the table returns "".
                        return GALNEVIKRegionIDMap.GetRegionCode(location);
                    }
                );
            }

            /// <summary>
            /// A generic recode that will comply with DAD Specification for values
            /// that are only permitted under certain HL7 event types.
            /// </summary>
            public static IHL7Recode InvalidIfNotHL7EventType(IEnumerable<HL7EventType> validEventTypes)
            {
                // The caller's sequence is captured by the lambda and searched with LINQ Contains
                // on every execution. An empty sequence blanks every value.
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        // For example, with A01 and A04 as the valid types, an A08 message returns
                        // "" and an A04 message keeps the value.
                        if (!validEventTypes.Contains(message.Event))
                            return string.Empty;

                        return value;
                    });
            }

            /// <summary>
            /// Same check as InvalidIfNotHL7EventType with A01, A04, A06 and A07 fixed inline. The
            /// array is rebuilt on each execution.
            /// </summary>
            public static IHL7Recode GALNEVIK_ERH_DAD_AdmitNurseArea()
            {
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        var validEventTypes = new[]
                        {
                            HL7EventType.A01,
                            HL7EventType.A04,
                            HL7EventType.A06,
                            HL7EventType.A07,
                        };

                        if (!validEventTypes.Contains(message.Event))
                            return string.Empty;

                        return value;
                    });
            }

            /// <summary>
            /// The discharge nurse area survives only on A03 messages.
            /// </summary>
            public static IHL7Recode GALNEVIK_ERH_DAD_DischargeNurseArea()
            {
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        var validEventTypes = new[]
                        {
                            HL7EventType.A03,
                        };

                        if (!validEventTypes.Contains(message.Event))
                            return string.Empty;

                        return value;
                    });
            }

            /// <summary>
            /// For NACRS, the admit nurse area is kept on A03, A04 and A08 messages, a different
            /// set from the DAD admit recode.
            /// </summary>
            public static IHL7Recode GALNEVIK_ERH_NACRS_AdmitNurseArea()
            {
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        var validEventTypes = new[]
                        {
                            HL7EventType.A03,
                            HL7EventType.A04,
                            HL7EventType.A08,
                        };

                        if (!validEventTypes.Contains(message.Event))
                            return string.Empty;

                        return value;
                    });
            }

            /// <summary>
            /// Provides the left 10 most characters of the HCN
            /// </summary>
            public static IHL7Recode GALNEVIK_ERH_HCN()
            {
                // The value is not trimmed first. For example, a 12-character value keeps its
                // first 10 characters, and a value of 10 or fewer characters is returned whole.
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        if ( value.Length <= 10 )
                            return value;
                        
                        return value.Substring(0, 10);
                    });
            }

            /// <summary>
            /// Provides the right 2 most characters of the HCN
            /// </summary>
            public static IHL7Recode GALNEVIK_ERH_HCNVersion()
            {
                // A value of 10 or fewer characters has no version part and yields "".
                return DelegatedHL7Recode.Create(string.Empty,
                    (parameters, message, setID, value) =>
                    {
                        // For example, a 12-character value returns characters 11 and 12. An
                        // 11-character value returns characters 10 and 11, so its tenth character
                        // appears both here and in the HCN recode's output.
                        if ( value.Length <= 10 )
                            return string.Empty;
                        
                        // This is paired with GALNEVIK_ERH_HCN, which keeps the first ten
                        // characters of the same value.
                        return value.Substring( value.Length - 2 );
                    });
            }

            /// <summary>
            /// Chains two General recodes: some senders first replace the value, then every value
            /// goes through the chart number recode.
            /// </summary>
            public static IHL7Recode GALNEVIK_ERH_PatientRegion()
            {
                // Both inner recodes are built once, when the factory is called, and are shared by
                // every execution of the returned recode.
                var defaultPatientRegion = General.ChartNumber();
                var specialPatientRegion = General.GetNthRepeatFromLocation(3,"PID.3.1");

                return DelegatedHL7Recode.Create(string.Empty, (parameters, message, setID, value) =>
                {
                    // MSH.2 is compared exactly and case-sensitively, so only "CAN", "DEP" and
                    // "REG" take the special path.
                    var sendingApp = message.GetValue("MSH", setID, 2, 1, 1, 1).Trim();
                    if ( sendingApp.Equals("CAN") ||
                         sendingApp.Equals("DEP") ||
                         sendingApp.Equals("REG")
                       ) {
                        // The special recode's output replaces value, so it is what the chart
                        // number recode receives next.
                        value = specialPatientRegion.Execute(parameters.NewValue(value));
                    }
                    // Senders other than the three special ones go straight to the chart number
                    // recode with their original value.
                    return defaultPatientRegion.Execute(parameters.NewValue(value));
                });
            }

            /// <summary>
            /// An empty or null result from the PV1.14.1 = EM check blanks the field. Any other
            /// result sends the incoming value to the date formatter.
            /// </summary>
            public static IHL7Recode GALNEVIK_UBC_Emergency_EDRegistration_Date()
            {
                return DelegatedHL7Recode.Create(string.Empty, (parameters, message, setID, value) =>
                    string.IsNullOrEmpty(LORLANIX.HL7.BIConvertor.Recodes.General.ContentsAtElementLocationMatchExpected("PV1.14.1","EM").Execute(parameters.NewValue(value)))
                        ? string.Empty
                        : LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeDate().Execute(parameters.NewValue(value))
                );
            }

            /// <summary>
            /// Same EM gate as the registration date recode, but the time formatter is applied.
            /// </summary>
            public static IHL7Recode GALNEVIK_UBC_Emergency_EDRegistration_Time()
            {
                return DelegatedHL7Recode.Create(string.Empty, (parameters, message, setID, value) =>
                    string.IsNullOrEmpty(LORLANIX.HL7.BIConvertor.Recodes.General.ContentsAtElementLocationMatchExpected("PV1.14.1","EM").Execute(parameters.NewValue(value)))
                        ? string.Empty
                        : LORLANIX.HL7.BIConvertor.Recodes.Bravivik.RecodeTimeSubString().Execute(parameters.NewValue(value))
                );
            }

            /// <summary>
            /// Maps a (sender code, patient class) pair to an institution number. For example,
            /// ("BCH", "DS") gives "91105", while ("BCH", "TM") has no entry.
            /// </summary>
            private static class GALNEVIKInstitutionMap
            {
                /// <summary>
                /// Used only by the type initializer, which fills the map inside a lock on this
                /// object.
                /// </summary>
                private static object syncRoot;
                private static readonly Dictionary<(string, string), string> instNoMap;

                /// <summary>
                /// Runs once, before the first use of the class, so the map is complete before any
                /// lookup.
                /// </summary>
                static GALNEVIKInstitutionMap()
                {
                    syncRoot = new object();
                    lock (syncRoot)
                    {
                        instNoMap = new Dictionary<(string, string), string>();
                        Init();
                    }
                }

                /// <summary>
                /// Matching is exact on both tuple parts with default string equality, so the
                /// caller must pass codes already trimmed and upper-cased.
                /// </summary>
                public static bool TryGetValue((string MSH, string PV1) key, out string value)
                {
                    return instNoMap.TryGetValue(key, out value);
                }

                /// <summary>
                /// Returns null, not "", when the pair has no entry, so callers must handle null.
                /// </summary>
                public static string FindInstNo(string msh, string pv1)
                {
                    if (TryGetValue((msh, pv1), out var value))
                    {
                        return value;
                    }

                    return null;
                }

                private static void Init()
                {
                    // Adds one entry for each listed patient class. Indexer assignment means a
                    // repeated pair would keep the last number instead of throwing.
                    void Add(string InstNo, string MSH, string[] PV1)
                    {
                        foreach (var value in PV1.Select(pv1 => Key(MSH, pv1)))
                        {
                            instNoMap[value] = InstNo;
                        }
                    }

                    // Several senders share a number, such as 90107 for CAB, CKE and CVA, and
                    // 90102 for MSJ and SPH, so the map cannot be inverted back to a single
                    // sender.
                    Add(InstNo: "90906", MSH: "BCG", PV1: PatientClasses("IP" ,  "NB" ,"SB", "AC" ));
                    Add(InstNo: "90105", MSH: "BCH", PV1: PatientClasses("IP" , "NB"  ,"SB", "AC"  ));
                    Add(InstNo: "91105", MSH: "BCH", PV1: PatientClasses("DS" )  );
                    Add(InstNo: "98105", MSH: "BCH", PV1: PatientClasses("EM"));
                    Add(InstNo: "90104", MSH: "BCW", PV1: PatientClasses("IP" , "NB", "SB","AC"));
                    Add(InstNo: "91104", MSH: "BCW", PV1: PatientClasses("DS"));
                    Add(InstNo: "90107", MSH: "CAB", PV1: PatientClasses("IP"));
                    Add(InstNo: "91107", MSH: "CAB", PV1: PatientClasses("DS"));
                    Add(InstNo: "90107", MSH: "CKE", PV1: PatientClasses("IP" ));
                    Add(InstNo: "91107", MSH: "CKE", PV1: PatientClasses("DS"));
                    Add(InstNo: "90107", MSH: "CVA", PV1: PatientClasses("IP" ));
                    Add(InstNo: "91107", MSH: "CVA", PV1: PatientClasses("DS"));
                    Add(InstNo: "90136", MSH: "ERH", PV1: PatientClasses("IP" , "NB" , "SB", "AC"));
                    Add(InstNo: "98136", MSH: "ERH", PV1: PatientClasses("ER"));
                    Add(InstNo: "91136", MSH: "ERH", PV1: PatientClasses("DS"));
                    Add(InstNo: "96928", MSH: "FPH", PV1: PatientClasses("IP" , "TM" , "AC"));
                    Add(InstNo: "96104", MSH: "HCW", PV1: PatientClasses("TM"));
                    Add(InstNo: "94118", MSH: "HFH", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "98118", MSH: "HFH", PV1: PatientClasses("EM"));
                    Add(InstNo: "91118", MSH: "HFH", PV1: PatientClasses("DS"));
                    Add(InstNo: "90112", MSH: "LGH", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "98112", MSH: "LGH", PV1: PatientClasses("EM"));
                    Add(InstNo: "91112", MSH: "LGH", PV1: PatientClasses("DS"));
                    Add(InstNo: "90102", MSH: "MSJ", PV1: PatientClasses("IN" , "IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "98106", MSH: "MSJ", PV1: PatientClasses("EM"));
                    Add(InstNo: "91106", MSH: "MSJ", PV1: PatientClasses("DS"));
                    Add(InstNo: "96249", MSH: "RCH", PV1: PatientClasses("TM"));
                    Add(InstNo: "90111", MSH: "QGH", PV1: PatientClasses("IN" , "IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "91111", MSH: "QGH", PV1: PatientClasses("DS"));
                    Add(InstNo: "90904", MSH: "RWL", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "90128", MSH: "SGH", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "91128", MSH: "SGH", PV1: PatientClasses("DS"));
                    Add(InstNo: "90102", MSH: "SPH", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "98102", MSH: "SPH", PV1: PatientClasses("EM"));
                    Add(InstNo: "91102", MSH: "SPH", PV1: PatientClasses("DS"));
                    Add(InstNo: "90113", MSH: "SSH", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "91113", MSH: "SSH", PV1: PatientClasses("DS"));
                    Add(InstNo: "90123", MSH: "UBC", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "91123", MSH: "UBC", PV1: PatientClasses("DS"));
                    Add(InstNo: "98123", MSH: "UBC", PV1: PatientClasses("EM"));
                    Add(InstNo: "96123", MSH: "UBC", PV1: PatientClasses("TM"));
                    Add(InstNo: "90101", MSH: "VGH", PV1: PatientClasses("IP" , "NB" , "SB" , "AC"));
                    Add(InstNo: "91101", MSH: "VGH", PV1: PatientClasses("DS"));
                    Add(InstNo: "98101", MSH: "VGH", PV1: PatientClasses("EM"));
                    Add(InstNo: "96101", MSH: "VGH", PV1: PatientClasses("TM"));
                }

                /// <summary>
                /// The tuple element names do not affect equality, so this key matches the (msh,
                /// pv1) tuple built in FindInstNo.
                /// </summary>
                private static (string MSH, string PV1) Key(string MSH, string PV1)
                {
                    return (MSH, PV1);
                }

                /// <summary>
                /// Returns the params array exactly as passed, so each call site reads as a list of
                /// patient classes.
                /// </summary>
                internal static string[] PatientClasses(params string[] pv1Args)
                {
                    return pv1Args;
                }
            }

            /// <summary>
            /// Membership test for the sender codes that the Map* recodes treat as Cerner
            /// hospitals.
            /// </summary>
            public class EvrinexCernerHosptials
            {
                private static readonly HashSet<string> cernerHospitals;

                static EvrinexCernerHosptials()
                {
                    // The set uses the default case-sensitive comparer and holds 21 codes, so
                    // lookups must upper-case first.
                    cernerHospitals = new HashSet<string> ( new[] { "BCCA", "BCG", "BCH", "BCW", "CAB", "CKE", "CVA", "FPH", "HCW", "HFH", "LGH", "MSJ", "RHC", "RHS", "RWL", "SGH", "SPH", "SSH", "UBC", "VGH", "QGH" } );
                }

                public bool IsEvrinexCernerHospital(string MSH)
                {
                    // Upper-casing lets "bch" match "BCH". A null code becomes a null lookup,
                    // which a HashSet of strings answers with false.
                    return cernerHospitals.Contains(MSH?.ToUpperInvariant());
                }
            }
            
            private static partial class GALNEVIKRegionIDMap
            {
                /// <summary>
                /// Declared read-only through the interface, although the instance is a Dictionary
                /// filled in the initializer.
                /// </summary>
                private static readonly IReadOnlyDictionary<string, string> map;

                /// <summary>
                /// Runs once, before the first GetRegionCode call.
                /// </summary>
                static GALNEVIKRegionIDMap()
                {
                    //Used as a function to keep the map read-only variable
                    map = new Dictionary<string, string>();

                    asv("GALNEVIK", new [] { "ARH", "BH" , "CGH", "DH" , "ERH" , "FCC" , "FCH" , "SCSC" , "LMH" , "MMH", "MSA" , "PAH" , "QPH" , "RMH" , "RCH" , "SMH", "GALNEVIK","CAN","DEP","REG" });
                    asv("EVRINEX", new [] { "LGH" , "SGH" , "SSH" , "BCG" , "RWL" ,  "EVRINEX" , "VGH" , "RHS" , "QGH" });
                    asv("RALBEVAN", new [] { "SPH" , "MSJ" , "HFH", "RALBEVAN" });
                    asv("PHSA", new [] { "CVA" , "BCH" , "BCW" , "HCW", "FPH", "RHC" });
                    asv("VCH", new [] { "UBC" });
                }

                public static string GetRegionCode(string searchQuery)
                {
                    // A missing key leaves facility null, which becomes "". The caller upper-cases
                    // the key, because the map's comparer is the default one.
                    map.TryGetValue(searchQuery, out var facility);
                    return facility ?? "";
                }
            }
        }
    }
}

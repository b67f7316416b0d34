/*
 * Validation edits for the 2013 ambulatory record covering the institution-to, provider type,
 * provider service, provider number, problem prefix and main problem fields. Each edit that runs
 * its rule either calls messages.Create with its code and the fields involved, or calls
 * AddNotApplicableMessageKey with the same code when the rule does not fire. Most multi-occurrence
 * edits share one shape: a public override takes a 1-based occurrenceNumber and checks only that
 * entry, or takes 0 and checks the list in order, stopping at the first entry whose private Check
 * helper returns true. A helper returns true only when it created a message, so in the loop each
 * earlier passing entry adds its own not-applicable key before the failing one is reported.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules;

public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
{
    #region Institution To (nacrs.2013 - I-III, 2014)

    /// <summary>
    /// Fires only outside the ED1 and ED2 module levels, when the visit disposition is exactly "01"
    /// and an institution-to value is present. A blank institution-to never fires, whatever the
    /// disposition.
    /// </summary>
    public override void InstitutionTo_3903(IMessages messages, string ambulatoryModuleLevel, string institutionToType, IFieldEdit institutionTo, IFieldEdit visitDisposition)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
            visitDisposition.ValidateValue == "01" && institutionTo.ValidateValue.Length > 0)
        {
            messages.Create("3903", institutionTo, visitDisposition);
        }
        else
            messages.AddNotApplicableMessageKey("3903");
    }

    /// <summary>
    /// Fires when the institution-to value matches the reporting facility's number, outside ED1 and
    /// ED2. The length test comes first, so a blank institution-to and a blank facility number are
    /// not counted as a match.
    /// </summary>
    public override void InstitutionTo_3905(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit reportingFacilityAmbulatoryCareNumber)
    {
        // The string comparison is exact and case-sensitive, so "ab123" and "AB123" are treated as
        // different facilities.
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
            institutionTo.ValidateValue.Length > 0 && institutionTo.ValidateValue == reportingFacilityAmbulatoryCareNumber.ValidateValue)
        {
            messages.Create("3905", institutionTo, reportingFacilityAmbulatoryCareNumber);
        }
        else
            messages.AddNotApplicableMessageKey("3905");
    }

    /// <summary>
    /// Same shape as 3903, but the rule applies to visit dispositions "10" and "11". Any other
    /// disposition, or a blank institution-to, records not-applicable.
    /// </summary>
    public override void InstitutionTo_3906(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo, IFieldEdit visitDisposition)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && (visitDisposition.ValidateValue == "10" || visitDisposition.ValidateValue == "11") && institutionTo.ValidateValue.Length > 0)
        {
            messages.Create("3906", institutionTo, visitDisposition);
        }
        else
            messages.AddNotApplicableMessageKey("3906");
    }

    /// <summary>
    /// Rejects an institution-to value that holds any lowercase letter, outside ED1 and ED2.
    /// Characters that are not letters are skipped, so for "ab1" the first character 'a' fires the
    /// edit, and "AB1" passes.
    /// </summary>
    public override void InstitutionTo_3907(IMessages messages, string ambulatoryModuleLevel, IFieldEdit institutionTo)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && institutionTo.ValidateValue.Length > 0)
        {
            for (int i = 0; i < institutionTo.ValidateValue.Length; i++)
            {
                string tempString = institutionTo.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(tempString) && !cCommonMethods.IsUpperCase(tempString))
                {
                    messages.Create("3907", institutionTo);
                    // Returning here keeps a failed value from also reaching the not-applicable
                    // call below. Without it, the same code would be recorded both as failed and
                    // as not applicable.
                    return;
                }
            }
        }
        // Reached when the module level is ED1 or ED2, when the value is blank, or when the scan
        // finds no lowercase letter.
        messages.AddNotApplicableMessageKey("3907");
    }
    #endregion

    #region Provider Type (nacrs.2013 - V-XII, 2014)

    /// <summary>
    /// occurrenceNumber is 1-based: 3 checks providerTypes[2], so it must not exceed the list count
    /// or the List indexer throws. With 0 every entry is checked until the first failure. A
    /// negative number matches neither branch and records nothing.
    /// </summary>
    public override void ProviderType_40a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderType_40a02(messages, ambulatoryModuleLevel, providerTypes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerType in providerTypes)
            {
                if (CheckProviderType_40a02(messages, ambulatoryModuleLevel, providerType))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Occurrence 1 must be exactly "M", and later occurrences must be one of the listed codes. A
    /// blank value passes at any occurrence. The field's own OccurrenceNumber decides which rule
    /// applies, not its position in the list: occurrence 1 holding "1" fails, and occurrence 2
    /// holding "2" fails because "2" is not in the set.
    /// </summary>
    private bool CheckProviderType_40a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerType)
    {
        // Blank is missing from the set because the length test below lets blank values through
        // before the set is consulted. The set is built again on each call.
        var includeBlankSet = new HashSet<string> { "1", "3", "4", "5", "6", "7", "8", "H", "P" };
        if (providerType.ValidateValue.Length > 0)
        {
            // A field whose OccurrenceNumber is 0 or less matches neither side, so any value it
            // holds passes.
            if ((providerType.OccurrenceNumber == 1 && providerType.ValidateValue != "M") ||
                (providerType.OccurrenceNumber > 1 && !includeBlankSet.Contains(providerType.ValidateValue)))
            {
                //Main Provider Type must be "M".
                //Other Provider Types must be blank or "1", "3" through "8", "H" or "P".
                messages.Create("40a02", providerType);
                return true;
            }
        }
        messages.AddNotApplicableMessageKey("40a02");
        return false;
    }

    /// <summary>
    /// Pairs each provider type with the provider service at the same position. In the loop the
    /// service is found by the type's OccurrenceNumber minus 1, so the services list needs an entry
    /// for every occurrence number used by the types.
    /// </summary>
    public override void ProviderType_40a04(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> providerServices, IFieldEdit reportingProvince)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderType_40a04(messages, ambulatoryModuleLevel, providerTypes[occurrenceNumber - 1], providerServices[occurrenceNumber - 1], reportingProvince);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerType in providerTypes)
            {
                if (CheckProviderType_40a04(messages, ambulatoryModuleLevel, providerType, providerServices[providerType.OccurrenceNumber - 1], reportingProvince))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProviderType_40a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerType, IFieldEdit providerService, IFieldEdit reportingProvince)
    {
        // Fires when a service is present but its provider type is blank. The CLT module level and
        // the reporting province "AB" are exempt.
        if (ambulatoryModuleLevel != "CLT" && reportingProvince.ValidateValue != "AB" && providerService.ValidateValue.Length > 0 && providerType.ValidateValue.Length == 0)
        {
            messages.Create("40a04", providerService, providerType, reportingProvince);
        }
        else
        {
            messages.AddNotApplicableMessageKey("40a04");
            return false;
        }
        // Reached only after a message was created, which tells the caller's loop to stop.
        return true;
    }

    /// <summary>
    /// Checks only the main provider type: a non-blank value other than exactly "M" fires.
    /// Lowercase "m" fires too because the comparison is case-sensitive. A blank value records
    /// not-applicable.
    /// </summary>
    public override void ProviderType_40a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProviderType)
    {
        if (mainProviderType.ValidateValue.Length > 0 && mainProviderType.ValidateValue.Length != 0 && mainProviderType.ValidateValue != "M")
        {
            messages.Create("40a05", mainProviderType);
        }
        else
            messages.AddNotApplicableMessageKey("40a05");
    }

    /// <summary>
    /// Dispatcher with the same 1-based and 0-means-all handling as 40a02.
    /// </summary>
    public override void ProviderType_40a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderType_40a06(messages, ambulatoryModuleLevel, providerTypes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerType in providerTypes)
            {
                if (CheckProviderType_40a06(messages, ambulatoryModuleLevel, providerType))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Fires when any letter in a provider type is lowercase. This is the same character scan as
    /// 3907, but no module level is exempt. For "p" the first character fires, and a blank value
    /// goes straight to not-applicable.
    /// </summary>
    private bool CheckProviderType_40a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerType)
    {
        if (providerType.ValidateValue.Length > 0)
        {
            for (int i = 0; i < providerType.ValidateValue.Length; i++)
            {
                string tempString = providerType.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(tempString) && !cCommonMethods.IsUpperCase(tempString))
                {
                    messages.Create("40a06", providerType);
                    return true;
                }
            }
        }
        messages.AddNotApplicableMessageKey("40a06");
        return false;
    }

    /// <summary>
    /// Dispatcher for 40a07. The single visitDisposition is checked against every provider type
    /// occurrence.
    /// </summary>
    public override void ProviderType_40a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, IFieldEdit visitDisposition)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderType_40a07(messages, ambulatoryModuleLevel, providerTypes[occurrenceNumber - 1], visitDisposition);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerType in providerTypes)
            {
                if (CheckProviderType_40a07(messages, ambulatoryModuleLevel, providerType, visitDisposition))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProviderType_40a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerType, IFieldEdit visitDisposition)
    {
        // Fires when the visit disposition is exactly "02" and a provider type is still present.
        // With disposition "02", the first non-blank type found in the loop is the one reported.
        if (visitDisposition.ValidateValue == "02" && providerType.ValidateValue.Length > 0)
        {
            messages.Create("40a07", providerType, visitDisposition);
        }
        else
        {
            messages.AddNotApplicableMessageKey("40a07");
            return false;
        }
        return true;
    }
    #endregion

    #region Provider Service (nacrs.2013 - V-XII, 2014)

    /// <summary>
    /// The DS, CL and CLT module levels are exempt and record not-applicable without parsing the
    /// service.
    /// </summary>
    public override void ProviderService_41a04(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProviderService, IFieldEdit visitDisposition)
    {
        if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT")
        {
            // ParseIntegerNegative's result is compared against ranges that all start at zero or
            // higher, so any value it returns below zero can never fire the edit.
            int providerServiceInteger = cCommonMethods.ParseIntegerNegative(mainProviderService.ValidateValue);

            // With disposition "03", a main service of "1013" falls inside 1012 through 1014 and
            // fires, while "131" and "1004" fall in the gaps between the ranges and pass.
            if (visitDisposition.ValidateValue == "03" && ((providerServiceInteger >= 0 && providerServiceInteger <= 130) || (providerServiceInteger >= 1001 && providerServiceInteger <= 1003) || (providerServiceInteger >= 1012 && providerServiceInteger <= 1014) || providerServiceInteger == 11004))
            {
                //If Visit Disposition = '03', Main Service cannot be 0 through 130, 1001 through 1003,
                //1012 through 1014 or 11004.
                messages.Create("41a04", mainProviderService, visitDisposition);
            }
            else
                messages.AddNotApplicableMessageKey("41a04");
        }
        else
            messages.AddNotApplicableMessageKey("41a04");
    }

    /// <summary>
    /// Mirror of 40a04: services are paired with provider types. In the loop the type is found by
    /// the service's OccurrenceNumber minus 1, so the types list must cover every service
    /// occurrence number.
    /// </summary>
    public override void ProviderService_41a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes, IFieldEdit visitDisposition)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderService_41a05(messages, ambulatoryModuleLevel, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1], visitDisposition);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerService in providerServices)
            {
                if (CheckProviderService_41a05(messages, ambulatoryModuleLevel, providerService, providerTypes[providerService.OccurrenceNumber - 1], visitDisposition))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProviderService_41a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerService, IFieldEdit providerType, IFieldEdit visitDisposition)
    {
        // Fires when a provider type is present but its service is blank. The CLT module level and
        // visit disposition "61" are exempt. The service field is passed to Create first.
        if (ambulatoryModuleLevel != "CLT" && visitDisposition.ValidateValue != "61" && providerType.ValidateValue.Length > 0 && providerService.ValidateValue.Length == 0)
        {
            messages.Create("41a05", providerService, providerType);
        }
        else
        {
            messages.AddNotApplicableMessageKey("41a05");
            return false;
        }    
        return true;
    }

    /// <summary>
    /// Dispatcher for 41a06, with the same 1-based and 0-means-all handling as the others.
    /// </summary>
    public override void ProviderService_41a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, IFieldEdit visitDisposition)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderService_41a06(messages, ambulatoryModuleLevel, providerServices[occurrenceNumber - 1], visitDisposition);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerService in providerServices)
            {
                if (CheckProviderService_41a06(messages, ambulatoryModuleLevel, providerService, visitDisposition))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProviderService_41a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerService, IFieldEdit visitDisposition)
    {
        // Service counterpart of 40a07: with visit disposition "02", a non-blank provider service
        // fires.
        if (visitDisposition.ValidateValue == "02" && providerService.ValidateValue.Length > 0)
        {
            messages.Create("41a06", providerService, visitDisposition);
        }
        else
        {
            messages.AddNotApplicableMessageKey("41a06");
            return false;
        }
        return true;
    }

    #endregion
    #region Provider Number (nacrs.2013 - V-XII, 2014)

    /// <summary>
    /// Pairs each service with the provider number at the same position. In the loop the number is
    /// found by the service's OccurrenceNumber minus 1.
    /// </summary>
    public override void ProviderNumber_42a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerNumber)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderNumber_42a01(messages, ambulatoryModuleLevel, providerServices[occurrenceNumber - 1], providerNumber[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerService in providerServices)
            {
                if (CheckProviderNumber_42a01(messages, ambulatoryModuleLevel, providerService, providerNumber[providerService.OccurrenceNumber - 1]))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProviderNumber_42a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerService, IFieldEdit providerNumber)
    {
        // The ED1, ED2 and CLT module levels and a blank service are all excluded before any
        // parsing happens.
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" && providerService.ValidateValue.Length > 0)
        {
            // Only services that parse into 0 through 130 need a provider number. A service of
            // "50" with a blank number fires, while "1001" with a blank number passes.
            long providerServiceInteger = cCommonMethods.ParseLong(providerService.ValidateValue);
            if (providerServiceInteger >= 0 && providerServiceInteger <= 130 && providerNumber.ValidateValue.Length == 0)
            {
                //Main Service is present but Main Provider Number is missing.
                messages.Create("42a01", providerService, providerNumber);
            }
            else
            {
                messages.AddNotApplicableMessageKey("42a01");
                return false;
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("42a01");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Dispatcher for 42a02 over the provider number list.
    /// </summary>
    public override void ProviderNumber_42a02(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerNumber)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderNumber_42a02(messages, ambulatoryModuleLevel, providerNumber[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerNumberEntry in providerNumber)
            {
                if (CheckProviderNumber_42a02(messages, ambulatoryModuleLevel, providerNumberEntry))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProviderNumber_42a02(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerNumber)
    {
        // Unlike most checks in this file, there is no blank or module-level exclusion here.
        // Whether a blank provider number fires depends entirely on what IsAlphaNumber returns for
        // an empty string.
        if (!cCommonMethods.IsAlphaNumber(providerNumber.ValidateValue))
        {
            messages.Create("42a02", providerNumber);
        }
        else
        {
            messages.AddNotApplicableMessageKey("42a02");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Dispatcher for 42a06, with the same 1-based and 0-means-all handling.
    /// </summary>
    public override void ProviderNumber_42a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> providerNumbers)
    {
        if (occurrenceNumber > 0)
        {
            CheckProviderNumber_42a06(messages, ambulatoryModuleLevel, providerNumbers[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var providerNumber in providerNumbers)
            {
                if (CheckProviderNumber_42a06(messages, ambulatoryModuleLevel, providerNumber))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Scans a provider number one character at a time and stops at the first letter that breaks
    /// the rule. Characters for which IsAlpha is false are not examined further.
    /// </summary>
    private bool CheckProviderNumber_42a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit providerNumber)
    {
        if (providerNumber.ValidateValue.Length > 0)
        {
            for (int i = 0; i < providerNumber.ValidateValue.Length; i++)
            {
                string tempString = providerNumber.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(tempString))
                {
                    // A lowercase letter already fails IsAlphaUpper, so the "Z" test adds the
                    // uppercase Z. For "AB12Z", 'A', 'B', '1' and '2' pass and 'Z' fires.
                    if (!cCommonMethods.IsAlphaUpper(tempString) || tempString.ToUpper() == "Z")
                    {
                        //Letters in Provider Number must be uppercase and cannot be "Z".
                        messages.Create("42a06", providerNumber);
                        return true;
                    }
                }
            }
        }
        // Reached for a blank number or when every letter is an uppercase letter other than Z.
        messages.AddNotApplicableMessageKey("42a06");
        return false;
    }

    #endregion
    #region Problem Prefix (nacrs.2013 - V-XII, 2014)

    /// <summary>
    /// Checks only the main problem prefix: exactly "M" or "R" fires. The comparison is
    /// case-sensitive, so "m" and "r" record not-applicable.
    /// </summary>
    public override void MainProblemPrefix_4302(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblemPrefix)
    {
        if (mainProblemPrefix.ValidateValue == "M" || mainProblemPrefix.ValidateValue == "R")
        {
            messages.Create("4302", mainProblemPrefix);
        }
        else
            messages.AddNotApplicableMessageKey("4302");
    }

    /// <summary>
    /// Dispatcher for 43a03 over every problem prefix, including the first.
    /// </summary>
    public override void ProblemPrefix_43a03(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemPrefixes)
    {
        if (occurrenceNumber > 0)
        {
            CheckProblemPrefix_43a03(messages, ambulatoryModuleLevel, problemPrefixes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var problemPrefix in problemPrefixes)
            {
                if (CheckProblemPrefix_43a03(messages, ambulatoryModuleLevel, problemPrefix))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProblemPrefix_43a03(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemPrefix)
    {
        // IsAlpha is applied to the whole prefix string, not to each character. A blank prefix is
        // excluded before that call.
        if (problemPrefix.ValidateValue.Length > 0 && !cCommonMethods.IsAlpha(problemPrefix.ValidateValue))
        {
            messages.Create("43a03", problemPrefix);
        }
        else
        {
            messages.AddNotApplicableMessageKey("43a03");
            return false;
        }
        return true; 
    }

    /// <summary>
    /// Dispatcher for 43a05. The same visit disposition is checked against every prefix occurrence.
    /// </summary>
    public override void ProblemPrefix_43a05(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemPrefixes, IFieldEdit visitDispositon)
    {
        if (occurrenceNumber > 0)
        {
            CheckProblemPrefix_43a05(messages, ambulatoryModuleLevel, problemPrefixes[occurrenceNumber - 1], visitDispositon);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var problemPrefix in problemPrefixes)
            {
                if (CheckProblemPrefix_43a05(messages, ambulatoryModuleLevel, problemPrefix, visitDispositon))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProblemPrefix_43a05(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemPrefix, IFieldEdit visitDispositon)
    {
        // The prefix is upper-cased first, so both "c" and "C" fire when the disposition is
        // anything other than "10" or "11". The ED1 and ED2 module levels are exempt.
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && problemPrefix.ValidateValue.ToUpper() == "C" && (visitDispositon.ValidateValue != "10" && visitDispositon.ValidateValue != "11"))
        {
            messages.Create("43a05", problemPrefix, visitDispositon);
        }
        else
        {
            messages.AddNotApplicableMessageKey("43a05");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only occurrences above 1 are ever checked. Passing occurrenceNumber 1, or any negative
    /// number, records neither a message nor a not-applicable key.
    /// </summary>
    public override void ProblemPrefix_43a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemPrefixes, List<IFieldEdit> problemCodes)
    {
        if (occurrenceNumber > 1)
        {
            CheckProblemPrefix_43a06(messages, ambulatoryModuleLevel, problemPrefixes[occurrenceNumber - 1], problemCodes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var problemPrefix in problemPrefixes)
            {
                // Prefixes with OccurrenceNumber 1 or less are skipped silently. The matching
                // problem code is found by OccurrenceNumber minus 1, so problemCodes must cover
                // every occurrence number in problemPrefixes.
                if (problemPrefix.OccurrenceNumber > 1 && CheckProblemPrefix_43a06(messages, ambulatoryModuleLevel, problemPrefix, problemCodes[problemPrefix.OccurrenceNumber - 1]))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProblemPrefix_43a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemPrefix, IFieldEdit problemCode)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
        {
            // The code is parsed as a whole number before the range test. This assumes the problem
            // code is stored as digits.
            long problemCodeInt = cCommonMethods.ParseLong(problemCode.ValidateValue);

            // An "M" or "m" prefix needs a code inside 80000 through 99891 inclusive. A code of
            // 81002 passes, while 79999 or 99892 fires. Prefixes other than M record
            // not-applicable.
            if (problemPrefix.ValidateValue.ToUpper() == "M" && (problemCodeInt < 80000 || problemCodeInt > 99891))
            {
                messages.Create("43a06", problemPrefix, problemCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("43a06");
                return false;
            }
        }
        else
        {
            messages.AddNotApplicableMessageKey("43a06");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Dispatcher for 43a07, with the same 1-based and 0-means-all handling.
    /// </summary>
    public override void ProblemPrefix_43a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemPrefixes)
    {
        if (occurrenceNumber > 0)
        {
            CheckProblemPrefix_43a07(messages, ambulatoryModuleLevel, problemPrefixes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var problemPrefix in problemPrefixes)
            {
                if (CheckProblemPrefix_43a07(messages, ambulatoryModuleLevel, problemPrefix))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Fires on any lowercase letter in a prefix, outside ED1 and ED2. A blank prefix never enters
    /// the loop and records not-applicable.
    /// </summary>
    private bool CheckProblemPrefix_43a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemPrefix)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
        {
            for (int i = 0; i < problemPrefix.ValidateValue.Length; i++)
            {
                string tempString = problemPrefix.ValidateValue.Substring(i, 1);
                if (cCommonMethods.IsAlpha(tempString) && !cCommonMethods.IsUpperCase(tempString))
                {
                    messages.Create("43a07", problemPrefix);
                    return true;
                }
            }
        }
        messages.AddNotApplicableMessageKey("43a07");
        return false;
    }

    /// <summary>
    /// Like 43a06, only occurrences above 1 are considered. An occurrenceNumber of 1 records
    /// nothing.
    /// </summary>
    public override void ProblemPrefix_43a08(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemPrefixes)
    {
        if (occurrenceNumber > 1)
        {
            CheckProblemPrefix_43a08(messages, ambulatoryModuleLevel, problemPrefixes[occurrenceNumber - 1]);
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var problemPrefix in problemPrefixes)
            {
                if (problemPrefix.OccurrenceNumber > 1 && CheckProblemPrefix_43a08(messages, ambulatoryModuleLevel, problemPrefix))
                {
                    return;
                }
            }
        }
    }

    private bool CheckProblemPrefix_43a08(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemPrefix)
    {
        // An "R" prefix fires only on secondary problems. The comparison is exact, so "r" passes,
        // and the main problem's "R" is checked by 4302 instead.
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && problemPrefix.ValidateValue == "R")
        {
            messages.Create("43a08", problemPrefix);
        }
        else
        {
            messages.AddNotApplicableMessageKey("43a08");
            return false;
        }
        return true;
    }

    #endregion

    #region Main Problem (nacrs.2013 - V-XII, 2014)

    /// <summary>
    /// A blank main problem passes without a lookup. Otherwise the diagnosis row is fetched, and
    /// the value passes only if its MRDxFlag is "Y" or "A".
    /// </summary>
    public override void MainProblem_4412(IMessages messages, IFieldEdit mainProblem)
    {
        bool passed = true;
        if (mainProblem.ValidateValue.Length > 0)
        {
            LookUpICDDiagnosis10Row? tblCodeCodes = GetDiagnosisRow(mainProblem);
            // A code with no row, or a row whose flag is null, is treated as a blank flag, so an
            // unknown code fires the edit.
            passed = (tblCodeCodes?.MRDxFlag ?? "") == "Y" || (tblCodeCodes?.MRDxFlag ?? "") == "A";
        }

        if (!passed)
        {
            messages.Create("4412", mainProblem);
        }
        else
            messages.AddNotApplicableMessageKey("4412");
    }

    /// <summary>
    /// The ED1, ED2 and CLT module levels are exempt. The letter and number taken from the main
    /// problem decide whether any other problem code must be checked for B24.
    /// </summary>
    public override void MainProblem_4416(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
        {
            string problemCode = mainProblem.Left(1);
            int problemCodeNumber = cCommonMethods.ParseInteger(mainProblem.SubString(1, 2));

            // Letter A qualifies for every number. B qualifies for up to 19, 25 through 49, 58
            // through 64, or 99. C qualifies for 46 or 81 through 96, and J for 12 through 18. A
            // main problem starting "C" with number 85 qualifies, while "C" with 50 does not.
            if (problemCode == "A" || (problemCode == "B" && (problemCodeNumber <= 19 || (problemCodeNumber >= 25 && problemCodeNumber <= 49) || (problemCodeNumber >= 58 && problemCodeNumber <= 64) || problemCodeNumber == 99)) || (problemCode == "C" && (problemCodeNumber == 46 || (problemCodeNumber >= 81 && problemCodeNumber <= 96))) || (problemCode == "J" && (problemCodeNumber >= 12 && problemCodeNumber <= 18)))
            {
                foreach (var mainProblemCode in problemCodes)
                {
                    // Comparing occurrence numbers keeps the main problem from matching itself.
                    // The first other code starting "B24" fires and returns, so the not-applicable
                    // call is skipped.
                    if (mainProblem.OccurrenceNumber != mainProblemCode.OccurrenceNumber && mainProblemCode.Left(3) == "B24")
                    {
                        messages.Create("4416", mainProblem, mainProblemCode);
                        return;
                    }
                }
            }
        }
        // Reached when the module level is exempt, when the main problem does not qualify, or when
        // no other code starts with "B24".
        messages.AddNotApplicableMessageKey("4416");
    }

    /// <summary>
    /// Fires when the main problem starts with "J370" and any other problem code starts with
    /// "J040". The first such code is the one reported.
    /// </summary>
    public override void MainProblem_4417(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" && mainProblem.Left(4) == "J370")
        {
            foreach (var mainProblemCode in problemCodes)
            {
                if (mainProblem.OccurrenceNumber != mainProblemCode.OccurrenceNumber && mainProblemCode.Left(4) == "J040")
                {
                    messages.Create("4417", mainProblem, mainProblemCode);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey("4417");
    }

    /// <summary>
    /// Same pattern as 4417, but a main problem starting "J42" is paired with another code starting
    /// "J041". Only the first three characters of the main problem are compared.
    /// </summary>
    public override void MainProblem_4420(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" && mainProblem.Left(3) == "J42")
        {
            foreach (var mainProblemCode in problemCodes)
            {
                if (mainProblem.OccurrenceNumber != mainProblemCode.OccurrenceNumber && mainProblemCode.Left(4) == "J041")
                {
                    messages.Create("4420", mainProblem, mainProblemCode);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey("4420");
    }

    /// <summary>
    /// Same pattern again: a main problem starting "J371" fires when another occurrence starts with
    /// "J042".
    /// </summary>
    public override void MainProblem_4421(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" && mainProblem.Left(4) == "J371")
        {
            foreach (var mainProblemCode in problemCodes)
            {
                if (mainProblem.OccurrenceNumber != mainProblemCode.OccurrenceNumber && mainProblemCode.Left(4) == "J042")
                {
                    messages.Create("4421", mainProblem, mainProblemCode);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey("4421");
    }

    /// <summary>
    /// Same pattern as the J edits above: a main problem starting "K811" fires when any other
    /// problem code starts with "K810". The ED1, ED2 and CLT module levels are exempt.
    /// </summary>
    public override void MainProblem_4422(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, List<IFieldEdit> problemCodes)
    {
        if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" && mainProblem.Left(4) == "K811")
        {
            foreach (var mainProblemCode in problemCodes)
            {
                if (mainProblem.OccurrenceNumber != mainProblemCode.OccurrenceNumber && mainProblemCode.Left(4) == "K810")
                {
                    messages.Create("4422", mainProblem, mainProblemCode);
                    return;
                }
            }
        }
        messages.AddNotApplicableMessageKey("4422");
    }

    #endregion
}

/*
 * Maintains a summary list kept in a repeating field group, where each row holds a domain value
 * (FK607705), a priority (FK607704) and details (FK607706), matched across the three fields by
 * occurrence number and enumerated through FK607703. SetSummaryOfActions updates or adds the row
 * for one domain. GetSummaryOfActions scans 24 fixed action fields and adds a row for each filled
 * one whose domain is not yet listed. New rows take the lowest free priority from
 * GetPriorityNumber. After additions, ReorderSummaryOfAction rewrites the rows sorted by domain
 * value, carrying each row's priority and details along with it.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlTypes;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Instances keep the module passed in, while the static methods below take their module as a
    /// parameter instead.
    /// </summary>
    public class Ocan_SummaryOfActions
    {
        internal Ocan_SummaryOfActions(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        /// <summary>
        /// Updates the details of the row whose FK607705 value parses to the same integer as
        /// domain, or else adds a row holding lookupID, a fresh priority and the first element of
        /// fieldKey. Matching is by parsed integer, but a new row stores lookupID as given.
        /// </summary>
        public static void SetSummaryOfActions(IModule module, string domain, string lookupID, string fieldKey)
        {
            //Update existing domain occurrence
            int occurrence = 1;
            // occurrence keeps the matching row once domainPresent is set; otherwise it is
            // recomputed for a new row.
            bool domainPresent = false;

            foreach (IFieldElement element in module.Fields["FK607703"].FieldElements)
            {
                // Both values go through ParseInteger, so text such as "07" and "7" would match as
                // the same domain.
                if (Common.cCommonMethods.ParseInteger(module.Fields["FK607705"].FieldElements[element.OccurrenceNumber][eFieldValueKey.System]) == Common.cCommonMethods.ParseInteger(domain))
                {
                    domainPresent = true;
                    occurrence = element.OccurrenceNumber;
                    break;
                }
            }
            if (domainPresent)
            {
                // An existing row only gets its details replaced; its priority and position stay
                // as they were, so no reordering is needed.
                module.Fields["FK607706"].FieldElements[occurrence][eFieldValueKey.System] = module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
                return;
            }

            //Create new occurence
            int priorityNumber = GetPriorityNumber(module);

            bool reorderSummaryOfActionRequired = false;
            // The group is found through FK607703's GroupID, and FK607704 to FK607706 are then
            // indexed through the same group at one shared occurrence number.
            IFieldGroup fieldGroup = module.Fields.GetFieldGroup((long)module.Fields["FK607703"].FieldDetail.GroupID);
            occurrence = fieldGroup.GetOccurrenceCount();
            // A group with a single occurrence whose domain is still empty is reused as the first
            // row instead of appending; only a true append sets the reorder flag, since a reused
            // first row has nothing to sort against.
            if ((occurrence == 1 && fieldGroup["FK607705"].FieldElements[1][eFieldValueKey.System].Length != 0) || occurrence > 1)
            {
                occurrence = fieldGroup.CreateOccurrence();
                reorderSummaryOfActionRequired = true;
            }
            fieldGroup["FK607705"].FieldElements[occurrence][eFieldValueKey.System] = lookupID;
            fieldGroup["FK607704"].FieldElements[occurrence][eFieldValueKey.System]  = priorityNumber.ToString();
            fieldGroup["FK607706"].FieldElements[occurrence][eFieldValueKey.System] = module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];

            //Reorder if required
            if (reorderSummaryOfActionRequired)
            {
                ReorderSummaryOfAction(module, occurrence, fieldGroup);
            }
        }

        /// <summary>
        /// For each of the 24 action fields with a non-empty ValidateValue, adds a row for its
        /// domain unless DomainInList finds one. Existing rows are left untouched. If any row was
        /// added, all rows are sorted once at the end.
        /// </summary>
        public static void GetSummaryOfActions(IModule module)
        {
            int occurrence = 1;
            string fieldKey = "";
            bool createdNewOccurrence = false;
            IFieldGroup fieldGroup = null;
            int domain = 0;
            int priorityNumber = 0;

            //Check each action field / domain for a value
            foreach (IFieldElement fieldElemen in GetActionFields(module))
            {
                // Empty action fields are skipped, so a domain gets a row only when its action
                // field has been filled.
                if (fieldElemen.ValidateValue.Length > 0)
                {
                    fieldKey = fieldElemen.FieldDetail.FieldKey;
                    // Every key from GetActionFields has a case in GetDomainNumber, so domain is 1
                    // to 24 here.
                    domain = GetDomainNumber(fieldKey);
                    bool domainInlist = DomainInList(module, domain.ToString());

                    // The group is looked up on each pass; the last one fetched is the one handed
                    // to ReorderSummaryOfAction.
                    fieldGroup = module.Fields.GetFieldGroup((long)module.Fields["FK607703"].FieldDetail.GroupID);
                    if (!domainInlist)
                    {
                        //Add domain to Summary of Action
                        occurrence = fieldGroup.GetOccurrenceCount();
                        if ((occurrence == 1 && fieldGroup["FK607705"].FieldElements[1][eFieldValueKey.System].Length != 0) || occurrence > 1)
                        {
                            occurrence = fieldGroup.CreateOccurrence();
                        }
                        // Unlike SetSummaryOfActions, this flag is set even when the empty first
                        // row was reused, so sorting runs after any addition.
                        createdNewOccurrence = true;
                        // GetPriorityNumber re-reads the priorities on each pass, so rows added
                        // earlier in this loop are counted and each new row gets a different
                        // number.
                        priorityNumber = GetPriorityNumber(module);
                        fieldGroup["FK607705"].FieldElements[occurrence][eFieldValueKey.System] = GetDomainLookup(domain);
                        fieldGroup["FK607704"].FieldElements[occurrence][eFieldValueKey.System] = priorityNumber.ToString();
                        fieldGroup["FK607706"].FieldElements[occurrence][eFieldValueKey.System] = module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
                    }
                }
            }

            //Reorder if required
            if (createdNewOccurrence)
            {
                // The row count is taken from FK607703's elements, so all rows added above are
                // included in the sort.
                int occurrences = module.Fields["FK607703"].FieldElements.Count();
                ReorderSummaryOfAction(module, occurrences, fieldGroup);
            }
        }

        /// <summary>
        /// Returns the lowest positive integer not already used as a priority. Rows whose priority
        /// parses to 0 are ignored. Example: existing {1, 2, 4} gives maximum 4 and gap 3, so 3 is
        /// used; {1, 2} gives gap 3, not below 2, so the result is 2 + 1 = 3; no priorities at all
        /// gives 1.
        /// </summary>
        private static int GetPriorityNumber(IModule module)
        {
            //Checks available priority number
            List<int> priorityNumberList = new List<int>();
            int priorityNumber = 0;
            int priorityToUse = 0;

            // Occurrences are enumerated through FK607703 and the priority is read from FK607704
            // at the same occurrence number.
            foreach (IFieldElement element in module.Fields["FK607703"].FieldElements)
            {
                priorityNumber = cCommonMethods.ParseInteger(module.Fields["FK607704"].FieldElements[element.OccurrenceNumber][eFieldValueKey.System]);
                if (priorityNumber != 0)
                {
                    priorityNumberList.Add(priorityNumber);
                }
            }

            //If list contains no numbers, use 1 for priority.
            //Otherwise use a missing number below the maximum, or maximum +1. E.g. Maximum is 1, use 2
            if (priorityNumberList.Count() != 0 && priorityNumberList != null)
            {
                priorityToUse = priorityNumberList.Max(t => t);
                if (priorityToUse == 0)
                {
                    priorityToUse = 1;
                }
                else if (priorityToUse >= 1)
                {
                    // FindMissingNumber never returns more than maximum + 1, so when it is not
                    // below the maximum, maximum + 1 is the same answer.
                    int missingNumber = FindMissingNumber(priorityNumberList);
                    if (missingNumber < priorityToUse)
                    {
                        priorityToUse = missingNumber;
                    }
                    else
                    {
                        priorityToUse++;
                    }
                }
            }
            else
            {
                priorityToUse = 1;
            }

            return priorityToUse;
        }

        /// <summary>
        /// Compares the given string exactly with each row's FK607705 ValidateValue; no parsing is
        /// done, so the caller's text form must match the stored one.
        /// </summary>
        private static bool DomainInList(IModule module, string domain)
        {
            string listDomain = "";
            foreach (IFieldElement element in module.Fields["FK607703"].FieldElements)
            {
                listDomain = module.Fields["FK607705"].FieldElements[element.OccurrenceNumber].ValidateValue;
                if (domain == listDomain)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first occurrence of each action field, in domain order 1 to 24; the keys are
        /// the same as the cases in GetDomainNumber.
        /// </summary>
        private static List<IFieldElement> GetActionFields(IModule module)
        {
            return new List<IFieldElement>()
            {
                cCommonMethods.GetFieldElement(module, "FK601507", 1),
                cCommonMethods.GetFieldElement(module, "FK601807", 1),
                cCommonMethods.GetFieldElement(module, "FK602007", 1),
                cCommonMethods.GetFieldElement(module, "FK602207", 1),
                cCommonMethods.GetFieldElement(module, "FK602407", 1),
                cCommonMethods.GetFieldElement(module, "FK602707", 1),
                cCommonMethods.GetFieldElement(module, "FK603107", 1),
                cCommonMethods.GetFieldElement(module, "FK603507", 1),
                cCommonMethods.GetFieldElement(module, "FK604007", 1),
                cCommonMethods.GetFieldElement(module, "FK604207", 1),
                cCommonMethods.GetFieldElement(module, "FK604507", 1),
                cCommonMethods.GetFieldElement(module, "FK604707", 1),
                cCommonMethods.GetFieldElement(module, "FK604907", 1),
                cCommonMethods.GetFieldElement(module, "FK605207", 1),
                cCommonMethods.GetFieldElement(module, "FK605507", 1),
                cCommonMethods.GetFieldElement(module, "FK605707", 1),
                cCommonMethods.GetFieldElement(module, "FK605907", 1),
                cCommonMethods.GetFieldElement(module, "FK606107", 1),
                cCommonMethods.GetFieldElement(module, "FK606307", 1),
                cCommonMethods.GetFieldElement(module, "FK606507", 1),
                cCommonMethods.GetFieldElement(module, "FK606707", 1),
                cCommonMethods.GetFieldElement(module, "FK606907", 1),
                cCommonMethods.GetFieldElement(module, "FK607107", 1),
                cCommonMethods.GetFieldElement(module, "FK607307", 1)
            };
        }

        /// <summary>
        /// Maps domain numbers 1 to 24 to lookup values that rise by one per domain, so sorting
        /// rows by the stored value also sorts them by domain number. Any other number gives an
        /// empty string.
        /// </summary>
        private static string GetDomainLookup(int domain) 
        {
            string domainLookup = "";
            switch (domain)
            {
                case 1:
                    domainLookup = "321381";
                    break;
                case 2:
                    domainLookup = "321382";
                    break;
                case 3:
                    domainLookup = "321383";
                    break;
                case 4:
                    domainLookup = "321384";
                    break;
                case 5:
                    domainLookup = "321385";
                    break;
                case 6:
                    domainLookup = "321386";
                    break;
                case 7:
                    domainLookup = "321387";
                    break;
                case 8:
                    domainLookup = "321388";
                    break;
                case 9:
                    domainLookup = "321389";
                    break;
                case 10:
                    domainLookup = "321390";
                    break;
                case 11:
                    domainLookup = "321391";
                    break;
                case 12:
                    domainLookup = "321392";
                    break;
                case 13:
                    domainLookup = "321393";
                    break;
                case 14:
                    domainLookup = "321394";
                    break;
                case 15:
                    domainLookup = "321395";
                    break;
                case 16:
                    domainLookup = "321396";
                    break;
                case 17:
                    domainLookup = "321397";
                    break;
                case 18:
                    domainLookup = "321398";
                    break;
                case 19:
                    domainLookup = "321399";
                    break;
                case 20:
                    domainLookup = "321400";
                    break;
                case 21:
                    domainLookup = "321401";
                    break;
                case 22:
                    domainLookup = "321402";
                    break;
                case 23:
                    domainLookup = "321403";
                    break;
                case 24:
                    domainLookup = "321404";
                    break;
            }

            return domainLookup;
        }

        /// <summary>
        /// Reverse of the key list in GetActionFields: returns the key's position there (1 to 24),
        /// or 0 for any other key.
        /// </summary>
        private static int GetDomainNumber(string fieldKey)
        {
            int domainNumber = 0;
            switch (fieldKey)
            {
                case "FK601507":
                    domainNumber = 1;
                    break;
                case "FK601807":
                    domainNumber = 2;
                    break;
                case "FK602007":
                    domainNumber = 3;
                    break;
                case "FK602207":
                    domainNumber = 4;
                    break;
                case "FK602407":
                    domainNumber = 5;
                    break;
                case "FK602707":
                    domainNumber = 6;
                    break;
                case "FK603107":
                    domainNumber = 7;
                    break;
                case "FK603507":
                    domainNumber = 8;
                    break;
                case "FK604007":
                    domainNumber = 9;
                    break;
                case "FK604207":
                    domainNumber = 10;
                    break;
                case "FK604507":
                    domainNumber = 11;
                    break;
                case "FK604707":
                    domainNumber = 12;
                    break;
                case "FK604907":
                    domainNumber = 13;
                    break;
                case "FK605207":
                    domainNumber = 14;
                    break;
                case "FK605507":
                    domainNumber = 15;
                    break;
                case "FK605707":
                    domainNumber = 16;
                    break;
                case "FK605907":
                    domainNumber = 17;
                    break;
                case "FK606107":
                    domainNumber = 18;
                    break;
                case "FK606307":
                    domainNumber = 19;
                    break;
                case "FK606507":
                    domainNumber = 20;
                    break;
                case "FK606707":
                    domainNumber = 21;
                    break;
                case "FK606907":
                    domainNumber = 22;
                    break;
                case "FK607107":
                    domainNumber = 23;
                    break;
                case "FK607307":
                    domainNumber = 24;
                    break;
                default:
                    break;
            }

            return domainNumber;
        }

        /// <summary>
        /// Sorts rows 1 to occurrences by their parsed domain value and writes them back in
        /// ascending order. Reads go through module.Fields, writes through fieldGroup. Example:
        /// rows with domains 5, 2 and 9 are rewritten as 2, 5 and 9, each keeping its own priority
        /// and details.
        /// </summary>
        private static void ReorderSummaryOfAction(IModule module, int occurrences, IFieldGroup fieldGroup)
        {
            //Create dictionary of entries
            int domain = 0;
            string priority = "";
            string details = "";
            Dictionary<int, string[]> summaryUnordered = new Dictionary<int, string[]>();
            // Domains are dictionary keys, so every row must hold a distinct parsed domain;
            // Dictionary.Add throws ArgumentException on a repeated key.
            for (int entry = 1; entry <= occurrences; entry++)
            {
                domain = cCommonMethods.ParseInteger(module.Fields["FK607705"].FieldElements[entry][eFieldValueKey.System]);
                priority = module.Fields["FK607704"].FieldElements[entry][eFieldValueKey.System];
                details = module.Fields["FK607706"].FieldElements[entry][eFieldValueKey.System];
                summaryUnordered.Add(domain, new string[] { priority, details });
            }

            //Order dictionary by domain
            Dictionary<int, string[]> summaryOrdered = summaryUnordered.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);

            //Save dictionary entries in ascending order
            module.Fields.SuspendChecks(LORLANIX.ClassInterfaces.eSuspendLevel.Disable);
            // Row n receives the n-th entry of the sorted dictionary, so row 1 gets the smallest
            // domain; checks are disabled before this loop and switched back on after it.
            for (int entry = 1; entry <= occurrences; entry++)
            {
                fieldGroup["FK607705"].FieldElements[entry][eFieldValueKey.System] = summaryOrdered.ElementAt(entry - 1).Key.ToString();
                fieldGroup["FK607704"].FieldElements[entry][eFieldValueKey.System] = summaryOrdered.ElementAt(entry - 1).Value[0];
                fieldGroup["FK607706"].FieldElements[entry][eFieldValueKey.System] = summaryOrdered.ElementAt(entry - 1).Value[1];
            }
            module.Fields.SuspendChecks(LORLANIX.ClassInterfaces.eSuspendLevel.Off);
        }

        /// <summary>
        /// Returns the smallest number from 1 up that is not in the list, which is max + 1 when
        /// there is no gap. E.g. {1, 2, 4}: 3; {1, 4}: 2; {1, 2}: 3.
        /// </summary>
        private static int FindMissingNumber(List<int> numbers)
        {
            // Range yields Count + 1 candidates but the list has only Count values, so at least
            // one candidate is absent and First always finds a number.
            return Enumerable.Range(1, numbers.Count + 1).First(n => !numbers.Contains(n));
        }
    }
}

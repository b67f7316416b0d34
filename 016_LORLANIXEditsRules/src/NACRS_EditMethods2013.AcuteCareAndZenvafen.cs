using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public partial class NACRS_EditMethods2013 : LORLANIX.EditsRules.NACRS_EditMethodsBase
    {
        /// <summary>
        /// Empty override: whatever arguments arrive, no message is created and no key is added, so
        /// this edit gives no result for project fields 13 to 24.
        /// </summary>
        public override void ProjectField13_158a09(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
         List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s,
         List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s,
         List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s,
         List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s,
         List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers,
         IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit triageDate, IFieldEdit triageTime,
         IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
        }

        /// <summary>
        /// Empty like 158a09; the arrival, triage and registration date and time fields it receives
        /// are not examined.
        /// </summary>
        public override void ProjectField13_158a10(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
         List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s,
         List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s,
         List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s,
         List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s,
         List<IFieldEdit> projectField24s, List<IFieldEdit> projectNumbers,
         IFieldEdit arrivalDate, IFieldEdit arrivalTime, IFieldEdit triageDate, IFieldEdit triageTime,
         IFieldEdit registrationDate, IFieldEdit registrationTime)
        {
        }

        /// <summary>
        /// Requires a legal status for ED visits only. The care group comparison is exact and
        /// case-sensitive, so "ed" or " ED" take the non-ED branch.
        /// </summary>
        public override void LegalStatusUponArrivaltoED_17001(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit legalStatus)
        {
            if (ambulatoryCareGroup == "ED")
            {

                // Blank means empty after Trim, so "  " raises E17001 against the field;
                // ValidateValue must be non-null here because Trim is called on it directly.
                if (legalStatus.ValidateValue.Trim().Length == 0)
                    messages.Create("E17001", legalStatus);
            }
            else
            {
                // For any other care group only the key is recorded, with no field attached.
                messages.AddNotApplicableMessageKey("E17001");
            }
        }



        /// <summary>
        /// Validates the code itself and leaves the blank case to 17001, so a missing value never
        /// raises both messages.
        /// </summary>
        public override void LegalStatusUponArrivaltoED_17002(IMessages messages, string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit legalStatus)
        {
            if (ambulatoryCareGroup == "ED")
            {
                // The null test comes first so Trim cannot throw. Membership is tested on the
                // untrimmed value, so " 10" passes the blank test but matches none of the nine
                // codes and raises E17002, while "10" is accepted.
                if (legalStatus.ValidateValue != null && legalStatus.ValidateValue.Trim().Length > 0)
                    if (legalStatus.ValidateValue != "00" && legalStatus.ValidateValue != "10" && legalStatus.ValidateValue != "20" && legalStatus.ValidateValue != "30" && legalStatus.ValidateValue != "40"
                        && legalStatus.ValidateValue != "50" && legalStatus.ValidateValue != "60" && legalStatus.ValidateValue != "70" && legalStatus.ValidateValue != "80")
                        messages.Create("E17002", legalStatus);
            }
            else
            {
                // Same not-applicable path as 17001 for groups other than ED.
                messages.AddNotApplicableMessageKey("E17002");
            }
        }

        /// <summary>
        /// Handles restraint type slot 01 for keys E17101 to E17105. A non-blank type adds all five
        /// keys, a null type also adds all five, and only a present but whitespace-only type
        /// narrows to E17101 alone. The module level and care group parameters are not read. The
        /// b01, c01 and d01 methods repeat this shape for slots 02, 03 and 04, each narrowing to
        /// its own key.
        /// </summary>
        public override void RestraintType_171a01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType01)
        {
            // The null test must come before Trim, which would throw on a null string.
            if (mhRestraintType01.ValidateValue != null)
            {
                if (mhRestraintType01.ValidateValue.Trim().Length != 0)

                {

                    // Any non-blank value reaches this branch whatever code it holds; no value is
                    // compared here. Keys are added in order 01 to 05.
                    foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
                }
                else
                {
                    // Reached only for an empty or whitespace value such as "  ", and only this
                    // slot's own key E17101 is added.
                    messages.AddNotApplicableMessageKey("E17101");
                }


            }
            else
            {
                // A null value gets the same five keys as a filled one, unlike the blank case.
                foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
            }
        }

        /// <summary>
        /// Slot 02 version of 171a01: a blank type adds only E17102, while a null or non-blank type
        /// adds E17101 through E17105.
        /// </summary>
        public override void RestraintType_171b01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType02)
        {
            if (mhRestraintType02.ValidateValue != null)
            {
                if (mhRestraintType02.ValidateValue.Trim().Length != 0)

                {

                    foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
                }
                else
                {
                    // Whitespace-only type 02 adds E17102 alone.
                    messages.AddNotApplicableMessageKey("E17102");
                }


            }
            else
            {
                foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
            }
        }

        /// <summary>
        /// Slot 03 version; a blank type adds E17103 alone, null or filled add all five keys.
        /// </summary>
        public override void RestraintType_171c01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType03)
        {
            if (mhRestraintType03.ValidateValue != null)
            {
                if (mhRestraintType03.ValidateValue.Trim().Length != 0)

                {

                    foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17103");
                }


            }
            else
            {
                foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
            }
        }

        /// <summary>
        /// Slot 04 version; a blank type adds E17104 alone, null or filled add all five keys.
        /// </summary>
        public override void RestraintType_171d01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType04)
        {
            if (mhRestraintType04.ValidateValue != null)
            {
                if (mhRestraintType04.ValidateValue.Trim().Length != 0)

                {

                    foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17104");
                }


            }
            else
            {
                foreach (string key in new[] { "E17101", "E17102", "E17103", "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
            }
        }

        /// <summary>
        /// Pairs type 01 with frequency 01. For a non-blank type other than "4", frequency "1" or
        /// "2" adds E17101 and any other non-null frequency adds E17102; type "4" adds both. A
        /// blank or null type adds E17101. Example: type "2" with frequency "5" adds E17102.
        /// </summary>
        public override void RestraintType_171a02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType01, IFieldEdit mHRestraintFrequencyUse01)
        {
            if (mhRestraintType01.ValidateValue != null)
            {
                if (mhRestraintType01.ValidateValue.Trim().Length != 0)

                {
                    // A null frequency ends the method without adding any key, even though the
                    // type is filled.
                    if (mHRestraintFrequencyUse01.ValidateValue != null)
                    {
                        // Comparisons use the untrimmed string, so a type of " 4" takes this
                        // branch rather than the "4" branch.
                        if (mhRestraintType01.ValidateValue != "4")
                        {
                            // Frequency is compared untrimmed as well; an empty "" falls to the
                            // else and adds E17102.
                            if (mHRestraintFrequencyUse01.ValidateValue == "1" || mHRestraintFrequencyUse01.ValidateValue == "2")
                                messages.AddNotApplicableMessageKey("E17101");
                            else
                                messages.AddNotApplicableMessageKey("E17102");
                        }
                        else
                        {
                            // Type "4" adds both keys whatever the frequency holds, as long as it
                            // is non-null.
                            foreach (string key in new[] { "E17101", "E17102" }) messages.AddNotApplicableMessageKey(key);
                        }
                    }
                }
                else
                {
                    // A whitespace-only type gives the same E17101 as a null type.
                    messages.AddNotApplicableMessageKey("E17101");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17101");
            }
        }

        /// <summary>
        /// Slot 02 version of 171a02 with the keys shifted by one: frequency "1" or "2" adds
        /// E17102, any other non-null frequency adds E17103, and type "4" adds both. Example: type
        /// "1" with frequency "2" adds E17102.
        /// </summary>
        public override void RestraintType_171b02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType02, IFieldEdit mHRestraintFrequencyUse02)
        {
            if (mhRestraintType02.ValidateValue != null)
            {
                if (mhRestraintType02.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse02.ValidateValue != null)
                    {
                        if (mhRestraintType02.ValidateValue != "4")
                        {
                            if (mHRestraintFrequencyUse02.ValidateValue == "1" || mHRestraintFrequencyUse02.ValidateValue == "2")
                                messages.AddNotApplicableMessageKey("E17102");
                            else
                                messages.AddNotApplicableMessageKey("E17103");
                        }
                        else
                        {
                            foreach (string key in new[] { "E17102", "E17103" }) messages.AddNotApplicableMessageKey(key);
                        }
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17102");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17102");
            }
        }


        /// <summary>
        /// Slot 03 version using E17103 and E17104; a blank or null type adds E17103, and a null
        /// frequency adds nothing.
        /// </summary>
        public override void RestraintType_171c02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType03, IFieldEdit mHRestraintFrequencyUse03)
        {
            if (mhRestraintType03.ValidateValue != null)
            {
                if (mhRestraintType03.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse03.ValidateValue != null)
                    {
                        if (mhRestraintType03.ValidateValue != "4")
                        {
                            if (mHRestraintFrequencyUse03.ValidateValue == "1" || mHRestraintFrequencyUse03.ValidateValue == "2")
                                messages.AddNotApplicableMessageKey("E17103");
                            else
                                messages.AddNotApplicableMessageKey("E17104");
                        }
                        else
                        {
                            foreach (string key in new[] { "E17103", "E17104" }) messages.AddNotApplicableMessageKey(key);
                        }
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17103");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17103");
            }
        }


        /// <summary>
        /// Slot 04 version using E17104 and E17105; a blank or null type adds E17104, and a null
        /// frequency adds nothing.
        /// </summary>
        public override void RestraintType_171d02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType04, IFieldEdit mHRestraintFrequencyUse04)
        {
            if (mhRestraintType04.ValidateValue != null)
            {
                if (mhRestraintType04.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse04.ValidateValue != null)
                    {
                        if (mhRestraintType04.ValidateValue != "4")
                        {
                            if (mHRestraintFrequencyUse04.ValidateValue == "1" || mHRestraintFrequencyUse04.ValidateValue == "2")
                                messages.AddNotApplicableMessageKey("E17104");
                            else
                                messages.AddNotApplicableMessageKey("E17105");
                        }
                        else
                        {
                            foreach (string key in new[] { "E17104", "E17105" }) messages.AddNotApplicableMessageKey(key);
                        }
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17104");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17104");
            }
        }


        /// <summary>
        /// A null or blank type 01 skips the warning path when type 02 is filled. A null type 02
        /// marks E17102.
        /// </summary>
        public override void RestraintType_171b03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType01, IFieldEdit mHRestraintFrequencyUse01, IFieldEdit mhRestraintType02, IFieldEdit mHRestraintFrequencyUse02)
        {
            // The warning path runs only for a filled type 02 that is not "4" and equals type 01
            // exactly. It then adds W17102 when frequency 02 is "0" and frequency 01 is "1".
            // Example: types "2" and "2" with frequencies "1" then "0" add W17102, while
            // frequencies "1" and "1" add nothing.
            if (mhRestraintType02.ValidateValue != null)
            {
                if (mhRestraintType02.ValidateValue.Trim().Length != 0)

                {
                    // A type 02 of "4" skips the comparison with slot 01 and adds E17102 instead.
                    if (mhRestraintType02.ValidateValue != "4")
                    {
                        if (mhRestraintType01.ValidateValue != null && mhRestraintType01.ValidateValue.Trim().Length > 0)
                        {
                            // Equality is exact string equality, so "2" and "2 " count as
                            // different types.
                            if (mhRestraintType01.ValidateValue == mhRestraintType02.ValidateValue)
                            {
                                if (mHRestraintFrequencyUse02.ValidateValue != null)
                                {
                                    // Frequency 01 is not null-checked, but it is only compared
                                    // with ==, which does not throw on null.
                                    if (mHRestraintFrequencyUse02.ValidateValue == "0" && mHRestraintFrequencyUse01.ValidateValue == "1")
                                    {
                                        messages.AddNotApplicableMessageKey("W17102");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E17102");
                    }
                }
                else
                {
                    // A whitespace-only type 02 also adds E17102.
                    messages.AddNotApplicableMessageKey("E17102");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17102");
            }
        }

        /// <summary>
        /// Compares slot 03 with slot 02 the way 171b03 compares slot 02 with slot 01, adding
        /// W17103. Type 02 is not checked for blank or null before the equality test, so a null
        /// type 02 never equals a filled type 03 and the warning is not reached.
        /// </summary>
        public override void RestraintType_171c03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType02, IFieldEdit mHRestraintFrequencyUse02, IFieldEdit mhRestraintType03, IFieldEdit mHRestraintFrequencyUse03)
        {
            if (mhRestraintType03.ValidateValue != null)
            {
                if (mhRestraintType03.ValidateValue.Trim().Length != 0)

                {
                    if (mhRestraintType03.ValidateValue != "4")
                    {
                        if (mhRestraintType03.ValidateValue.Trim().Length > 0)
                        {
                            if (mhRestraintType02.ValidateValue == mhRestraintType03.ValidateValue)
                            {
                                if (mHRestraintFrequencyUse03.ValidateValue != null)
                                {
                                    if (mHRestraintFrequencyUse03.ValidateValue == "0" && mHRestraintFrequencyUse02.ValidateValue == "1")
                                    {
                                        // Example: types 02 and 03 both "3", frequency 02 "1" and
                                        // frequency 03 "0" add W17103.
                                        messages.AddNotApplicableMessageKey("W17103");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A type 03 of "4" adds E17103 instead of running the comparison.
                        messages.AddNotApplicableMessageKey("E17103");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17103");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17103");
            }
        }


        /// <summary>
        /// Slot 04 against slot 03, adding W17104 for the same frequency pair "1" then "0". A type
        /// 04 of "4", a blank or a null type 04 add E17104.
        /// </summary>
        public override void RestraintType_171d03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType03, IFieldEdit mHRestraintFrequencyUse03, IFieldEdit mhRestraintType04, IFieldEdit mHRestraintFrequencyUse04)
        {
            if (mhRestraintType04.ValidateValue != null)
            {
                if (mhRestraintType04.ValidateValue.Trim().Length != 0)

                {
                    if (mhRestraintType04.ValidateValue != "4")
                    {
                        if (mhRestraintType04.ValidateValue.Trim().Length > 0)
                        {
                            if (mhRestraintType03.ValidateValue == mhRestraintType04.ValidateValue)
                            {
                                if (mHRestraintFrequencyUse04.ValidateValue != null)
                                {
                                    if (mHRestraintFrequencyUse04.ValidateValue == "0" && mHRestraintFrequencyUse03.ValidateValue == "1")
                                    {
                                        messages.AddNotApplicableMessageKey("W17104");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E17104");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E17104");
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17104");
            }
        }


        /// <summary>
        /// Type "4" in slot 01 adds E17105, any other non-blank type adds E17101 and a null type
        /// adds E17101. A whitespace-only type adds nothing, because that branch has no else.
        /// Example: "3" adds E17101.
        /// </summary>
        public override void RestraintType_171a04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit MHestraintType01)
        {
            if (MHestraintType01.ValidateValue != null)
            {
                if (MHestraintType01.ValidateValue.Trim().Length != 0)

                {
                    if (MHestraintType01.ValidateValue == "4")
                    {
                        messages.AddNotApplicableMessageKey("E17105");
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E17101");
                    }
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17101");
            }
        }

        /// <summary>
        /// Slot 02 version: "4" adds E17105, other filled or null values add E17102, and a blank
        /// value adds nothing.
        /// </summary>
        public override void RestraintType_171b04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit MHestraintType02)
        {
            if (MHestraintType02.ValidateValue != null)
            {
                if (MHestraintType02.ValidateValue.Trim().Length != 0)

                {
                    if (MHestraintType02.ValidateValue == "4")
                    {
                        messages.AddNotApplicableMessageKey("E17105");
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E17102");
                    }
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17102");
            }
        }
        /// <summary>
        /// Slot 03 version: "4" adds E17105, other filled or null values add E17103, and a blank
        /// value adds nothing.
        /// </summary>
        public override void RestraintType_171c04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit MHestraintType03)
        {
            if (MHestraintType03.ValidateValue != null)
            {
                if (MHestraintType03.ValidateValue.Trim().Length != 0)

                {
                    if (MHestraintType03.ValidateValue == "4")
                    {
                        messages.AddNotApplicableMessageKey("E17105");
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E17103");
                    }
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17103");
            }
        }

        /// <summary>
        /// Slot 04 version: "4" adds E17105, other filled or null values add E17104, and a blank
        /// value adds nothing.
        /// </summary>
        public override void RestraintType_171d04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit MHestraintType04)
        {
            if (MHestraintType04.ValidateValue != null)
            {
                if (MHestraintType04.ValidateValue.Trim().Length != 0)

                {
                    if (MHestraintType04.ValidateValue == "4")
                    {
                        messages.AddNotApplicableMessageKey("E17105");
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E17104");
                    }
                }


            }
            else
            {
                messages.AddNotApplicableMessageKey("E17104");
            }
        }

        /// <summary>
        /// Frequency 01 outside "1" and "2" adds E17201, while "1", "2", blank and null add
        /// nothing. The comparison is untrimmed, so "1 " adds the key. The b01, c01 and d01 methods
        /// do the same for slots 02 to 04 with E17202 to E17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172a01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse01)
        {
            if (mHRestraintFrequencyUse01.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse01.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse01.ValidateValue != "1" && mHRestraintFrequencyUse01.ValidateValue != "2")
                    {
                        messages.AddNotApplicableMessageKey("E17201");
                    }
                }
            }
        }

        /// <summary>
        /// Slot 02: any filled frequency other than "1" or "2" adds E17202.
        /// </summary>
        public override void FrequencyOfRestraintUse_172b01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse02)
        {
            if (mHRestraintFrequencyUse02.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse02.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse02.ValidateValue != "1" && mHRestraintFrequencyUse02.ValidateValue != "2")
                    {
                        messages.AddNotApplicableMessageKey("E17202");
                    }
                }
            }
        }

        /// <summary>
        /// Slot 03: any filled frequency other than "1" or "2" adds E17203.
        /// </summary>
        public override void FrequencyOfRestraintUse_172c01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse03)
        {
            if (mHRestraintFrequencyUse03.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse03.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse03.ValidateValue != "1" && mHRestraintFrequencyUse03.ValidateValue != "2")
                    {
                        messages.AddNotApplicableMessageKey("E17203");
                    }
                }
            }
        }

        /// <summary>
        /// Slot 04: any filled frequency other than "1" or "2" adds E17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172d01(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse04)
        {
            if (mHRestraintFrequencyUse04.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse04.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse04.ValidateValue != "1" && mHRestraintFrequencyUse04.ValidateValue != "2")
                    {
                        messages.AddNotApplicableMessageKey("E17204");
                    }
                }
            }
        }

        /// <summary>
        /// Needs both frequency 01 and type 01 to be non-blank. With a type other than "4",
        /// frequency "1" or "2" adds E17201. With type "4", the keys of the other three slots are
        /// added instead. A blank or null value in either field adds nothing. Example: type "4"
        /// with frequency "3" adds E17202, E17203 and E17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172a02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType01, IFieldEdit mHRestraintFrequencyUse01)
        {
            if (mHRestraintFrequencyUse01.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse01.ValidateValue.Trim().Length != 0)

                {
                    if (mhRestraintType01.ValidateValue != null)
                    {
                        if (mhRestraintType01.ValidateValue.Trim().Length > 0)
                        {
                            if (mhRestraintType01.ValidateValue != "4")
                            {
                                if (mHRestraintFrequencyUse01.ValidateValue == "1" || mHRestraintFrequencyUse01.ValidateValue == "2")
                                {
                                    messages.AddNotApplicableMessageKey("E17201");
                                }
                            }
                            else
                            {
                                // The key list leaves out this slot's own E17201 and covers only
                                // slots 02 to 04.
                                foreach (string key in new[] { "E17202", "E17203", "E17204" }) messages.AddNotApplicableMessageKey(key);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Slot 02 version: frequency "1" or "2" with a type other than "4" adds E17202, and type
        /// "4" adds E17201, E17203 and E17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172b02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType02, IFieldEdit mHRestraintFrequencyUse02)
        {
            if (mHRestraintFrequencyUse02.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse02.ValidateValue.Trim().Length != 0)

                {
                    if (mhRestraintType02.ValidateValue != null)
                    {
                        if (mhRestraintType02.ValidateValue.Trim().Length > 0)
                        {
                            if (mhRestraintType02.ValidateValue != "4")
                            {
                                if (mHRestraintFrequencyUse02.ValidateValue == "1" || mHRestraintFrequencyUse02.ValidateValue == "2")
                                {
                                    messages.AddNotApplicableMessageKey("E17202");
                                }
                            }
                            else
                            {
                                foreach (string key in new[] { "E17201", "E17203", "E17204" }) messages.AddNotApplicableMessageKey(key);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Slot 03 version: frequency "1" or "2" with a type other than "4" adds E17203, and type
        /// "4" adds E17201, E17202 and E17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172c02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType03, IFieldEdit mHRestraintFrequencyUse03)
        {
            if (mHRestraintFrequencyUse03.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse03.ValidateValue.Trim().Length != 0)

                {
                    if (mhRestraintType03.ValidateValue != null)
                    {
                        if (mhRestraintType03.ValidateValue.Trim().Length > 0)
                        {
                            if (mhRestraintType03.ValidateValue != "4")
                            {
                                if (mHRestraintFrequencyUse03.ValidateValue == "1" || mHRestraintFrequencyUse03.ValidateValue == "2")
                                {
                                    messages.AddNotApplicableMessageKey("E17203");
                                }
                            }
                            else
                            {
                                foreach (string key in new[] { "E17201", "E17202", "E17204" }) messages.AddNotApplicableMessageKey(key);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Slot 04 version: frequency "1" or "2" with a type other than "4" adds E17204, and type
        /// "4" adds E17201, E17202 and E17203.
        /// </summary>
        public override void FrequencyOfRestraintUse_172d02(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType04, IFieldEdit mHRestraintFrequencyUse04)
        {
            if (mHRestraintFrequencyUse04.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse04.ValidateValue.Trim().Length != 0)

                {
                    if (mhRestraintType04.ValidateValue != null)
                    {
                        if (mhRestraintType04.ValidateValue.Trim().Length > 0)
                        {
                            if (mhRestraintType04.ValidateValue != "4")
                            {
                                if (mHRestraintFrequencyUse04.ValidateValue == "1" || mHRestraintFrequencyUse04.ValidateValue == "2")
                                {
                                    messages.AddNotApplicableMessageKey("E17204");
                                }
                            }
                            else
                            {
                                foreach (string key in new[] { "E17201", "E17202", "E17203" }) messages.AddNotApplicableMessageKey(key);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires a non-blank type 01 and a non-blank frequency other than "0". Type "4" then
        /// adds E17201, and type "1" with frequency "5", "6" or "8" adds W17201. Other combinations
        /// add nothing, for example type "1" with "2" or type "3" with "5". A frequency of "0" ends
        /// the check before the type is looked at.
        /// </summary>
        public override void FrequencyOfRestraintUse_172a03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType01, IFieldEdit mHRestraintFrequencyUse01)
        {
            if (mhRestraintType01.ValidateValue != null)
            {
                if (mhRestraintType01.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse01.ValidateValue != null)
                    {
                        if (mHRestraintFrequencyUse01.ValidateValue.Trim().Length > 0)
                        {
                            if (mHRestraintFrequencyUse01.ValidateValue != "0")
                            {
                                if (mhRestraintType01.ValidateValue == "4")
                                {
                                    messages.AddNotApplicableMessageKey("E17201");
                                }
                                else
                                {
                                    if (mhRestraintType01.ValidateValue == "1" && (mHRestraintFrequencyUse01.ValidateValue == "5" || mHRestraintFrequencyUse01.ValidateValue == "6" || mHRestraintFrequencyUse01.ValidateValue == "8"))
                                    {
                                        messages.AddNotApplicableMessageKey("W17201");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Slot 02 version: after the same gates, type "4" adds E17202 and type "1" with frequency
        /// "5", "6" or "8" adds W17202.
        /// </summary>
        public override void FrequencyOfRestraintUse_172b03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType02, IFieldEdit mHRestraintFrequencyUse02)
        {

            if (mhRestraintType02.ValidateValue != null)
            {
                if (mhRestraintType02.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse02.ValidateValue != null)
                    {
                        if (mHRestraintFrequencyUse02.ValidateValue.Trim().Length > 0)
                        {
                            if (mHRestraintFrequencyUse02.ValidateValue != "0")
                            {
                                if (mhRestraintType02.ValidateValue == "4")
                                {
                                    messages.AddNotApplicableMessageKey("E17202");
                                }
                                else
                                {
                                    if (mhRestraintType02.ValidateValue == "1" && (mHRestraintFrequencyUse02.ValidateValue == "5" || mHRestraintFrequencyUse02.ValidateValue == "6" || mHRestraintFrequencyUse02.ValidateValue == "8"))
                                    {
                                        messages.AddNotApplicableMessageKey("W17202");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Slot 03 version: type "4" adds E17203, and type "1" with frequency "5", "6" or "8" adds
        /// W17203.
        /// </summary>
        public override void FrequencyOfRestraintUse_172c03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType03, IFieldEdit mHRestraintFrequencyUse03)
        {

            if (mhRestraintType03.ValidateValue != null)
            {
                if (mhRestraintType03.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse03.ValidateValue != null)
                    {
                        if (mHRestraintFrequencyUse03.ValidateValue.Trim().Length > 0)
                        {
                            if (mHRestraintFrequencyUse03.ValidateValue != "0")
                            {
                                if (mhRestraintType03.ValidateValue == "4")
                                {
                                    messages.AddNotApplicableMessageKey("E17203");
                                }
                                else
                                {
                                    if (mhRestraintType03.ValidateValue == "1" && (mHRestraintFrequencyUse03.ValidateValue == "5" || mHRestraintFrequencyUse03.ValidateValue == "6" || mHRestraintFrequencyUse03.ValidateValue == "8"))
                                    {
                                        messages.AddNotApplicableMessageKey("W17203");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Slot 04 version: type "4" adds E17204, and type "1" with frequency "5", "6" or "8" adds
        /// W17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172d03(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mhRestraintType04, IFieldEdit mHRestraintFrequencyUse04)
        {

            if (mhRestraintType04.ValidateValue != null)
            {
                if (mhRestraintType04.ValidateValue.Trim().Length != 0)

                {
                    if (mHRestraintFrequencyUse04.ValidateValue != null)
                    {
                        if (mHRestraintFrequencyUse04.ValidateValue.Trim().Length > 0)
                        {
                            if (mHRestraintFrequencyUse04.ValidateValue != "0")
                            {
                                if (mhRestraintType04.ValidateValue == "4")
                                {
                                    messages.AddNotApplicableMessageKey("E17204");
                                }
                                else
                                {
                                    if (mhRestraintType04.ValidateValue == "1" && (mHRestraintFrequencyUse04.ValidateValue == "5" || mHRestraintFrequencyUse04.ValidateValue == "6" || mHRestraintFrequencyUse04.ValidateValue == "8"))
                                    {
                                        messages.AddNotApplicableMessageKey("W17204");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Any non-blank frequency 01 adds E17201 without looking at a type, so "1" and "9" both
        /// add it; blank or null add nothing.
        /// </summary>
        public override void FrequencyOfRestraintUse_172a04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse01)
        {
            if (mHRestraintFrequencyUse01.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse01.ValidateValue.Trim().Length > 0)
                {
                    messages.AddNotApplicableMessageKey("E17201");
                }
            }
        }

        /// <summary>
        /// Same as 172a04 for slot 02 with E17202.
        /// </summary>
        public override void FrequencyOfRestraintUse_172b04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse02)
        {
            if (mHRestraintFrequencyUse02.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse02.ValidateValue.Trim().Length > 0)
                {
                    messages.AddNotApplicableMessageKey("E17202");
                }
            }
        }

        /// <summary>
        /// Same as 172a04 for slot 03 with E17203.
        /// </summary>
        public override void FrequencyOfRestraintUse_172c04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse03)
        {
            if (mHRestraintFrequencyUse03.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse03.ValidateValue.Trim().Length > 0)
                {
                    messages.AddNotApplicableMessageKey("E17203");
                }
            }
        }

        /// <summary>
        /// Same as 172a04 for slot 04 with E17204.
        /// </summary>
        public override void FrequencyOfRestraintUse_172d04(IMessages messages, string ambulatoryModuleLevel, string abmulatoryCareGroup, IFieldEdit mHRestraintFrequencyUse04)
        {
            if (mHRestraintFrequencyUse04.ValidateValue != null)
            {
                if (mHRestraintFrequencyUse04.ValidateValue.Trim().Length > 0)
                {
                    messages.AddNotApplicableMessageKey("E17204");
                }
            }
        }

        /// <summary>
        /// Runs the picklist check on the first intervention entry against the full list and
        /// listOfValues.edInterventionPicklist. The occurrenceNumber, care fields and messages are
        /// not passed on. Element 0 is read unconditionally, so the list must hold at least one
        /// entry or List throws ArgumentOutOfRangeException.
        /// </summary>
        public override void EDInterventionPicklist_173a01(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionPickLists)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInterventionPickLists[0], eDInterventionPickLists, listOfValues.edInterventionPicklist);
        }


        /// <summary>
        /// Same call as 173a01; the four intervention picklist methods differ only in name.
        /// </summary>
        public override void EDInterventionPicklist_173b02(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionPickLists)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInterventionPickLists[0], eDInterventionPickLists, listOfValues.edInterventionPicklist);
        }

        public override void EDInterventionPicklist_173a03(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionPickLists)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInterventionPickLists[0], eDInterventionPickLists, listOfValues.edInterventionPicklist);
        }

        public override void EDInterventionPicklist_173a04(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInterventionPickLists)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInterventionPickLists[0], eDInterventionPickLists, listOfValues.edInterventionPicklist);
        }

        /// <summary>
        /// Investigative-technology counterpart of 173a01, checking element 0 against
        /// listOfValues.eDInvestigativeTechnology; the list must not be empty.
        /// </summary>
        public override void EDInvestigativeTechnology_174a01(string ambulatoryModuleLevel, string ambulatoryCareGroup,
          IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInvestigativeTechnologys)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInvestigativeTechnologys[0], eDInvestigativeTechnologys, listOfValues.eDInvestigativeTechnology);
        }

        public override void EDInvestigativeTechnology_174a02(string ambulatoryModuleLevel, string ambulatoryCareGroup,
          IMessages messages, int occurrenceNumber, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformed, List<IFieldEdit> eDInvestigativeTechnologys)
        {

            // A positive occurrence number is 1-based, as in 175a01. A blank count skips the
            // picklist check for that occurrence.
            if (occurrenceNumber > 0)
            {
                // Both lists are indexed with occurrence minus one and no bounds check, so
                // occurrence 2 reads the second count and the second technology. The count's
                // ValidateValue must be non-null for Trim.
                if (numberOfEDInvestigativeTechnologiesPerformed[occurrenceNumber - 1].ValidateValue.Trim().Length > 0)
                {
                    // The current field passed is the selected occurrence, not element 0 as in
                    // 174a01, while the full list still goes along with it.
                    LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInvestigativeTechnologys[occurrenceNumber - 1], eDInvestigativeTechnologys, listOfValues.eDInvestigativeTechnology);
                }
            }
        }

        /// <summary>
        /// Same element-0 picklist call as 174a01.
        /// </summary>
        public override void EDInvestigativeTechnology_174b03(string ambulatoryModuleLevel, string ambulatoryCareGroup,
          IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInvestigativeTechnologys)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInvestigativeTechnologys[0], eDInvestigativeTechnologys, listOfValues.eDInvestigativeTechnology);
        }

        public override void EDInvestigativeTechnology_174a04(string ambulatoryModuleLevel, string ambulatoryCareGroup,
          IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInvestigativeTechnologys)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInvestigativeTechnologys[0], eDInvestigativeTechnologys, listOfValues.eDInvestigativeTechnology);
        }

        public override void EDInvestigativeTechnology_174a05(string ambulatoryModuleLevel, string ambulatoryCareGroup,
          IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInvestigativeTechnologys)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckPicklist(this, eDInvestigativeTechnologys[0], eDInvestigativeTechnologys, listOfValues.eDInvestigativeTechnology);
        }

        /// <summary>
        /// Raises E17501 when a technology is entered but its parallel count is blank. The message
        /// is attached to the technology field, not the count. A positive occurrence checks one
        /// 1-based pair, zero scans all pairs, and a negative value does nothing.
        /// </summary>
        public override void NumberOfEDInvestigativeTechnologiesPerformed_175a01(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> eDInvestigativeTechnologys, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformeds)
        {
            if (occurrenceNumber > 0)
            {
                // Example: occurrence 1 with a filled technology and count "" raises E17501 on
                // technology[0]; a count of "3" raises nothing and adds no key.
                if (eDInvestigativeTechnologys[occurrenceNumber - 1].ValidateValue.Trim().Length > 0)
                {
                    if (numberOfEDInvestigativeTechnologiesPerformeds[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                    {
                        messages.Create("E17501", eDInvestigativeTechnologys[occurrenceNumber - 1]);
                    }
                }
                else
                {
                    // A blank technology means the count requirement does not apply.
                    messages.AddNotApplicableMessageKey("E17501");
                }
            }
            else if (occurrenceNumber == 0)
            {
                // index keeps the technology and count lists aligned during the foreach, which
                // exposes no position of its own.
                int index = 0;
                foreach (IFieldEdit eDInvestigativeTechnology in eDInvestigativeTechnologys)
                {
                    if (eDInvestigativeTechnology.ValidateValue.Trim().Length > 0)
                    {
                        // The bounds test means technology entries beyond the end of the count
                        // list are passed over without a message.
                        if (index < numberOfEDInvestigativeTechnologiesPerformeds.Count && numberOfEDInvestigativeTechnologiesPerformeds[index].ValidateValue.Trim().Length == 0)
                        {
                            messages.Create("E17501", eDInvestigativeTechnology);
                            // Only the first missing count is reported; later pairs are not
                            // examined.
                            break;
                        }
                    }
                    else
                    {
                        // This runs for every blank technology met before a break, so the key can
                        // be added several times in one scan. Example: a blank entry followed by a
                        // filled one with a blank count adds the key once, then raises E17501 and
                        // stops.
                        messages.AddNotApplicableMessageKey("E17501");
                    }
                    // Incremented on both branches so the next technology lines up with the next
                    // count.
                    index++;
                }
            }
        }

        public override void NumberOfEDInvestigativeTechnologiesPerformed_175a02(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformeds)
        {

            if (occurrenceNumber > 0)
            {
                // Counts are checked against the range 1 to 99 at a 1-based occurrence number.
                // Other occurrence numbers skip the check.
                LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, numberOfEDInvestigativeTechnologiesPerformeds[occurrenceNumber - 1], 1, 99);
            }
        }

        /// <summary>
        /// Identical to 175a02: one count at a 1-based occurrence is checked with bounds 1 and 99,
        /// and zero or negative values do nothing.
        /// </summary>
        public override void NumberOfEDInvestigativeTechnologiesPerformed_175a03(string ambulatoryModuleLevel, string ambulatoryCareGroup,
            IMessages messages, int occurrenceNumber, List<IFieldEdit> numberOfEDInvestigativeTechnologiesPerformeds)
        {

            if (occurrenceNumber > 0)
                LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, numberOfEDInvestigativeTechnologiesPerformeds[occurrenceNumber - 1], 1, 99);
        }

        /// <summary>
        /// Hands the range test to CheckIntegerWithinRange with bounds 0 and 999. messages is not
        /// passed, so any reporting comes from that helper working with this instance. The eight
        /// component methods that follow use the same pattern on their own fields.
        /// </summary>
        public override void Cryoprecipitate_17701(IMessages messages, string ambulatoryModuleLevel, IFieldEdit cryoprecipitateComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, cryoprecipitateComponent, 0, 999);
        }

        public override void CryosupernatantPlasma_17801(IMessages messages, string ambulatoryModuleLevel, IFieldEdit cryosupernatantPlasmaComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, cryosupernatantPlasmaComponent, 0, 999);
        }

        public override void IntravenousSubcutaneousImmuneGlobulinIVIG_SCIG_17901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit intravenousSubcutaneousImmuneGlobulinIVIG_SCIGComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, intravenousSubcutaneousImmuneGlobulinIVIG_SCIGComponent, 0, 999);
        }

        public override void Fibrinogen_18001(IMessages messages, string ambulatoryModuleLevel, IFieldEdit fibrinogenComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, fibrinogenComponent, 0, 999);
        }

        public override void ProthrombinComplexConcentratePCC_18101(IMessages messages, string ambulatoryModuleLevel, IFieldEdit prothrombinComplexConcentratePCCComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, prothrombinComplexConcentratePCCComponent, 0, 999);
        }

        public override void AntiInhibitorCoagulantFEIBA_18201(IMessages messages, string ambulatoryModuleLevel, IFieldEdit antiInhibitorCoagulantFEIBAComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, antiInhibitorCoagulantFEIBAComponent, 0, 999);
        }

        public override void AntithrombinIII_18301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit antithrombinIIIComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, antithrombinIIIComponent, 0, 999);
        }

        public override void C1Inhibitor_18401(IMessages messages, string ambulatoryModuleLevel, IFieldEdit c1InhibitorComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, c1InhibitorComponent, 0, 999);
        }

        public override void ProteinC_OtherFactors_18501(IMessages messages, string ambulatoryModuleLevel, IFieldEdit proteinC_OtherFactorsComponent)
        {
            LORLANIX.EditsRules.EditRuleBase.CheckIntegerWithinRange(this, proteinC_OtherFactorsComponent, 0, 999);
        }

        #region Acute Care Module	



        /// <summary>
        /// Warns W12709 on the problem code when its parallel problem cluster is filled but the
        /// code is blank. Occurrence zero checks every pair. Any other value is used directly as a
        /// zero-based index with no minus one, so occurrence 1 reads the second pair.
        /// </summary>
        public override void ProblemCluster_W127a09(String ambulatoryModuleLevel, IMessages messages,
           int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            if (occurrenceNumber == 0)
            {
                int index = 0;
                foreach (IFieldEdit problemCluster in problemClusters)
                {
                    // Guards against a problem-code list shorter than the cluster list; extra
                    // clusters are skipped.
                    if (index < problemClusters.Count && index < problemCodes.Count)
                    {
                        // Unlike 175a01 the scan continues after a message, so every blank code
                        // with a filled cluster gets its own W12709. Example: two filled clusters
                        // with two blank codes raise two messages.
                        if (problemCluster.ValidateValue.Trim().Length > 0)
                        {
                            if (problemCodes[index].ValidateValue.Trim().Length == 0)
                            {
                                messages.Create("W12709", problemCodes[index]);
                            }
                        }
                    }
                    index++;
                }
            }
            else
            {
                // Negative occurrences and indexes past the end of either list fall through
                // without a message.
                if (occurrenceNumber >= 0 && occurrenceNumber < problemClusters.Count && occurrenceNumber < problemCodes.Count)
                {
                    if (problemClusters[occurrenceNumber].ValidateValue.Trim().Length > 0)
                    {
                        if (problemCodes[occurrenceNumber].ValidateValue.Trim().Length == 0)
                        {
                            messages.Create("W12709", problemCodes[occurrenceNumber]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to CheckPattern with key W12710, the code and cluster lists and the
        /// occurrence. The pattern accepts A with one digit 1 to 9, A with exactly two digits, or
        /// two digits whose first is 1 to 8. For example "A7", "A07" and "42" match, while "A0",
        /// "7" and "95" do not. Which list the pattern is applied to is decided inside
        /// CheckPattern.
        /// </summary>
        public override void ProblemCluster_W127a10(String ambulatoryModuleLevel, IMessages messages,
            int occurrenceNumber, List<IFieldEdit> problemClusters, List<IFieldEdit> problemCodes)
        {
            CheckPattern(messages, "W12710", problemCodes, problemClusters, occurrenceNumber, @"^(A[1-9]|A[0-9][0-9]|[1-8][0-9])$");
        }



        /// <summary>
        /// Collects the project number once for every blank project field 3 to 11 at this
        /// occurrence and raises a single W14915 naming them. occurrenceNumber is a zero-based
        /// index here, zero included, and negative values skip everything.
        /// </summary>
        public override void ProjectField04_W149a15(String ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
          List<IFieldEdit> projectField3s, List<IFieldEdit> projectField4s,
          List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s, List<IFieldEdit> projectField7s,
          List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s,
          List<IFieldEdit> projectField10s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber >= 0)
            {
                // The list can hold the same project number several times, one entry per blank
                // field. Example: fields 4 and 7 blank with number "15" give two entries and one
                // message.
                List<IFieldEdit> projectFields = new List<IFieldEdit>();
                // Field 3 also counts as blank when it is "0000". Each field list is
                // bounds-checked against the occurrence but projectNumbers is not, so it must be
                // at least as long as any field list that reaches this index.
                if (occurrenceNumber < projectField3s.Count && (projectField3s[occurrenceNumber].ValidateValue.Trim().Length == 0 || projectField3s[occurrenceNumber].ValidateValue == "0000"))
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField4s.Count && projectField4s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField5s.Count && projectField5s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField6s.Count && projectField6s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField7s.Count && projectField7s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField8s.Count && projectField8s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField9s.Count && projectField9s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField10s.Count && projectField10s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);
                if (occurrenceNumber < projectField11s.Count && projectField11s[occurrenceNumber].ValidateValue.Trim().Length == 0)
                    if (projectNumbers[occurrenceNumber].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber]);

                // A project number of "0" never enters the list, so such an occurrence raises
                // nothing.
                if (projectFields.Count > 0)
                    messages.Create("W14915", projectFields.ToArray());
            }
        }

        /// <summary>
        /// Works in two modes. With occurrence -1 it checks whether every entry in all eight lists
        /// is filled and, if so, warns once on the first project number. With a positive 1-based
        /// occurrence it collects that occurrence's project number for blank fields. Zero and
        /// values below -1 do nothing.
        /// </summary>
        public override void ProjectField13_W158a08(String ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,
         List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s,
         List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s,
         List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s,
         List<IFieldEdit> projectField20s, List<IFieldEdit> projectNumbers)
        {
            if (occurrenceNumber == -1)
            {
                // Starts true, so empty lists count as filled; the flag only drops when a blank
                // entry is found.
                bool allFieldsFilled = true;
                foreach (IFieldEdit f in projectField13s)
                {
                    // Field 13 also counts as unfilled when it is "0000", as in the
                    // single-occurrence branch.
                    if (f.ValidateValue.Trim().Length == 0 || f.ValidateValue == "0000")
                    {
                        allFieldsFilled = false;
                        break;
                    }

                }
                // Each later list is scanned only while everything before it is filled; the first
                // blank anywhere ends all scanning.
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField14s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }

                    }
                }
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField15s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }

                    }
                }
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField16s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }

                    }
                }
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField17s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }
                    }
                }
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField18s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }

                    }
                }
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField19s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }

                    }
                }
                if (allFieldsFilled)
                {
                    foreach (IFieldEdit f in projectField20s)
                    {
                        if (f.ValidateValue.Trim().Length == 0)
                        {
                            allFieldsFilled = false;
                            break;
                        }

                    }
                }

                // projectNumbers[0] is read only once every list has passed, and at that point it
                // must exist. Example: all eight lists fully filled with a first number of "7"
                // raise W15808, while a first number of "0" raises nothing.
                if (allFieldsFilled && projectNumbers[0].ValidateValue != "0")
                    messages.Create("W15808", projectNumbers[0]);

            }
            else if (occurrenceNumber > 0 && projectNumbers[occurrenceNumber - 1].ValidateValue.Trim().Length > 0)
            {
                // A single occurrence is 1-based and indexes every list directly, with no bounds
                // checks. Each list must therefore hold at least occurrenceNumber entries. An occurrence
                // with no project number (the blank occurrence of a visit without a project) is not a project.
                List<IFieldEdit> projectFields = new List<IFieldEdit>();

                // A blank or "0000" field 13 is the gate; when field 13 is filled nothing is
                // added, even if fields 14 to 20 are blank.
                if (projectField13s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0 || projectField13s[occurrenceNumber - 1].ValidateValue == "0000")
                {
                    // The gate itself adds one entry, then each blank field 14 to 20 adds another.
                    // Example: field 13 "0000", fields 15 and 18 blank and number "4" give three
                    // entries.
                    if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                        projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField14s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField15s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField16s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField17s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField18s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField19s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);
                    if (projectField20s[occurrenceNumber - 1].ValidateValue.Trim().Length == 0)
                        if (projectNumbers[occurrenceNumber - 1].ValidateValue != "0")
                            projectFields.Add(projectNumbers[occurrenceNumber - 1]);

                    // One W15808 carries all collected entries; a number of "0" leaves the list
                    // empty and no message is created.
                    if (projectFields.Count > 0)
                        messages.Create("W15808", projectFields.ToArray());
                }
            }
        }

        /// <summary>
        /// Two independent tests, each of which can call Create for W29001 on the same call. The
        /// triage level is not read.
        /// </summary>
        public override void DatePhysicianInitialAssessment_W2901(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit triageLevel, IFieldEdit visitDisposition,
            IFieldEdit datePhysicalInitialAssessment, IFieldEdit timePhysicalInitialAssessment, IFieldEdit registrationDate,
            IFieldEdit registrationTime)
        {
            // The disposition is trimmed, so " 2" counts. For "1", "2" or "3", an assessment with
            // both date and time blank raises W29001; a single blank field is not enough.
            if (visitDisposition.ValidateValue.Trim() == "1" || visitDisposition.ValidateValue.Trim() == "2" || visitDisposition.ValidateValue.Trim() == "3")
                if (datePhysicalInitialAssessment.ValidateValue.Trim().Length == 0 && timePhysicalInitialAssessment.ValidateValue.Trim().Length == 0)
                    messages.Create("W29001", datePhysicalInitialAssessment, timePhysicalInitialAssessment);
            // Calls Create for W29001 again when the assessment date and time both equal the
            // registration date and time after trimming, with no disposition condition. Example:
            // all four blank with disposition "1" call Create twice, once from each test.
            if ((datePhysicalInitialAssessment.ValidateValue.Trim() == registrationDate.ValidateValue.Trim())
                  && (timePhysicalInitialAssessment.ValidateValue.Trim() == registrationTime.ValidateValue.Trim()))
                messages.Create("W29001", datePhysicalInitialAssessment, timePhysicalInitialAssessment);
        }

        #endregion

            /// <summary>
            /// Adds W57001 through AddNotApplicableMessageKey for any trimmed value other than "1",
            /// blank included; a value of "1" adds nothing and creates no message here.
            /// </summary>
            public override void BloodTransfusionIndicator_W5701(IMessages messages, string ambulatoryModuleLevel,
            IFieldEdit bloodTransfusedIndicator)
        {
            if (bloodTransfusedIndicator.ValidateValue.Trim() != "1")
                messages.AddNotApplicableMessageKey("W57001");
        }

        #region ZENVAFEN Module
        // Rules ECCM 0001
        public override void ZENVAFEN_DIN_Check(LORLANIX.ClassInterfaces.IMessages messages,
            int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> dins)
        {
            // A positive occurrence checks one 1-based DIN with no bounds check, zero walks the
            // list and stops at the first DIN that raises ECCM 0001, and a negative value does
            // nothing.
            if (occurrenceNumber > 0)
            {
                CheckDIN(messages, dins[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                // Each passing DIN before the first failure adds the not-applicable key, so the
                // key may be added several times.
                foreach (IFieldEdit din in dins)
                {
                    if (CheckDIN(messages, din))
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true after creating ECCM 0001 and false after adding the key, which lets the
        /// caller stop its scan. The local named valid is set when the DIN fails the check.
        /// </summary>
        private bool CheckDIN(IMessages messages, IFieldEdit din)
        {
            bool valid = false;
            // A blank DIN passes, and a trimmed length under 8 fails, for example "1234567". At 8
            // or more characters it fails unless IsNumber accepts the raw value or the value
            // equals one of the two literals. IsNumber and the literal tests receive the untrimmed
            // value.
            if (din.ValidateValue.Trim().Length > 0)
            {
                if (din.ValidateValue.Trim().Length < 8)
                    valid = true;
                else if (!cCommonMethods.IsNumber(din.ValidateValue) && din.ValidateValue != "9999999A" && din.ValidateValue != "9999999S")
                    valid = true;
            }
            if (valid)
            {
                messages.Create("ECCM 0001", din);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ECCM 0001");
                return false;
            }

        }

        // Rules ECCM 0002
        public override void ZENVAFEN_BodySurfaceArea_Check(LORLANIX.ClassInterfaces.IMessages messages,
            int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> bodySurfaceArea)
        {
            // ECCM 0002 and ECCM 0003 share CheckNumbers and differ only in the key they pass.
            CheckNumbers(messages, occurrenceNumber, bodySurfaceArea, "ECCM 0002");
        }

        // Rules ECCM 0003
        public override void ZENVAFEN_DoseAdministered_Check(LORLANIX.ClassInterfaces.IMessages messages,
            int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> doseAdministered)
        {
            CheckNumbers(messages, occurrenceNumber, doseAdministered, "ECCM 0003");
        }

        /// <summary>
        /// Same dispatch as ZENVAFEN_DIN_Check: one 1-based entry, a scan of all entries that stops
        /// at the first message, or nothing for a negative occurrence.
        /// </summary>
        private void CheckNumbers(IMessages messages, int occurrenceNumber, List<IFieldEdit> fieldEditList, string messageKey)
        {
            if (occurrenceNumber > 0)
            {
                CheckNumber(messages, fieldEditList[occurrenceNumber - 1], messageKey);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in fieldEditList)
                {
                    if (CheckNumber(messages, fieldEdit, messageKey))
                        break;
                }
            }
        }

        /// <summary>
        /// Fails a non-blank value that IsDecimal rejects or that ParseDouble reads as below zero.
        /// Zero passes because the test is strictly less than 0, and a blank value passes. Returns
        /// whether a message was created.
        /// </summary>
        private bool CheckNumber(IMessages messages, IFieldEdit fieldEdit, string messageKey)
        {
            bool valid = false;
            if (fieldEdit.ValidateValue.Trim().Length > 0)
            {
                if (!cCommonMethods.IsDecimal(fieldEdit.ValidateValue))
                    valid = true;
                else
                {
                    if (cCommonMethods.ParseDouble(fieldEdit.ValidateValue) < 0)
                        valid = true;
                }
            }
            if (valid)
            {
                messages.Create(messageKey, fieldEdit);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey(messageKey);
                return false;
            }

        }

        // Rules ECCM 0004
        public override void ZENVAFEN_LineOfTherapy_Check(LORLANIX.ClassInterfaces.IMessages messages,
            int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> lineOfTherapy)
        {
            // Same three-way occurrence dispatch as the DIN and number checks, using ECCM 0004.
            if (occurrenceNumber > 0)
            {
                CheckLineOfTherapy(messages, lineOfTherapy[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit lineOfTherapyFieldEdit in lineOfTherapy)
                {
                    if (CheckLineOfTherapy(messages, lineOfTherapyFieldEdit))
                        break;
                }
            }
        }

        /// <summary>
        /// Non-blank values are parsed with ParseInteger and must lie between 1 and 99. Example:
        /// "0" and "100" raise ECCM 0004, while "1" and "99" pass. For non-numeric input the
        /// outcome depends on what ParseInteger returns.
        /// </summary>
        private bool CheckLineOfTherapy(IMessages messages, IFieldEdit lineOfTherapy)
        {
            bool valid = false;

            if (lineOfTherapy.ValidateValue.Trim().Length > 0)
            {
                int intValue = cCommonMethods.ParseInteger(lineOfTherapy.ValidateValue);
                if (intValue <= 0 || intValue > 99)
                    valid = true;
            }
            if (valid)
            {
                messages.Create("ECCM 0004", lineOfTherapy);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("ECCM 0004");
                return false;
            }

        }

        // Rules ECCM 0005
        public override void ZENVAFEN_CourseOfRadiationTreatment_Check(LORLANIX.ClassInterfaces.IMessages messages,
            IFieldEdit courseOfRadiationTreatment)
        {
            // Single-field version of the 1 to 99 test with ECCM 0005; the early return keeps the
            // key from being added after a message. Example: "45" adds the key, while "120" raises
            // the message.
            if (courseOfRadiationTreatment.ValidateValue.Trim().Length > 0)
            {
                int intValue = cCommonMethods.ParseInteger(courseOfRadiationTreatment.ValidateValue);
                if (intValue <= 0 || intValue > 99)
                {
                    messages.Create("ECCM 0005", courseOfRadiationTreatment);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("ECCM 0005");
        }

        // Rules ECCM 0006
        public override void ZENVAFEN_DosePerFraction_Check(LORLANIX.ClassInterfaces.IMessages messages,
            IFieldEdit dosePerFraction)
        {
            // Same non-decimal or negative test as CheckNumber, applied to one field with ECCM
            // 0006. Example: "2.5" and "0" pass if IsDecimal accepts them, and a blank value adds
            // only the key.
            bool valid = false;
            if (dosePerFraction.ValidateValue.Trim().Length > 0)
            {
                if (!cCommonMethods.IsDecimal(dosePerFraction.ValidateValue))
                    valid = true;
                else
                {
                    if (cCommonMethods.ParseDouble(dosePerFraction.ValidateValue) < 0)
                        valid = true;
                }
            }
            if (valid)
            {
                messages.Create("ECCM 0006", dosePerFraction);
                return;
            }
            messages.AddNotApplicableMessageKey("ECCM 0006");
        }

        // Rules ECCM 0007
        public override void ZENVAFEN_DecisionToTreatDate_Check(LORLANIX.ClassInterfaces.IMessages messages,
           IFieldEdit decisionToTreatDate, IFieldEdit ZENVAFENVisitDate)
        {
            // This flag is true when the rule fails. It becomes true only when a
            // comparison against the first row's dates raises ECCM 0007.
            bool outOfRange = false; // Assume Valid
            // The ZENVAFEN visit key is parsed from SystemValue, not ValidateValue, and is the only
            // input to the lookup. The using block disposes the DataSet before any message is
            // created.
            using (DataSet dsMinMaxDate = cGetZENVAFEN_GetTreatmentDate.Execute(cCommonMethods.ParseLong(ZENVAFENVisitDate.SystemValue)))
            {
                // A null DataSet or an empty first table leaves the flag false, so only the key is
                // added.
                if (dsMinMaxDate != null)
                {
                    if (dsMinMaxDate.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is used, with column 0 taken as the earliest date and
                        // column 1 as the latest. ToString turns a DBNull cell into an empty
                        // string.
                        string minFractionStartDate = dsMinMaxDate.Tables[0].Rows[0][0].ToString();
                        string maxFractionStartDate = dsMinMaxDate.Tables[0].Rows[0][1].ToString();
                        // Each bound is tested only when both dates pass IsDate. The date is out
                        // of range when DateDiffDays against column 0 is negative or against
                        // column 1 is positive; either test sets the flag, and both may.
                        if (cCommonMethods.IsDate(decisionToTreatDate.ValidateValue)
                            && cCommonMethods.IsDate(minFractionStartDate)
                            && cCommonMethods.DateDiffDays(decisionToTreatDate.ValidateValue, minFractionStartDate) < 0)
                            outOfRange = true;
                        if (cCommonMethods.IsDate(decisionToTreatDate.ValidateValue)
                            && cCommonMethods.IsDate(maxFractionStartDate)
                            && cCommonMethods.DateDiffDays(decisionToTreatDate.ValidateValue, maxFractionStartDate) > 0)
                            outOfRange = true;
                    }
                }
            }
            // The message is attached only to the decision date field, never to the visit date.
            if (outOfRange)
            {
                messages.Create("ECCM 0007", decisionToTreatDate);
                return;
            }
            messages.AddNotApplicableMessageKey("ECCM 0007");
        }
        #endregion

    }
}

/*
 * Holds field-defaulting rules. Each is a cFunction registered under the name given to its base
 * constructor and run by Execute with an occurrence number. The living-arrangement rules read the
 * System value at element 1 of the field that matches the record type (AA to FK1003xx, DA to
 * FK1004xx, FA to FK1005xx, with the last two digits fixed per class). They call
 * VALREFEN_Default_Living.SetNo, Set50 or Set70 for "1", "-50" or "-70". The vocation-status rules
 * pass element 0 of a field chosen by VALREFEN_Default_VocationStatus to its SetVocationStatus.
 * The provider-service rules fill a service field by lookup on occurrence 0 and ask the user on
 * later occurrences, and the diagnosis rule copies one field into another.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    #region CV15

    /// <summary>
    /// Reacts to the spouse item, suffix 11 (FK100311 for AA, FK100411 for DA, FK100511 for FA
    /// records). The other living classes up to LivingOther repeat this body with their own suffix.
    /// </summary>
    public class VALREFEN_Default_LivingSpouse : cFunction
    {
        /// <summary>
        /// The rule name is a literal equal to the class name, so renaming the class does not
        /// change it and the two must be kept in step by hand.
        /// </summary>
        public VALREFEN_Default_LivingSpouse(IModule module) : base(module, "VALREFEN_Default_LivingSpouse") { }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 and negative occurrences leave the module untouched; only positive
            // occurrences apply a default.
            if (occurrenceNumber > 0)
            {
                // The record type decides which of the three field keys is read. For any type
                // other than AA, DA or FA no condition below can hold, and the method ends with no
                // change.
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                // The && short-circuits, so only the field belonging to the current record type is
                // looked up. For example, a DA record with FK100411 at "1" calls SetNo whatever
                // FK100311 holds, because FK100311 is never read.
                if ((recordType == "AA" && Module.Fields["FK100311"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100411"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100511"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    // Returning here means at most one of SetNo, Set50 and Set70 runs per
                    // execution, and no further fields are looked up.
                    return;
                }

                // Reached only when the value was not "1". The same per-type field is read again,
                // and "-50" leads to Set50.
                if ((recordType == "AA" && Module.Fields["FK100311"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100411"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100511"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                // Last chance to match. Any value other than "1", "-50" or "-70" passes all three
                // tests and leaves the module as it was.
                if ((recordType == "AA" && Module.Fields["FK100311"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100411"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100511"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same three-way check as the spouse rule, keyed on suffix 12 (FK100312, FK100412, FK100512).
    /// </summary>
    public class VALREFEN_Default_LivingFamily : cFunction
    {
        public VALREFEN_Default_LivingFamily(IModule module) : base(module, "VALREFEN_Default_LivingFamily") { }

        public override void Execute(int occurrenceNumber)
        {
            // Positive occurrences only, as in the spouse rule.
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                // Only the key for the current record type is read, so a field of another record
                // type never affects the outcome.
                if ((recordType == "AA" && Module.Fields["FK100312"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100412"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100512"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100312"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100412"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100512"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100312"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100412"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100512"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same three-way check, keyed on suffix 13 (FK100313, FK100413, FK100513).
    /// </summary>
    public class VALREFEN_Default_LivingUnPaid : cFunction
    {
        public VALREFEN_Default_LivingUnPaid(IModule module) : base(module, "VALREFEN_Default_LivingUnPaid") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                // Value "1" on the per-type field leads to SetNo, and the method returns at once.
                if ((recordType == "AA" && Module.Fields["FK100313"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100413"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100513"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100313"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100413"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100513"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100313"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100413"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100513"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same three-way check, keyed on suffix 14 (FK100314, FK100414, FK100514).
    /// </summary>
    public class VALREFEN_Default_LivingPaid : cFunction
    {
        public VALREFEN_Default_LivingPaid(IModule module) : base(module, "VALREFEN_Default_LivingPaid") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                if ((recordType == "AA" && Module.Fields["FK100314"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100414"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100514"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100314"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100414"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100514"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100314"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100414"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100514"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same three-way check, keyed on suffix 15 (FK100315, FK100415, FK100515).
    /// </summary>
    public class VALREFEN_Default_LivingAlone : cFunction
    {
        public VALREFEN_Default_LivingAlone(IModule module) : base(module, "VALREFEN_Default_LivingAlone") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                if ((recordType == "AA" && Module.Fields["FK100315"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100415"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100515"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100315"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100415"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100515"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100315"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100415"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100515"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same three-way check, keyed on suffix 16 (FK100316, FK100416, FK100516).
    /// </summary>
    public class VALREFEN_Default_LivingHospital : cFunction
    {
        public VALREFEN_Default_LivingHospital(IModule module) : base(module, "VALREFEN_Default_LivingHospital") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                if ((recordType == "AA" && Module.Fields["FK100316"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100416"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100516"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100316"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100416"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100516"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100316"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100416"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100516"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Same three-way check, keyed on suffix 17 (FK100317, FK100417, FK100517).
    /// </summary>
    public class VALREFEN_Default_LivingOther : cFunction
    {
        public VALREFEN_Default_LivingOther(IModule module) : base(module, "VALREFEN_Default_LivingOther") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                if ((recordType == "AA" && Module.Fields["FK100317"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "DA" && Module.Fields["FK100417"].FieldElements[1][eFieldValueKey.System] == "1") || (recordType == "FA" && Module.Fields["FK100517"].FieldElements[1][eFieldValueKey.System] == "1"))
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100317"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "DA" && Module.Fields["FK100417"].FieldElements[1][eFieldValueKey.System] == "-50") || (recordType == "FA" && Module.Fields["FK100517"].FieldElements[1][eFieldValueKey.System] == "-50"))
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if ((recordType == "AA" && Module.Fields["FK100317"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "DA" && Module.Fields["FK100417"].FieldElements[1][eFieldValueKey.System] == "-70") || (recordType == "FA" && Module.Fields["FK100517"].FieldElements[1][eFieldValueKey.System] == "-70"))
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Checks only DA records, on FK100418. AA and FA records, and DA records holding any other
    /// value, leave the module unchanged.
    /// </summary>
    public class VALREFEN_Default_LivingTemp : cFunction
    {
        public VALREFEN_Default_LivingTemp(IModule module) : base(module, "VALREFEN_Default_LivingTemp") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                // With no AA or FA alternative, the record-type test and the field test form a
                // single condition. A non-DA record fails it before FK100418 is looked up.
                if (recordType == "DA" && Module.Fields["FK100418"].FieldElements[1][eFieldValueKey.System] == "1")
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if (recordType == "DA" && Module.Fields["FK100418"].FieldElements[1][eFieldValueKey.System] == "-50")
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if (recordType == "DA" && Module.Fields["FK100418"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// DA-only like the temp rule, on FK100419. Other record types never reach the field lookup.
    /// </summary>
    public class VALREFEN_Default_LivingAcute : cFunction
    {
        public VALREFEN_Default_LivingAcute(IModule module) : base(module, "VALREFEN_Default_LivingAcute") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                string recordType = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

                // A DA record whose FK100419 holds "1" calls SetNo and stops; "-50" and "-70" are
                // tested only after this fails.
                if (recordType == "DA" && Module.Fields["FK100419"].FieldElements[1][eFieldValueKey.System] == "1")
                {
                    VALREFEN_Default_Living.SetNo(Module);
                    return;
                }

                if (recordType == "DA" && Module.Fields["FK100419"].FieldElements[1][eFieldValueKey.System] == "-50")
                {
                    VALREFEN_Default_Living.Set50(Module);
                    return;
                }

                if (recordType == "DA" && Module.Fields["FK100419"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    VALREFEN_Default_Living.Set70(Module);
                    return;
                }
            }
        }
    }
    #endregion

    #region CV16

    /// <summary>
    /// The vocation-status classes differ only in which key getter they call. Each passes the
    /// element it finds to the shared SetVocationStatus.
    /// </summary>
    public class VALREFEN_Default_VocationStatusPaidFull : cFunction
    {
        public VALREFEN_Default_VocationStatusPaidFull(IModule module) : base(module, "VALREFEN_Default_VocationStatusPaidFull") { }

        /// <summary>
        /// There is no occurrence guard here, unlike the living rules. The number, including 0,
        /// goes unchanged to SetVocationStatus, which decides what to do with it.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // The field key is obtained from a helper given the module rather than written here,
            // so changing which field is read belongs in GetVocationPaidFullTimeFieldKey.
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationPaidFullTimeFieldKey(Module);
            // Reads element index 0, whereas the living rules read index 1. The element object
            // itself, not one of its values, is handed on.
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow as the paid full-time rule, using the paid part-time key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusPaidPart : cFunction
    {
        public VALREFEN_Default_VocationStatusPaidPart(IModule module) : base(module, "VALREFEN_Default_VocationStatusPaidPart") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationPaidPartTimeFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the paid adjusted key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusPaidAdjust : cFunction
    {
        public VALREFEN_Default_VocationStatusPaidAdjust(IModule module) : base(module, "VALREFEN_Default_VocationStatusPaidAdjust") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationPaidAdjustedFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the unpaid full-time key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusUnPaidFull : cFunction
    {
        public VALREFEN_Default_VocationStatusUnPaidFull(IModule module) : base(module, "VALREFEN_Default_VocationStatusUnPaidFull") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationUnPaidFullTimeFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the unpaid part-time key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusUnPaidPart : cFunction
    {
        public VALREFEN_Default_VocationStatusUnPaidPart(IModule module) : base(module, "VALREFEN_Default_VocationStatusUnPaidPart") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationUnPaidPartTimeFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the unpaid adjusted key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusUnPaidAdjust : cFunction
    {
        public VALREFEN_Default_VocationStatusUnPaidAdjust(IModule module) : base(module, "VALREFEN_Default_VocationStatusUnPaidAdjust") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationUnPaidAdjustedFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the student full-time key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusStudentFullTime : cFunction
    {
        public VALREFEN_Default_VocationStatusStudentFullTime(IModule module) : base(module, "VALREFEN_Default_VocationStatusStudentFullTime") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationStudentFullTimeFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the student part-time key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusStudentPartTime : cFunction
    {
        public VALREFEN_Default_VocationStatusStudentPartTime(IModule module) : base(module, "VALREFEN_Default_VocationStatusStudentPartTime") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationStudentPartTimeFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the student adjusted key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusStudentAdjust : cFunction
    {
        public VALREFEN_Default_VocationStatusStudentAdjust(IModule module) : base(module, "VALREFEN_Default_VocationStatusStudentAdjust") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationStudentAdjustedFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the unemployed key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusUnEmployed : cFunction
    {
        public VALREFEN_Default_VocationStatusUnEmployed(IModule module) : base(module, "VALREFEN_Default_VocationStatusUnEmployed") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationUnemployedFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the retired-for-age key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusRetiredAge : cFunction
    {
        public VALREFEN_Default_VocationStatusRetiredAge(IModule module) : base(module, "VALREFEN_Default_VocationStatusRetiredAge") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationRetiredForAgeFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the retired-for-disability key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusRetiredDisable : cFunction
    {
        public VALREFEN_Default_VocationStatusRetiredDisable(IModule module) : base(module, "VALREFEN_Default_VocationStatusRetiredDisable") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationRetiredForDisabilityFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    /// <summary>
    /// Same flow, using the none key getter.
    /// </summary>
    public class VALREFEN_Default_VocationStatusNone : cFunction
    {
        public VALREFEN_Default_VocationStatusNone(IModule module) : base(module, "VALREFEN_Default_VocationStatusNone") { }

        public override void Execute(int occurrenceNumber)
        {
            string fieldKey = VALREFEN_Default_VocationStatus.GetVocationNoneFieldKey(Module);
            IFieldElement fieldElement = Module.Fields[fieldKey].FieldElements[0];
            VALREFEN_Default_VocationStatus.SetVocationStatus(occurrenceNumber, Module, fieldElement);
        }
    }

    #endregion



    #region 29
    /// <summary>
    /// Defaults the discharge provider service (FK101206) from the provider number (FK101205). The
    /// rule is registered under the name "VALREFEN_PrvdrNum_DefaultServ", not under the class name.
    /// </summary>
    public class VALREFEN_DefaultProviderService : cFunction
    {
        public VALREFEN_DefaultProviderService(IModule module) : base(module, "VALREFEN_PrvdrNum_DefaultServ") { }

        public override void Execute(int occurrenceNumber)
        {
            // The lookup runs only when all four hold: occurrence 0, save status still Unknown,
            // provider FK101205 parsed above 0, and FK101206 parsed at 0 or below. This means a
            // service id already there is not replaced. For example, provider 1234 with FK101206
            // at 0 triggers the lookup, but with FK101206 at 5 it does not.
            if (occurrenceNumber == 0
                && Module.GetUserSaved() == eUserSavedStatus.Unknown
                && cCommonMethods.ParseLong(Module.Fields["FK101205"].FieldElements[1][eFieldValueKey.System]) > 0
                && cCommonMethods.ParseLong(Module.Fields["FK101206"].FieldElements[1][eFieldValueKey.System]) <= 0)
            {
                // FK101205 is parsed again for the call. The lookup also receives false, the
                // literal "702" and the record's search date formatted as yyyy/MM/dd.
                long serviceId = cDefaultProviderService.Execute(
                    false,
                    cCommonMethods.ParseLong(Module.Fields["FK101205"].FieldElements[1][eFieldValueKey.System]),
                    "702",
                    Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                // A result of 0 or below is not written, so FK101206 keeps its prior value when
                // the lookup returns nothing positive.
                if (serviceId > 0)
                {
                    // The id is stored as a decimal string in the System value of element 1, the
                    // same slot the guard reads. A later occurrence-0 run therefore sees it as
                    // above 0 and skips the lookup.
                    Module.Fields["FK101206"].FieldElements[1][eFieldValueKey.System] = serviceId.ToString();
                }
            }
            else if (occurrenceNumber > 0)
            {
                // Any positive occurrence requests ShowProviderServiceList for that occurrence
                // instead of looking up. Occurrence 0 that fails a condition, and negative
                // occurrences, do nothing.
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);
            }
        }
    }


    /// <summary>
    /// Same flow as the discharge provider-service rule, but it reads provider FK101617, fills
    /// FK101618, registers as "VALREFEN_IntervPrvdrNum_DefaultServ" and requests
    /// ShowIntervProviderServiceList.
    /// </summary>
    public class VALREFEN_DefaultIntervProviderService : cFunction
    {
        public VALREFEN_DefaultIntervProviderService(IModule module) : base(module, "VALREFEN_IntervPrvdrNum_DefaultServ") { }

        public override void Execute(int occurrenceNumber)
        {
            // Guard identical to the one above: occurrence 0, save status Unknown, FK101617 above
            // 0 and FK101618 at or below 0.
            if (occurrenceNumber == 0
                && Module.GetUserSaved() == eUserSavedStatus.Unknown
                && cCommonMethods.ParseLong(Module.Fields["FK101617"].FieldElements[1][eFieldValueKey.System]) > 0
                && cCommonMethods.ParseLong(Module.Fields["FK101618"].FieldElements[1][eFieldValueKey.System]) <= 0)
            {
                long serviceId = cDefaultProviderService.Execute(
                    false,
                    cCommonMethods.ParseLong(Module.Fields["FK101617"].FieldElements[1][eFieldValueKey.System]),
                    "702",
                    Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                // Non-positive results leave FK101618 as it was.
                if (serviceId > 0)
                {
                    Module.Fields["FK101618"].FieldElements[1][eFieldValueKey.System] = serviceId.ToString();
                }
            }
            else if (occurrenceNumber > 0)
            {
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervProviderServiceList, occurrenceNumber);
            }
        }
    }

    /// <summary>
    /// Copies the System value of FK101504 into FK100099, both at element 1. The rule is registered
    /// as "VALREFEN_SetVisitDiagnosis", not under the class name.
    /// </summary>
    public class VALREFEN_SetVisitDiagnosisCode : cFunction
    {
        public VALREFEN_SetVisitDiagnosisCode(IModule module) : base(module, "VALREFEN_SetVisitDiagnosis") { }

        public override void Execute(int occurrenceNumber)
        {

            // Runs for occurrence 0, 1 and any negative number; occurrence 2 and above skip the
            // copy.
            if (occurrenceNumber <= 1)
            {
                // Comparing first means FK100099 is assigned only when the two values differ; when
                // they already match it is not written.
                if (Module.Fields["FK100099"].FieldElements[1][eFieldValueKey.System] != Module.Fields["FK101504"].FieldElements[1][eFieldValueKey.System])
                {
                    Module.Fields["FK100099"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK101504"].FieldElements[1][eFieldValueKey.System];
                }
            }
        }
    }
    
    #endregion

}

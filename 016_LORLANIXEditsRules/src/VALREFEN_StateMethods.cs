/*
 * Defines one small validation rule per field, each binding a field code to the cState base and
 * handing the actual check to a method set chosen by fiscal year. On each Validate call a rule
 * reads the fiscal year from the module's record, asks VALREFEN_StateMethodFactory for the
 * matching VALREFEN_StateMethodsBase, and calls the method that carries the rule's own name. Most
 * rules pass that method's return value to stateResults.Include. The service-interruption rules
 * instead pass stateResults and the occurrence number in, so the method records its findings
 * itself. The functional-assessment and pain rules also read the record's age in years as a
 * string, and the pain intensity and impact rules add an edit of the pain-presence field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.Runtime.Versioning;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule bound to field code FK100912. Its externalOccurrence parameter has no default, so every
    /// caller must state whether the occurrence is external.
    /// </summary>
    public class VALREFEN_DateReadyDischarge : cState
    {
        /// <summary>
        /// Validate reads this module back through Module, which the class does not declare, so
        /// that property comes from cState together with the field code passed here.
        /// </summary>
        public VALREFEN_DateReadyDischarge(IModule module, bool externalOccurrence) :
                base(module, "FK100912", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year picks which method set applies. The factory is asked again on every
            // call and nothing is cached, so a record whose fiscal year changes is checked against
            // the new year's methods.
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The null-conditional call means that when the factory yields no method set for this
            // year, no check runs and Include receives null. occurrenceNumber is ignored, so the
            // check sees the module as a whole.
            stateResults.Include(stateMethods?.VALREFEN_DateReadyDischarge(Module));
        }
    }

    /// <summary>
    /// Rule bound to FK100915. Here externalOccurrence defaults to false, so a caller can build it
    /// from the module alone.
    /// </summary>
    public class VALREFEN_DischReason : cState
    {
        public VALREFEN_DischReason(IModule module, bool externalOccurrence = false) :
                base(module, "FK100915", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same flow as the discharge-ready-date rule: look up the method set for the record's
            // year, call its same-named method with the module, and hand the result to Include.
            stateResults.Include(stateMethods?.VALREFEN_DischReason(Module));
        }
    }

    /// <summary>
    /// The VALREFEN_RP_* rules (FK101021 to FK101030) each check one payment-source field. They all
    /// follow the same pattern: build the fiscal-year method set, then include whatever result it
    /// returns.
    /// </summary>
    public class VALREFEN_RP_ProvincePlan : cState
    {
        /// <summary>
        /// None of the ten RP constructors gives externalOccurrence a default, so each one must be
        /// passed explicitly, as with the first rule in this file.
        /// </summary>
        public VALREFEN_RP_ProvincePlan(IModule module, bool externalOccurrence) :
                base(module, "FK101021", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the module is passed. The field code is not handed to the method, so which
            // value gets examined is fixed inside VALREFEN_RP_ProvincePlan on the method set.
            stateResults.Include(stateMethods?.VALREFEN_RP_ProvincePlan(Module));
        }
    }

    /// <summary>
    /// Bound to FK101022. The class name and the method it calls are identical, and that shared
    /// name is the only link between a rule and its check.
    /// </summary>
    public class VALREFEN_RP_PELRARO_WSIB : cState
    {
        public VALREFEN_RP_PELRARO_WSIB(IModule module, bool externalOccurrence) :
                base(module, "FK101022", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If this fiscal year has no method set, Include receives null rather than a result,
            // just as in every other Include-based rule here.
            stateResults.Include(stateMethods?.VALREFEN_RP_PELRARO_WSIB(Module));
        }
    }

    /// <summary>
    /// Bound to FK101023, the third code in the consecutive RP run.
    /// </summary>
    public class VALREFEN_RP_OtherProvince : cState
    {
        public VALREFEN_RP_OtherProvince(IModule module, bool externalOccurrence) :
                base(module, "FK101023", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is accepted to satisfy the cState override but is not forwarded, so
            // the method cannot tell which occurrence is being validated.
            stateResults.Include(stateMethods?.VALREFEN_RP_OtherProvince(Module));
        }
    }

    /// <summary>
    /// Bound to FK101024. The call below differs from its neighbours only in the method name it
    /// picks off the method set.
    /// </summary>
    public class VALREFEN_RP_Fed_DVA : cState
    {
        public VALREFEN_RP_Fed_DVA(IModule module, bool externalOccurrence) :
                base(module, "FK101024", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The method set is fetched anew for this single call and then dropped. Running
            // several RP rules on one record therefore asks the factory once per rule.
            stateResults.Include(stateMethods?.VALREFEN_RP_Fed_DVA(Module));
        }
    }

    /// <summary>
    /// Bound to FK101025.
    /// </summary>
    public class VALREFEN_RP_Fed_FNIHB : cState
    {
        public VALREFEN_RP_Fed_FNIHB(IModule module, bool externalOccurrence) :
                base(module, "FK101025", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Result, or null when no method set exists, goes straight to Include with no
            // filtering in this class.
            stateResults.Include(stateMethods?.VALREFEN_RP_Fed_FNIHB(Module));
        }
    }

    /// <summary>
    /// Bound to FK101026.
    /// </summary>
    public class VALREFEN_RP_Fed_Other : cState
    {
        public VALREFEN_RP_Fed_Other(IModule module, bool externalOccurrence) :
                base(module, "FK101026", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Follows the same lookup-then-include order. The factory must run first because the
            // method being called lives on the object it returns.
            stateResults.Include(stateMethods?.VALREFEN_RP_Fed_Other(Module));
        }
    }

    /// <summary>
    /// Bound to FK101027.
    /// </summary>
    public class VALREFEN_RP_CanadaSelf : cState
    {
        public VALREFEN_RP_CanadaSelf(IModule module, bool externalOccurrence) :
                base(module, "FK101027", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes only the module. Any other record values the check needs are read inside the
            // method, not supplied here.
            stateResults.Include(stateMethods?.VALREFEN_RP_CanadaSelf(Module));
        }
    }

    /// <summary>
    /// Bound to FK101028.
    /// </summary>
    public class VALREFEN_RP_CanadaInsure : cState
    {
        public VALREFEN_RP_CanadaInsure(IModule module, bool externalOccurrence) :
                base(module, "FK101028", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same module-only call shape as the other RP rules.
            stateResults.Include(stateMethods?.VALREFEN_RP_CanadaInsure(Module));
        }
    }

    /// <summary>
    /// Bound to FK101029.
    /// </summary>
    public class VALREFEN_RP_OtherSelf : cState
    {
        public VALREFEN_RP_OtherSelf(IModule module, bool externalOccurrence) :
                base(module, "FK101029", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Returns through Include like the rest of the RP group.
            stateResults.Include(stateMethods?.VALREFEN_RP_OtherSelf(Module));
        }
    }

    /// <summary>
    /// Bound to FK101030, the last of the ten consecutive RP codes.
    /// </summary>
    public class VALREFEN_RP_ProvinceDefinition : cState
    {
        public VALREFEN_RP_ProvinceDefinition(IModule module, bool externalOccurrence) :
                base(module, "FK101030", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Closes the RP group. Past this point the service-interruption rules switch to a
            // different calling pattern.
            stateResults.Include(stateMethods?.VALREFEN_RP_ProvinceDefinition(Module));
        }
    }

    /// <summary>
    /// Rule bound to FK101104. Unlike the rules above, it forwards occurrenceNumber and the results
    /// collection, and the method set writes its own findings.
    /// </summary>
    public class VALREFEN_ServiceInterruptionStart : cState
    {
        public VALREFEN_ServiceInterruptionStart(IModule module, bool externalOccurrence) :
                base(module, "FK101104", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Nothing is returned to Include here. When the factory yields null, the whole
            // statement is skipped and no result of any kind is added for this occurrence.
            stateMethods?.VALREFEN_ServiceInterruptionStart(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Checks the return date of a service interruption (FK101105), one occurrence at a time, like
    /// VALREFEN_ServiceInterruptionStart.
    /// </summary>
    public class VALREFEN_ServiceInterruptionReturn : cState
    {
        /// <summary>
        /// Bound to FK101105, with externalOccurrence required.
        /// </summary>
        public VALREFEN_ServiceInterruptionReturn(IModule module, bool externalOccurrence) :
                base(module, "FK101105", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is passed through unchanged, and how it is used is decided by the
            // method set, which adds to stateResults itself.
            stateMethods?.VALREFEN_ServiceInterruptionReturn(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Bound to FK101108, a higher code than the ICD10 and transfer-status rules declared after it.
    /// It is the only service-interruption rule whose externalOccurrence defaults to false.
    /// </summary>
    public class VALREFEN_ServiceInterruptionReasonOld : cState
    {
        public VALREFEN_ServiceInterruptionReasonOld(IModule module, bool externalOccurrence = false) :
                base(module, "FK101108", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Uses the same in-place pattern as the other interruption rules: results collection,
            // module and occurrence number go in, and nothing comes back.
            stateMethods?.VALREFEN_ServiceInterruptionReasonOld(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Bound to FK101106. Field codes here do not follow declaration order, so match a class to its
    /// field by the literal in its constructor, not by its position.
    /// </summary>
    public class VALREFEN_ServiceInterruptionReasonICD10 : cState
    {
        public VALREFEN_ServiceInterruptionReasonICD10(IModule module, bool externalOccurrence) :
                base(module, "FK101106", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Another per-occurrence check. A missing method set for the year leaves stateResults
            // untouched.
            stateMethods?.VALREFEN_ServiceInterruptionReasonICD10(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Bound to FK101107, which falls numerically between the ICD10 rule and FK101108.
    /// </summary>
    public class VALREFEN_ServiceInterruptionTransferStatus : cState
    {
        public VALREFEN_ServiceInterruptionTransferStatus(IModule module, bool externalOccurrence) :
                base(module, "FK101107", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Last of the per-occurrence interruption rules. The ones that follow go back to
            // returning a result for Include.
            stateMethods?.VALREFEN_ServiceInterruptionTransferStatus(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Bound to FK100917. It returns to the module-level pattern, so occurrenceNumber is ignored
    /// again.
    /// </summary>
    public class VALREFEN_ReferredToProvince : cState
    {
        public VALREFEN_ReferredToProvince(IModule module, bool externalOccurrence) :
            base(module, "FK100917", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The method set's return value, or null, goes to Include.
            stateResults.Include(stateMethods?.VALREFEN_ReferredToProvince(Module));
        }
    }

    /// <summary>
    /// Bound to FK100918, the code right after the referred-to-province rule.
    /// </summary>
    public class VALREFEN_ReferredToFacilityNumber : cState
    {
        public VALREFEN_ReferredToFacilityNumber(IModule module, bool externalOccurrence) :
            base(module, "FK100918", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Checked with the module only, so any dependency on the referred-to province is
            // resolved inside the method set, not by arguments here.
            stateResults.Include(stateMethods?.VALREFEN_ReferredToFacilityNumber(Module));
        }
    }

    /// <summary>
    /// Bound to FK101402. externalOccurrence defaults to false.
    /// </summary>
    public class VALREFEN_ClientGroup : cState
    {
        public VALREFEN_ClientGroup(IModule module, bool externalOccurrence = false) :
            base(module, "FK101402", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Module-only call whose result goes to Include. The blank line that follows has no
            // effect.
            stateResults.Include(stateMethods?.VALREFEN_ClientGroup(Module));

        }
    }

    /// <summary>
    /// Bound to FK101403, with externalOccurrence required.
    /// </summary>
    public class VALREFEN_ASIAScale : cState
    {
        public VALREFEN_ASIAScale(IModule module, bool externalOccurrence) :
            base(module, "FK101403", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The scale value is not read here. The method set fetches whatever it needs from the
            // module.
            stateResults.Include(stateMethods?.VALREFEN_ASIAScale(Module));

        }
    }

    /// <summary>
    /// Bound to FK101404.
    /// </summary>
    public class VALREFEN_DateOnset : cState
    {
        public VALREFEN_DateOnset(IModule module, bool externalOccurrence) :
            base(module, "FK101404", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No date parsing or comparison happens in this class. The whole check belongs to the
            // year-specific method.
            stateResults.Include(stateMethods?.VALREFEN_DateOnset(Module));

        }
    }

    /// <summary>
    /// Bound to FK101405.
    /// </summary>
    public class VALREFEN_Height : cState
    {
        public VALREFEN_Height(IModule module, bool externalOccurrence) :
            base(module, "FK101405", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // This class applies no bounds of its own, and the value is judged only by the
            // fiscal-year method it calls.
            stateResults.Include(stateMethods?.VALREFEN_Height(Module));

        }
    }

    /// <summary>
    /// Bound to FK101406, next to the height rule.
    /// </summary>
    public class VALREFEN_Weight : cState
    {
        public VALREFEN_Weight(IModule module, bool externalOccurrence) :
            base(module, "FK101406", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same module-only pattern as height, with the result handed to Include.
            stateResults.Include(stateMethods?.VALREFEN_Weight(Module));

        }
    }

    /// <summary>
    /// The functional-assessment rules from here to VALREFEN_Memory pass the record's stay type along
    /// with the module. The same score field can then be checked differently depending on the
    /// functional centre.
    /// </summary>
    public class VALREFEN_Eating : cState
    {
        /// <summary>
        /// Bound to FK101811. This constructor and the others through VALREFEN_Memory require
        /// externalOccurrence.
        /// </summary>
        public VALREFEN_Eating(IModule module, bool externalOccurrence) :
            base(module, "FK101811", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The age is passed on as the raw string stored under eRecordSettingKey.AgeYears, not
            // parsed here. Any conversion, or handling of an empty value, is left to the called
            // method.
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // The age is read before the null-conditional call, so it is fetched even when no
            // method set exists for the year and is then simply unused.
            stateResults.Include(stateMethods?.VALREFEN_Eating(Module, ageYears));
        }
    }

    public class VALREFEN_Grooming : cState
    {
        /// <summary>
        /// Bound to FK101812.
        /// </summary>
        public VALREFEN_Grooming(IModule module, bool externalOccurrence) :
            base(module, "FK101812", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same module-plus-age call as the eating rule.
            stateResults.Include(stateMethods?.VALREFEN_Grooming(Module, ageYears));
        }
    }

    public class VALREFEN_Bathing : cState
    {
        /// <summary>
        /// Bound to FK101813.
        /// </summary>
        public VALREFEN_Bathing(IModule module, bool externalOccurrence) :
            base(module, "FK101813", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // The age string and the module are the only inputs. occurrenceNumber is not
            // forwarded.
            stateResults.Include(stateMethods?.VALREFEN_Bathing(Module, ageYears));
        }
    }

    public class VALREFEN_DressUpper : cState
    {
        /// <summary>
        /// Bound to FK101814.
        /// </summary>
        public VALREFEN_DressUpper(IModule module, bool externalOccurrence) :
            base(module, "FK101814", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // The method set receives the age string exactly as stored on the record.
            stateResults.Include(stateMethods?.VALREFEN_DressUpper(Module, ageYears));
        }
    }

    public class VALREFEN_DressLower : cState
    {
        /// <summary>
        /// Bound to FK101815, directly after the upper-body dressing code.
        /// </summary>
        public VALREFEN_DressLower(IModule module, bool externalOccurrence) :
            base(module, "FK101815", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Module and age go in, and the result or null goes to Include.
            stateResults.Include(stateMethods?.VALREFEN_DressLower(Module, ageYears));
        }
    }
    public class VALREFEN_Toileting : cState
    {
        /// <summary>
        /// Bound to FK101816. The codes then skip ahead to FK101821 for the bladder rule.
        /// </summary>
        public VALREFEN_Toileting(IModule module, bool externalOccurrence) :
            base(module, "FK101816", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same module-plus-age pattern as the rest of the group.
            stateResults.Include(stateMethods?.VALREFEN_Toileting(Module, ageYears));
        }
    }

    public class VALREFEN_Bladder : cState
    {
        /// <summary>
        /// Bound to FK101821.
        /// </summary>
        public VALREFEN_Bladder(IModule module, bool externalOccurrence) :
            base(module, "FK101821", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Age is re-read from the record on each Validate call, never stored in a field.
            stateResults.Include(stateMethods?.VALREFEN_Bladder(Module, ageYears));
        }
    }

    public class VALREFEN_Bowel : cState
    {
        /// <summary>
        /// Bound to FK101822.
        /// </summary>
        public VALREFEN_Bowel(IModule module, bool externalOccurrence) :
            base(module, "FK101822", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same pattern as the bladder rule.
            stateResults.Include(stateMethods?.VALREFEN_Bowel(Module, ageYears));
        }
    }

    public class VALREFEN_BedTransfer : cState
    {
        /// <summary>
        /// Bound to FK101826.
        /// </summary>
        public VALREFEN_BedTransfer(IModule module, bool externalOccurrence) :
            base(module, "FK101826", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Module plus age string, with the result handed to Include.
            stateResults.Include(stateMethods?.VALREFEN_BedTransfer(Module, ageYears));
        }
    }

    public class VALREFEN_ToiletTransfer : cState
    {
        /// <summary>
        /// Bound to FK101827.
        /// </summary>
        public VALREFEN_ToiletTransfer(IModule module, bool externalOccurrence) :
            base(module, "FK101827", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same module-plus-age call as the other transfer rules.
            stateResults.Include(stateMethods?.VALREFEN_ToiletTransfer(Module, ageYears));
        }
    }

    public class VALREFEN_ShowerTransfer : cState
    {
        /// <summary>
        /// Bound to FK101828. The trailing whitespace after the constructor body has no effect.
        /// </summary>
        public VALREFEN_ShowerTransfer(IModule module, bool externalOccurrence) :
            base(module, "FK101828", externalOccurrence) { }    
        
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Last of the three transfer rules and identical in shape to them.
            stateResults.Include(stateMethods?.VALREFEN_ShowerTransfer(Module, ageYears));
        }
    }

    public class VALREFEN_WalkMode : cState
    {
        /// <summary>
        /// Bound to FK101832, although it is declared before VALREFEN_Walk, which holds the lower
        /// code FK101831.
        /// </summary>
        public VALREFEN_WalkMode(IModule module, bool externalOccurrence) :
            base(module, "FK101832", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // The mode rule is called on its own and receives no value from the walk rule.
            stateResults.Include(stateMethods?.VALREFEN_WalkMode(Module, ageYears));
        }
    }

    public class VALREFEN_Walk : cState
    {
        /// <summary>
        /// Bound to FK101831.
        /// </summary>
        public VALREFEN_Walk(IModule module, bool externalOccurrence) :
            base(module, "FK101831", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Checked separately from the walk-mode rule. Any link between the two fields is
            // resolved inside the method set.
            stateResults.Include(stateMethods?.VALREFEN_Walk(Module, ageYears));
        }
    }

    public class VALREFEN_Stairs : cState
    {
        /// <summary>
        /// Bound to FK101833.
        /// </summary>
        public VALREFEN_Stairs(IModule module, bool externalOccurrence) :
            base(module, "FK101833", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same module-plus-age pattern.
            stateResults.Include(stateMethods?.VALREFEN_Stairs(Module, ageYears));
        }
    }

    public class VALREFEN_ComprehensionMode : cState
    {
        /// <summary>
        /// Bound to FK101837, declared before VALREFEN_Comprehension with the lower code FK101836,
        /// just like the walk pair.
        /// </summary>
        public VALREFEN_ComprehensionMode(IModule module, bool externalOccurrence) :
            base(module, "FK101837", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Module and age only. The paired comprehension value is not passed in.
            stateResults.Include(stateMethods?.VALREFEN_ComprehensionMode(Module, ageYears));
        }
    }

    public class VALREFEN_Comprehension : cState
    {
        /// <summary>
        /// Bound to FK101836.
        /// </summary>
        public VALREFEN_Comprehension(IModule module, bool externalOccurrence) :
            base(module, "FK101836", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same call shape as the comprehension-mode rule.
            stateResults.Include(stateMethods?.VALREFEN_Comprehension(Module, ageYears));
        }
    }

    public class VALREFEN_ExpressionMode : cState
    {
        /// <summary>
        /// Bound to FK101839, again declared ahead of its lower-coded partner FK101838.
        /// </summary>
        public VALREFEN_ExpressionMode(IModule module, bool externalOccurrence) :
            base(module, "FK101839", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Module plus age string, with the result to Include.
            stateResults.Include(stateMethods?.VALREFEN_ExpressionMode(Module, ageYears));
        }
    }

    public class VALREFEN_Expression : cState
    {
        /// <summary>
        /// Bound to FK101838.
        /// </summary>
        public VALREFEN_Expression(IModule module, bool externalOccurrence) :
            base(module, "FK101838", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same pattern as the expression-mode rule.
            stateResults.Include(stateMethods?.VALREFEN_Expression(Module, ageYears));
        }
    }

    public class VALREFEN_SocialInteract : cState
    {
        /// <summary>
        /// Bound to FK101841.
        /// </summary>
        public VALREFEN_SocialInteract(IModule module, bool externalOccurrence) :
            base(module, "FK101841", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Module plus age, with occurrenceNumber ignored.
            stateResults.Include(stateMethods?.VALREFEN_SocialInteract(Module, ageYears));
        }
    }

    public class VALREFEN_ProblemSolve : cState
    {
        /// <summary>
        /// Bound to FK101842.
        /// </summary>
        public VALREFEN_ProblemSolve(IModule module, bool externalOccurrence) :
            base(module, "FK101842", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Same module-plus-age pattern.
            stateResults.Include(stateMethods?.VALREFEN_ProblemSolve(Module, ageYears));
        }
    }

    public class VALREFEN_Memory : cState
    {
        /// <summary>
        /// Bound to FK101843. Here the run of rules that require externalOccurrence ends.
        /// </summary>
        public VALREFEN_Memory(IModule module, bool externalOccurrence) :
            base(module, "FK101843", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Last rule in the block that passes the module together with the age string.
            stateResults.Include(stateMethods?.VALREFEN_Memory(Module, ageYears));
        }
    }

    /// <summary>
    /// Checks whether pain is present (FK101846). VALREFEN_PainIntensity and VALREFEN_PainImpact read this
    /// same field code, so changing it here also requires changing the literal those two rules use.
    /// </summary>
    public class VALREFEN_PainPresence : cState
    {
        /// <summary>
        /// externalOccurrence defaults to false here and in every constructor after it.
        /// </summary>
        public VALREFEN_PainPresence(IModule module, bool externalOccurrence = false) :
            base(module, "FK101846", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Takes the module and age like the assessment rules above, not the narrower argument
            // list the next two pain rules use.
            stateResults.Include(stateMethods?.VALREFEN_PainPresence(Module, ageYears));
        }
    }

    /// <summary>
    /// Bound to FK101847. It differs from the other age-based rules by passing no module, only the
    /// age string and the pain-presence edit.
    /// </summary>
    public class VALREFEN_PainIntensity : cState
    {
        public VALREFEN_PainIntensity(IModule module, bool externalOccurrence = false) :
            base(module, "FK101847", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // FieldEdit(1) always selects occurrence index 1 of the pain-presence field, whatever
            // occurrenceNumber this Validate receives, so the intensity check is tied to that one
            // entry.
            IFieldEdit painPresence = Module.Fields["FK101846"].FieldEdit(1);
            // The method receives only these two values, so it has nothing else from this rule to
            // judge intensity against.
            stateResults.Include(stateMethods?.VALREFEN_PainIntensity(ageYears, painPresence));
        }
    }

    public class VALREFEN_PainImpact : cState
    {
        /// <summary>
        /// Bound to FK101848.
        /// </summary>
        public VALREFEN_PainImpact(IModule module, bool externalOccurrence = false) :
            base(module, "FK101848", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            string ageYears = Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears];
            // Uses the same pain-presence lookup as VALREFEN_PainIntensity; both rules must read the
            // same field code.
            IFieldEdit painPresence = Module.Fields["FK101846"].FieldEdit(1);
            // As with intensity, the module itself is not passed, so the impact method receives
            // only the age and the pain-presence edit.
            stateResults.Include(stateMethods?.VALREFEN_PainImpact(ageYears, painPresence));
        }
    }

    public class VALREFEN_MealPreparation : cState
    {
        /// <summary>
        /// Bound to FK101851. From here on the rules go back to the module-only signature and read
        /// no age.
        /// </summary>
        public VALREFEN_MealPreparation(IModule module, bool externalOccurrence = false) :
            base(module, "FK101851", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The result or null goes to Include, as in the other module-only rules.
            stateResults.Include(stateMethods?.VALREFEN_MealPreparation(Module));
        }
    }

    public class VALREFEN_HouseWorkLight : cState
    {
        /// <summary>
        /// Bound to FK101852.
        /// </summary>
        public VALREFEN_HouseWorkLight(IModule module, bool externalOccurrence = false) :
            base(module, "FK101852", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same module-only pattern.
            stateResults.Include(stateMethods?.VALREFEN_HouseWorkLight(Module));
        }
    }

    public class VALREFEN_HouseWorkHeavy : cState
    {
        /// <summary>
        /// Bound to FK101853, next to the light-housework code.
        /// </summary>
        public VALREFEN_HouseWorkHeavy(IModule module, bool externalOccurrence = false) :
            base(module, "FK101853", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Checked on its own, without the light-housework result.
            stateResults.Include(stateMethods?.VALREFEN_HouseWorkHeavy(Module));
        }
    }

    public class VALREFEN_ImpairmentPresence : cState
    {
        /// <summary>
        /// Bound to FK101854. The next rule jumps to FK101856.
        /// </summary>
        public VALREFEN_ImpairmentPresence(IModule module, bool externalOccurrence = false) :
            base(module, "FK101854", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Module-only call whose result goes to Include.
            stateResults.Include(stateMethods?.VALREFEN_ImpairmentPresence(Module));
        }
    }

    public class VALREFEN_VerbalCom : cState
    {
        /// <summary>
        /// Bound to FK101856.
        /// </summary>
        public VALREFEN_VerbalCom(IModule module, bool externalOccurrence = false) :
            base(module, "FK101856", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same pattern as the other communication rule below.
            stateResults.Include(stateMethods?.VALREFEN_VerbalCom(Module));
        }
    }

    public class VALREFEN_WrittenCom : cState
    {
        /// <summary>
        /// Bound to FK101857, the last field code in the file.
        /// </summary>
        public VALREFEN_WrittenCom(IModule module, bool externalOccurrence = false) :
            base(module, "FK101857", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VALREFEN_StateMethodsBase stateMethods = VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Ends the file on the same lookup-then-include pattern, with occurrenceNumber unused.
            stateResults.Include(stateMethods?.VALREFEN_WrittenCom(Module));
        }
    }

}

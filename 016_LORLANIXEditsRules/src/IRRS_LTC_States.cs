/*
 * Defines one cState subclass per checked item, and each delegates its check to a rule set chosen
 * by the record's fiscal year. Every constructor forwards the module, a fixed code string and the
 * externalOccurrence flag to cState. On Validate, each class reads FiscalYear from
 * Module.ModuleElement.RecordElement, gets an IRRS_LTC_StateMethodsBase from
 * IRRS_LTC_StateMethodsFactory.Create, and calls the one method on it that matches the class. Most
 * classes pass the method's return value to stateResults.Include, while the medication-list
 * classes pass stateResults and an occurrence number into the method, first resetting that number
 * to 0 when ExternalOccurrence is true. None of the classes keeps fields of its own, and the
 * methods object is requested again on every Validate call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System.ComponentModel.Design;
using static System.Net.WebRequestMethods;
using LORLANIX.Common;
using Microsoft.Data.SqlClient;
using LORLANIX.Utils.Logging;
using Microsoft.VisualBasic.Logging;

namespace LORLANIX.EditsRules
{
    //iS
    public class IRRS_LTC_TimeInvolvedActivities : cState
    {
        /// <summary>
        /// Passes the module, the code string FK702702 and the externalOccurrence flag to cState
        /// unchanged. Each class below follows the same pattern with its own code string, so adding
        /// an item means copying this shape with a new string and a new method call.
        /// </summary>
        public IRRS_LTC_TimeInvolvedActivities(IModule module, bool externalOccurrence) : base(module, "FK702702", externalOccurrence) { }
        /// <summary>
        /// occurrenceNumber is not read here, so every call for the same module gives the method
        /// the same input whatever occurrence the caller passes.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The record's fiscal year selects which IRRS_LTC_StateMethodsBase the factory hands
            // back, so one class can apply different rules to records of different years; the next
            // line guards against a null result.
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory gave null, the null-conditional call is skipped and Include receives
            // null, and what happens then is up to Include; otherwise the iS1b method's return
            // value is added to the results.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS1b_TimeInvolvedActivities(Module));
        }
    }
    /// <summary>
    /// Checks the cards, games and puzzles item through the iS2a method; it differs from the class
    /// above only in its code string and in which method it calls.
    /// </summary>
    public class IRRS_LTC_CardsGamesPuzzles : cState
    {
        public IRRS_LTC_CardsGamesPuzzles(IModule module, bool externalOccurrence) : base(module, "FK702712", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The factory is called on every Validate with the current FiscalYear, so a record
            // whose fiscal year changes between calls gets the matching rule set on the next call.
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only Module is passed; the method reads whatever it needs from the module, and its
            // result is merged into stateResults by Include.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2a_CardsGamesPuzzles(Module));
        }
    }
    /// <summary>
    /// Checks the computer activity item through iS2b, using the same factory lookup and null guard
    /// as the classes before it.
    /// </summary>
    public class IRRS_LTC_ComputerActivity : cState
    {
        public IRRS_LTC_ComputerActivity(IModule module, bool externalOccurrence) : base(module, "FK702713", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null methods object leaves the iS2b method uncalled and hands null to Include,
            // exactly as in the other Include-based classes.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2b_ComputerActivity(Module));
        }
    }
    /// <summary>
    /// Checks the conversing or talking on the phone item through iS2c.
    /// </summary>
    public class IRRS_LTC_ConversingTalkingOnPhone : cState
    {
        public IRRS_LTC_ConversingTalkingOnPhone(IModule module, bool externalOccurrence) : base(module, "FK702714", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The method name carries the item letter c, which matches the letter order of the
            // class above and below it.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2c_ConversingTalkingOnPhone(Module));
        }
    }
    /// <summary>
    /// Checks the crafts or arts item through iS2d.
    /// </summary>
    public class IRRS_LTC_CraftsOrArts : cState
    {
        public IRRS_LTC_CraftsOrArts(IModule module, bool externalOccurrence) : base(module, "FK702715", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The result of iS2d is merged into the shared stateResults, so results from earlier
            // items checked against the same object stay alongside it.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2d_CraftsOrArts(Module));
        }
    }
    /// <summary>
    /// Checks the dancing item through iS2e.
    /// </summary>
    public class IRRS_LTC_Dancing : cState
    {
        public IRRS_LTC_Dancing(IModule module, bool externalOccurrence) : base(module, "FK702716", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2e_Dancing(Module));
        }
    }
    /// <summary>
    /// Calls the method with suffix iS2r although the class sits between the iS2e and iS2f classes;
    /// each class is paired with its method by name, not by its position in the file.
    /// </summary>
    public class IRRS_LTC_ReminiscingAboutLife : cState
    {
        public IRRS_LTC_ReminiscingAboutLife(IModule module, bool externalOccurrence) : base(module, "FK702717", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The code string FK702717 of this class continues the run from the classes before it,
            // so the codes ascend even though the method letter jumps to r.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2r_ReminiscingAboutLife(Module));
        }
    }
    /// <summary>
    /// Checks the exercise or sports item through iS2f.
    /// </summary>
    public class IRRS_LTC_ExerciseOrSports : cState
    {
        public IRRS_LTC_ExerciseOrSports(IModule module, bool externalOccurrence) : base(module, "FK702718", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2f_ExerciseOrSports(Module));
        }
    }
    /// <summary>
    /// Checks the gardening or plants item through iS2g.
    /// </summary>
    public class IRRS_LTC_GardeningOrPlants : cState
    {
        public IRRS_LTC_GardeningOrPlants(IModule module, bool externalOccurrence) : base(module, "FK702719", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2g_GardeningOrPlants(Module));
        }
    }
    /// <summary>
    /// Checks the helping others item through iS2h.
    /// </summary>
    public class IRRS_LTC_HelpingOthers : cState
    {
        public IRRS_LTC_HelpingOthers(IModule module, bool externalOccurrence) : base(module, "FK702720", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // As elsewhere, occurrenceNumber plays no part; only Module reaches iS2h.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2h_HelpingOthers(Module));
        }
    }
    /// <summary>
    /// Checks the music or singing item through iS2i.
    /// </summary>
    public class IRRS_LTC_MusicOrSinging : cState
    {
        public IRRS_LTC_MusicOrSinging(IModule module, bool externalOccurrence) : base(module, "FK702721", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2i_MusicOrSinging(Module));
        }
    }
    /// <summary>
    /// Checks the pets item through iS2j.
    /// </summary>
    public class IRRS_LTC_Pets : cState
    {
        public IRRS_LTC_Pets(IModule module, bool externalOccurrence) : base(module, "FK702722", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2j_Pets(Module));
        }
    }
    /// <summary>
    /// Checks the reading item through iS2k.
    /// </summary>
    public class IRRS_LTC_Reading : cState
    {
        public IRRS_LTC_Reading(IModule module, bool externalOccurrence) : base(module, "FK702723", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2k_Reading(Module));
        }
    }
    /// <summary>
    /// Checks the spiritual activities item through iS2l.
    /// </summary>
    public class IRRS_LTC_SpiritualActivities : cState
    {
        public IRRS_LTC_SpiritualActivities(IModule module, bool externalOccurrence) : base(module, "FK702724", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2l_SpiritualActivities(Module));
        }
    }
    /// <summary>
    /// Checks the trips or shopping item through iS2m.
    /// </summary>
    public class IRRS_LTC_TripsOrShopping : cState
    {
        public IRRS_LTC_TripsOrShopping(IModule module, bool externalOccurrence) : base(module, "FK702725", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2m_TripsOrShopping(Module));
        }
    }
    /// <summary>
    /// Checks the walking or wheeling outdoors item through iS2n.
    /// </summary>
    public class IRRS_LTC_WalkingOrWheelingOutdoors : cState
    {
        public IRRS_LTC_WalkingOrWheelingOutdoors(IModule module, bool externalOccurrence) : base(module, "FK702726", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2n_WalkingOrWheelingOutdoors(Module));
        }
    }
    /// <summary>
    /// Checks the watching TV or listening to radio item through iS2o, the last of the iS2 group.
    /// </summary>
    public class IRRS_LTC_WatchingTvOrListeningToRadio : cState
    {
        public IRRS_LTC_WatchingTvOrListeningToRadio(IModule module, bool externalOccurrence) : base(module, "FK702727", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS2o_WatchingTvOrListeningToRadio(Module));
        }
    }
    /// <summary>
    /// Checks the time asleep during the day item through iS3; its code string FK702752 is not
    /// adjacent to the iS2 run, so codes cannot be derived from the class order.
    /// </summary>
    public class IRRS_LTC_TimeAsleepDuringDay : cState
    {
        public IRRS_LTC_TimeAsleepDuringDay(IModule module, bool externalOccurrence) : base(module, "FK702752", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iS3_TimeAsleepDuringDay(Module));
        }
    }
    /// <summary>
    /// First of the medication-list classes: these pass stateResults into the method and hand it an
    /// occurrence number, rather than calling Include on a returned value.
    /// </summary>
    public class IRRS_LTC_MedicationName : cState
    {
        public IRRS_LTC_MedicationName(IModule module, bool externalOccurrence) : base(module, "FK702804", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // When ExternalOccurrence is true, the caller's occurrenceNumber is replaced, so the
            // method sees the same number on every call; for example, a caller passing 3 gives the
            // method 0, while with the flag false it gives the method 3.
            if (ExternalOccurrence)
            {
                // Assigning the parameter changes only this method's copy of the int, so the
                // caller's own value is left as it was.
                occurrenceNumber = 0;
            }
            // The reset is done before this lookup, but the lookup does not use the occurrence
            // number, so only the next call depends on that order.
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The method writes into stateResults itself; if the factory returns null nothing is
            // called and nothing is added to the results for this occurrence.
            irrs_stateMethods?.IRRS_LTC_iM1a1_MedicationName(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the dose entry of a medication occurrence through iM1b1, with the same
    /// external-occurrence reset as the medication name class.
    /// </summary>
    public class IRRS_LTC_Dose_iM1b1 : cState
    {
        public IRRS_LTC_Dose_iM1b1(IModule module, bool externalOccurrence) : base(module, "FK702805", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Same rule as the class above: the flag forces occurrence 0, otherwise the caller's
            // number passes through.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // stateResults, Module and the possibly reset occurrence number go to iM1b1 in that
            // order, matching the signature used by the other medication-list methods.
            irrs_stateMethods?.IRRS_LTC_iM1b1_Dose(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the unit entry of a medication occurrence through iM1c1.
    /// </summary>
    public class IRRS_LTC_Unit : cState
    {
        public IRRS_LTC_Unit(IModule module, bool externalOccurrence) : base(module, "FK702807", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            irrs_stateMethods?.IRRS_LTC_iM1c1_Unit(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the route of administration entry through iM1d1.
    /// </summary>
    public class IRRS_LTC_RouteOfAdministration : cState
    {
        public IRRS_LTC_RouteOfAdministration(IModule module, bool externalOccurrence) : base(module, "FK702808", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            irrs_stateMethods?.IRRS_LTC_iM1d1_RouteOfAdministration(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the frequency entry through iM1e1.
    /// </summary>
    public class IRRS_LTC_Frequency : cState
    {
        public IRRS_LTC_Frequency(IModule module, bool externalOccurrence) : base(module, "FK702809", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            irrs_stateMethods?.IRRS_LTC_iM1e1_Frequency(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the prn entry through iM1f1.
    /// </summary>
    public class IRRS_LTC_Prn : cState
    {
        public IRRS_LTC_Prn(IModule module, bool externalOccurrence) : base(module, "FK702810", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            irrs_stateMethods?.IRRS_LTC_iM1f1_Prn(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the drug id number entry through the method suffixed iM1gc1, the last of the
    /// medication-list classes that reset the occurrence number.
    /// </summary>
    public class IRRS_LTC_DrugIdNumber : cState
    {
        public IRRS_LTC_DrugIdNumber(IModule module, bool externalOccurrence) : base(module, "FK702811", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With a null methods object this call is skipped, so no result is recorded for the
            // drug id number of this occurrence.
            irrs_stateMethods?.IRRS_LTC_iM1gc1_DrugIdNumber(stateResults, Module, occurrenceNumber);
        }
    }
    /// <summary>
    /// Checks the drug allergy item through iM2; it takes an occurrence number like the
    /// medication-list classes but uses the Include pattern.
    /// </summary>
    public class IRRS_LTC_DrugAllergy : cState
    {
        public IRRS_LTC_DrugAllergy(IModule module, bool externalOccurrence) : base(module, "FK702902", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is passed through unchanged even when ExternalOccurrence is true,
            // and the method's return value goes to Include rather than the method writing into
            // stateResults.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM2_DrugAllergy(Module, occurrenceNumber));
        }
    }
    /// <summary>
    /// Checks the number of medications item through iM14 using Module alone.
    /// </summary>
    public class IRRS_LTC_NumOfMedications : cState
    {
        public IRRS_LTC_NumOfMedications(IModule module, bool externalOccurrence) : base(module, "FK702903", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM14_NumOfMedications(Module));
        }
    }
    /// <summary>
    /// Checks the number of herbal or nutritional supplements item through iM15.
    /// </summary>
    public class IRRS_LTC_NumOfHerbalNutritionalSup : cState
    {
        public IRRS_LTC_NumOfHerbalNutritionalSup(IModule module, bool externalOccurrence) : base(module, "FK702904", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM15_NumOfHerbalNutritionalSup(Module));
        }
    }
    /// <summary>
    /// Checks the recently changed medications item through iM16.
    /// </summary>
    public class IRRS_LTC_RecentlyChangedMeds : cState
    {
        public IRRS_LTC_RecentlyChangedMeds(IModule module, bool externalOccurrence) : base(module, "FK702905", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM16_RecentlyChangedMeds(Module));
        }
    }
    /// <summary>
    /// Checks the self-report medication review item through iM17.
    /// </summary>
    public class IRRS_LTC_SelfReportMedicationReview : cState
    {
        public IRRS_LTC_SelfReportMedicationReview(IModule module, bool externalOccurrence) : base(module, "FK702906", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM17_SelfReportMedicationReview(Module));
        }
    }
    /// <summary>
    /// Checks the antipsychotic in the last seven days item through iM19a; the following three
    /// classes cover iM19b to iM19d in letter order.
    /// </summary>
    public class IRRS_LTC_AntipsychoticLast7Days : cState
    {
        public IRRS_LTC_AntipsychoticLast7Days(IModule module, bool externalOccurrence) : base(module, "FK702932", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM19a_AntipsychoticLast7Days(Module));
        }
    }
    /// <summary>
    /// Checks the anxiolytic item through iM19b.
    /// </summary>
    public class IRRS_LTC_AnxiolyticLast7Days : cState
    {
        public IRRS_LTC_AnxiolyticLast7Days(IModule module, bool externalOccurrence) : base(module, "FK702933", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM19b_AnxiolyticLast7Days(Module));
        }
    }
    /// <summary>
    /// Checks the antidepressant item through iM19c.
    /// </summary>
    public class IRRS_LTC_AntidepressantLast7Days : cState
    {
        public IRRS_LTC_AntidepressantLast7Days(IModule module, bool externalOccurrence) : base(module, "FK702934", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM19c_AntidepressantLast7Days(Module));
        }
    }
    /// <summary>
    /// Checks the hypnotic item through iM19d.
    /// </summary>
    public class IRRS_LTC_HypnoticLast7Days : cState
    {
        public IRRS_LTC_HypnoticLast7Days(IModule module, bool externalOccurrence) : base(module, "FK702935", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM19d_HypnoticLast7Days(Module));
        }
    }
    /// <summary>
    /// Checks the medication by daily injection item through the method named
    /// iZENROZO_MedicationByDailyInjection, whose suffix does not follow the letter-and-number
    /// pattern of its neighbours.
    /// </summary>
    public class IRRS_LTC_MedicationByDailyInjection : cState
    {
        public IRRS_LTC_MedicationByDailyInjection(IModule module, bool externalOccurrence) : base(module, "FK702952", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iZENROZO_MedicationByDailyInjection(Module));
        }
    }
    /// <summary>
    /// Checks the time since cannabis use item through iM22.
    /// </summary>
    public class IRRS_LTC_CannabisTimeSinceUse : cState
    {
        public IRRS_LTC_CannabisTimeSinceUse(IModule module, bool externalOccurrence) : base(module, "FK702953", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM22_CannabisTimeSinceUse(Module));
        }
    }
    /// <summary>
    /// Checks the medicinal use of cannabis item through iM23.
    /// </summary>
    public class IRRS_LTC_MedicinalUseOfCannabis : cState
    {
        public IRRS_LTC_MedicinalUseOfCannabis(IModule module, bool externalOccurrence) : base(module, "FK702954", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iM23_MedicinalUseOfCannabis(Module));
        }
    }

    /// <summary>
    /// In this group the classes are ordered by code string, FK703002 up to FK703009, not by the
    /// method's letter, so this class calls iN1d while InfluenzaVaccine, with a later code, calls
    /// iN1a.
    /// </summary>
    public class IRRS_LTC_BloodPressure : cState
    {
        public IRRS_LTC_BloodPressure(IModule module, bool externalOccurrence) : base(module, "FK703002", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only Module reaches iN1d; the occurrence number is ignored as in the other
            // single-value classes.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1d_BloodPressure(Module));
        }
    }
    /// <summary>
    /// Checks the colonoscopy item through iN1h.
    /// </summary>
    public class IRRS_LTC_Colonoscopy : cState
    {
        public IRRS_LTC_Colonoscopy(IModule module, bool externalOccurrence) : base(module, "FK703003", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1h_Colonoscopy(Module));
        }
    }
    /// <summary>
    /// Checks the dental exam item through iN1e.
    /// </summary>
    public class IRRS_LTC_DentalExam : cState
    {
        public IRRS_LTC_DentalExam(IModule module, bool externalOccurrence) : base(module, "FK703004", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1e_DentalExam(Module));
        }
    }
    /// <summary>
    /// Checks the eye exam item through iN1g.
    /// </summary>
    public class IRRS_LTC_EyeExam : cState
    {
        public IRRS_LTC_EyeExam(IModule module, bool externalOccurrence) : base(module, "FK703005", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1g_EyeExam(Module));
        }
    }
    /// <summary>
    /// Checks the hearing exam item through iN1f.
    /// </summary>
    public class IRRS_LTC_HearingExam : cState
    {
        public IRRS_LTC_HearingExam(IModule module, bool externalOccurrence) : base(module, "FK703006", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1f_HearingExam(Module));
        }
    }
    /// <summary>
    /// Checks the influenza vaccine item through iN1a.
    /// </summary>
    public class IRRS_LTC_InfluenzaVaccine : cState
    {
        public IRRS_LTC_InfluenzaVaccine(IModule module, bool externalOccurrence) : base(module, "FK703007", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1a_InfluenzaVaccine(Module));
        }
    }
    /// <summary>
    /// Checks the mammogram item through iN1c.
    /// </summary>
    public class IRRS_LTC_Mammogram : cState
    {
        public IRRS_LTC_Mammogram(IModule module, bool externalOccurrence) : base(module, "FK703008", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1c_Mammogram(Module));
        }
    }
    /// <summary>
    /// Checks the pneumovax vaccine item through iN1b, the last of the iN1 group.
    /// </summary>
    public class IRRS_LTC_PneumovaxVaccine : cState
    {
        public IRRS_LTC_PneumovaxVaccine(IModule module, bool externalOccurrence) : base(module, "FK703009", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN1b_PneumovaxVaccine(Module));
        }
    }
    /// <summary>
    /// Checks the chemotherapy item through iN2a; the iN2 classes that follow run a to e in the
    /// same order as their code strings.
    /// </summary>
    public class IRRS_LTC_Chemotherapy : cState
    {
        public IRRS_LTC_Chemotherapy(IModule module, bool externalOccurrence) : base(module, "FK703032", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN2a_Chemotherapy(Module));
        }
    }
    /// <summary>
    /// Checks the dialysis item through iN2b.
    /// </summary>
    public class IRRS_LTC_Dialysis : cState
    {
        public IRRS_LTC_Dialysis(IModule module, bool externalOccurrence) : base(module, "FK703033", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN2b_Dialysis(Module));
        }
    }
    /// <summary>
    /// Checks the infection control segregation item through iN2c.
    /// </summary>
    public class IRRS_LTC_InfectionControlSegregation : cState
    {
        public IRRS_LTC_InfectionControlSegregation(IModule module, bool externalOccurrence) : base(module, "FK703034", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN2c_InfectionControlSegregation(Module));
        }
    }
    /// <summary>
    /// Checks the IV medication item through iN2d.
    /// </summary>
    public class IRRS_LTC_IvMedication : cState
    {
        public IRRS_LTC_IvMedication(IModule module, bool externalOccurrence) : base(module, "FK703035", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN2d_IvMedication(Module));
        }
    }
    /// <summary>
    /// Checks the oxygen therapy item through iN2e.
    /// </summary>
    public class IRRS_LTC_OxygenTherapy : cState
    {
        public IRRS_LTC_OxygenTherapy(IModule module, bool externalOccurrence) : base(module, "FK703036", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase irrs_stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // As in every Include-based class here, a null methods object means iN2e is not called
            // and Include receives null.
            stateResults.Include(irrs_stateMethods?.IRRS_LTC_iN2e_OxygenTherapy(Module));
        }
    }
}

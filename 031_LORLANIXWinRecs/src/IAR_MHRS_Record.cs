/*
 * Converts one fixed-format data row into an XML RecordEntry element in the omhrs namespace. The
 * constructor keeps the row and its RecordSpec, then initial reads column Z1 to pick three element
 * names: the assessment element, the key wrapper and the elements wrapper. ToXML_Node needs those
 * names, so construction must finish before any conversion. ToXML_Node writes five key elements
 * from fixed field IDs and, unless field X2 is "D", one element for each non-blank field listed in
 * the RecordSpec. Separate static createXML_TagList builders lay out, as XML_TagList trees, the
 * tag names and their order for the quarterly, discharge, change-in-status, short-stay and
 * medication kinds.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LORLANIX.Tools;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Extends FixedRecord and uses its drRecord field and GetValue lookup. initial reads drRecord
  /// directly by column name, while ToXML_Node reads every value through GetValue with an element
  /// ID such as X1 or AA3. One instance stands for one row. initial runs only from the constructor,
  /// so the names chosen from Z1 stay fixed even if drRecord is later replaced. Converting a
  /// different row therefore needs a new instance, not a reassigned field.
  /// </summary>
  public class IAR_MHRS_Record : LORLANIX.FileCreate.FixedRecord
  {
    /// <summary>
    /// Spec handed in by the constructor and never reassigned. ToXML_Node walks its FieldSpecs,
    /// fetching each value by the entry's ElementID and naming the element with its XML_Tag. The
    /// set and order of non-key elements in the output therefore follow this spec, not the static
    /// tag-list builders below, and a field missing from the spec is never written.
    /// </summary>
    RecordSpec AssessmentSpec;

    /// <summary>
    /// The steps run in a fixed order: namespace, row, spec, then initial. The row must be stored
    /// before initial runs, because initial indexes drRecord by the Z1 column. If initial were
    /// moved up, it would read whatever drRecord held after the base constructor. If the row's
    /// table has no Z1 column, the DataRow string indexer throws ArgumentException, so construction
    /// fails instead of producing a record with no element names.
    /// </summary>
    public IAR_MHRS_Record(DataRow dr, RecordSpec recordSpecs)
    {
      // Every CreateNode call in ToXML_Node passes this URI, so the omhrs prefix on each qualified
      // name, key and non-key alike, binds to it. Changing the value here moves the whole output
      // into another namespace, while the prefix text still comes from the names themselves.
      XML_Namespace = "http://www.cihi.ca/OMHRS";
      drRecord = dr;
      AssessmentSpec = recordSpecs;
      // initial must stay the last step because it is the only place the three element-name
      // properties are filled. Any work added after it can already rely on Assessment,
      // AssessmentKey and AssessmentElements being set.
      initial();
    }

    /// <summary>
    /// Private auto-property written only by the constructor, so every instance carries the same
    /// URI. Because it is private, callers cannot point a single record at a different namespace.
    /// </summary>
    private string XML_Namespace
    { get; set; }

    /// <summary>
    /// Qualified name of the element placed directly under RecordEntry. For example, it is
    /// omhrs:DischargeAssessment when Z1 is "5" and omhrs:Medication when Z1 is "8". initial leaves
    /// it as an empty string for any other Z1 value.
    /// </summary>
    private string Assessment
    { get; set; }

    /// <summary>
    /// Name of the wrapper that holds the five key elements. initial always sets it in the same
    /// case as Assessment, so the pair shares a stem, as omhrs:ShortStayAssessment does with
    /// omhrs:ShortStayAssessmentKeyElements, and the key wrapper never belongs to a different kind
    /// than its parent.
    /// </summary>
    private string AssessmentKey
    { get; set; }

    /// <summary>
    /// Name of the wrapper for non-key fields. ToXML_Node creates that wrapper only when X2 is not
    /// "D", so for "D" records this value is set but never read.
    /// </summary>
    private string AssessmentElements
    { get; set; }

    /// <summary>
    /// Chooses all three names from the row's Z1 value in one switch. The value is read as
    /// drRecord["Z1"].ToString(), so a DBNull becomes an empty string and a numeric column value
    /// becomes its text form. A string switch uses ordinal, case-sensitive equality, so only the
    /// exact one-character strings "3" through "8" match. Values such as "03", " 3" or "3 " fall to
    /// default. Each branch sets all three properties, so the names can never mix two kinds.
    /// </summary>
    private void initial()
    {
      switch (drRecord["Z1"].ToString())
      {
        // Each case from "3" to "8" sets all three names and then breaks. C# forbids falling
        // through into the next case, so a new kind needs its own complete case with all three
        // assignments.
        case "3":
          this.Assessment = "omhrs:AdmissionAssessment";
          this.AssessmentKey = "omhrs:AdmissionAssessmentKeyElements";
          this.AssessmentElements = "omhrs:AdmissionAssessmentElements";
          break;
        // The case numbers line up with the static builders below: Z1 "4" gives the quarterly
        // names, and createXML_TagList4 builds a tree using those same three names. The same
        // pairing holds for 5, 6, 7 and 8.
        case "4":
          this.Assessment = "omhrs:QuarterlyAssessment";
          this.AssessmentKey = "omhrs:QuarterlyAssessmentKeyElements";
          this.AssessmentElements = "omhrs:QuarterlyAssessmentElements";
          break;
        // Z1 "5" selects the discharge names. createXML_TagList5 hard-codes the same three
        // strings, so renaming one of them here means renaming it there as well.
        case "5":
          this.Assessment = "omhrs:DischargeAssessment";
          this.AssessmentKey = "omhrs:DischargeAssessmentKeyElements";
          this.AssessmentElements = "omhrs:DischargeAssessmentElements";
          break;
        // Z1 "6" selects the change-in-status names. These match the assessment and wrapper names
        // that createXML_TagList6 builds.
        case "6":
          this.Assessment = "omhrs:ChangeInStatusAssessment";
          this.AssessmentKey = "omhrs:ChangeInStatusAssessmentKeyElements";
          this.AssessmentElements = "omhrs:ChangeInStatusAssessmentElements";
          break;
        // Z1 "7" selects the short-stay names. These match the names that createXML_TagList7
        // builds.
        case "7":
          this.Assessment = "omhrs:ShortStayAssessment";
          this.AssessmentKey = "omhrs:ShortStayAssessmentKeyElements";
          this.AssessmentElements = "omhrs:ShortStayAssessmentElements";
          break;
        // Z1 "8" is the one kind whose names drop the word Assessment, giving omhrs:Medication,
        // omhrs:MedicationKeyElements and omhrs:MedicationElements. Code that builds these names
        // from a pattern such as stem plus "AssessmentKeyElements" would need a special case for
        // this kind.
        case "8":
          this.Assessment = "omhrs:Medication";
          this.AssessmentKey = "omhrs:MedicationKeyElements";
          this.AssessmentElements = "omhrs:MedicationElements";
          break;
        // Any Z1 outside "3" to "8" reaches this branch and leaves all three names as empty
        // strings. That includes "1", "2", "9", an empty or DBNull value, and zero-padded or
        // space-padded text. ToXML_Node then passes these empty strings to CreateNode as element
        // names.
        default:
          this.Assessment = "";
          this.AssessmentKey = "";
          this.AssessmentElements = "";
          break;
      }
    }

    /// <summary>
    /// Builds the tag tree for the quarterly kind: RecordEntry holds QuarterlyAssessment, which
    /// holds a KeyElements group followed by an Elements group. A SubmissionContents root is also
    /// created and given the RecordEntry as a child, but the method returns the RecordEntry, so
    /// callers start one level below that root. Each call builds a fresh tree and nothing is kept
    /// in a static field, so a caller may change the result without affecting later calls.
    /// </summary>
    private static XML_TagList createXML_TagList4()
    {
      // root exists only as a local; it is not returned. Whether the returned RecordEntry keeps a
      // link back to it depends on what XML_TagList.Add records when a child is added.
      XML_TagList root = new XML_TagList("omhrs:SubmissionContents");
      // This is the node the method returns. ToXML_Node also hard-codes RecordEntry as its
      // outermost element, so both the tag tree and the generated XML start at the same name.
      XML_TagList omhrs_RecordEntry = new XML_TagList("omhrs:RecordEntry");
      // Named exactly like the value initial gives Assessment for Z1 "4". The two wrapper nodes on
      // the next lines likewise equal AssessmentKey and AssessmentElements for that code.
      XML_TagList omhrs_QuarterlyAssessment = new XML_TagList("omhrs:QuarterlyAssessment");
      XML_TagList omhrs_QuarterlyAssessmentKeyElements = new XML_TagList("omhrs:QuarterlyAssessmentKeyElements");
      XML_TagList omhrs_QuarterlyAssessmentElements = new XML_TagList("omhrs:QuarterlyAssessmentElements");
      // These five key tags match, name for name and in the same order, the five key elements that
      // ToXML_Node writes from fields X1, X2, X30, AA3 and A1. Every builder in this class repeats
      // this block, so renaming or reordering a key tag means editing all five builders and
      // ToXML_Node together.
      omhrs_QuarterlyAssessmentKeyElements.Add(new XML_TagList("omhrs:RecordID"));
      omhrs_QuarterlyAssessmentKeyElements.Add(new XML_TagList("omhrs:SubmissionType"));
      omhrs_QuarterlyAssessmentKeyElements.Add(new XML_TagList("omhrs:ChartNumber"));
      omhrs_QuarterlyAssessmentKeyElements.Add(new XML_TagList("omhrs:CaseRecordNumber"));
      omhrs_QuarterlyAssessmentKeyElements.Add(new XML_TagList("omhrs:AssessmentReferenceDate"));
      // The non-key list opens with UnitIdentifier and ReasonForAssessment. The discharge and
      // change-in-status builders share this opening. The short-stay builder instead begins with
      // residence, health card and demographic tags and has no ReasonForAssessment at all.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:UnitIdentifier"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAssessment"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:InpatientStatusAtTimeOfAssessment"));
      // Four CapacityCompetency tags come after InpatientStatusAtTimeOfAssessment and before the
      // two PoliceIntervention tags. This run is identical in all four assessment builders,
      // although the short-stay builder reaches it only after its admission tags.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyConsentToTreatment"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyManage"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyClinicalRecord"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyLegalGuardianSubstituteDecisionMaker"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForViolentBehaviour"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForNonviolentBehaviour"));
      // From FacialExpression down to Falls, the tags appear in this same order in the quarterly,
      // discharge, change-in-status and short-stay builders. A tag added inside this stretch has
      // to go at the matching position in all four to keep their layouts aligned.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FacialExpression"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Tearfulness"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DecreasedEnergy"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MadeNegativeStatements"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SelfDeprecation"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:GuiltShame"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Hopelessness"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:InflatedSelfWorth"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:HyperArousal"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Irritability"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IncreasedSociabilityOrHypersexuality"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PressuredSpeechRacingThoughts"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:LabileAffect"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FlatOrBluntedAffect"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AnxiousComplaints"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FearsPhobias"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ObsessiveThoughts"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CompulsiveBehaviour"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IntrusiveThoughtsFlashbacks"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:EpisodesOfPanic"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Hallucinations"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CommandHallucinations"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Delusions"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AbnormalThoughtProcessForm"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Anhedonia"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:LossOfInterest"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:LackOfMotivation"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ReducedInteraction"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:HealthComplaints"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Anger"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:UnusualOrAbnormalPhysicalMovements"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Hygiene"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SleepProblems"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:InsightIntoMentalHealth"));
      // Alcohol is followed by six SubstanceUse tags, then WithdrawalSymptoms, then four
      // PatternsOfDrinkingOrOtherSubstanceUse tags, with Smoking and Gambling closing the group.
      // Each leaf is a bare XML_TagList with a name and no children; no builder here attaches a
      // value, type or range to any tag.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Alcohol"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseInhalants"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseHallucinogens"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCocaineAndCrack"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseStimulants"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseOpiates"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCannabis"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:WithdrawalSymptoms"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseConcerns"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseCriticismFromOthers"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseFeelingsOfGuilt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseNerves"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Smoking"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Gambling"));
      // Five self-injury tags are followed by four violence tags, ending with
      // HistoryOfSexualViolenceOrAssaultAsPerpetrator. Some of these names run past seventy
      // characters. They are stored as written, so any comparison against them has to use the full
      // qualified string, prefix included.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MostRecentSelfInjuriousAttempt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IntentOfAnySelfInjuriousAttemptWasToKillHimherself"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ConsideredPerformingASelfInjuriousAct"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FamilyCaregiverFriendOrStaffExpressesConcernThatPersonIsAtRiskForSelfInjury"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SuicidePlanInLast30DaysFormulatedASchemeToEndOwnLife"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ViolenceToOthers"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IntimidationOfOthersOrThreatenedViolence"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ViolentIdeation"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:HistoryOfSexualViolenceOrAssaultAsPerpetrator"));
      // Seven BehaviourSymptoms tags share one prefix and are followed by
      // ExtremeBehaviourDisturbance, which lacks that prefix. Sorting or grouping tags by prefix
      // would therefore move that tag away from the position it holds in this list.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsWandering"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsVerbalAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsPhysicalAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsSociallyInappropriateDisruptive"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsInappropriatePublicSexualBehaviour"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsResistsCare"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsElopementAttemptsThreats"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ExtremeBehaviourDisturbance"));
      // Two MemoryRecall tags and CognitiveSkillsForDailyDecisionMaking come first, then six
      // Indicators tags, and CognitiveDecline closes the group. The same sequence appears in every
      // assessment builder.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallShortTerm"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallProcedural"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CognitiveSkillsForDailyDecisionMaking"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsEasilyDistracted"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsAlteredPerception"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsDisorganizedSpeech"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsRestlessness"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsLethargy"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsMentalFunctionVariesOverTheDay"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CognitiveDecline"));
      // Five ADL tags and five IADL tags come next. ADLDecline sits after Stamina rather than
      // beside the other ADL tags, so a list rebuilt by prefix would place it differently from
      // this order.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ADLHygiene"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ADLWalking"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ADLWheeling"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ADLToiletUse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ADLEating"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IADLMealPrep"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingMeds"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IADLTransportation"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingFinances"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IADLPhoneUse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Stamina"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ADLDecline"));
      // Hearing, Vision and MakingSelfUnderstood form a short run. It separates the ADL group from
      // the physical-symptom tags that start at Headache.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Hearing"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Vision"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MakingSelfUnderstood"));
      // Physical symptoms run from Headache through Edema in one fixed sequence, followed by seven
      // movement-related tags from Akathisia to Dystonia, and then SexualFunctioning. The sequence
      // is shared by every assessment builder.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Headache"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DizzinessVertigo"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ShortnessOfBreath"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ChestPainPressure"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BlurredVision"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DryMouth"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IncreaseOrDecreaseInNormalAppetite"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DifficultyUrinating"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Nausea"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Vomiting"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Constipation"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Diarrhea"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DaytimeDrowsinessSedation"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FatigueWeakness"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ImpairedBalanceAtaxia"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:EmergentConditions"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Edema"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Akathisia"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Dyskinesia"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Tremor"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Rigidity"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SlowShufflingGait"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Bradykinesia"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Dystonia"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SexualFunctioning"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SelfReportedHealth"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ChewingSwallowing"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MajorSkinProblems"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:OtherSkinConditions"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FootProblems"));
      // In this builder Falls goes straight to PainFrequency. The discharge and change-in-status
      // builders insert RecentFalls between the two, so this list cannot be copied over one of
      // those lists without adding that line back.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Falls"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PainFrequency"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PainIntensity"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BladderContinence"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BowelContinence"));
      // Seven chronic-condition tags, from DiabetesType1 through HepatitisC, come just before the
      // ICD10CACode tags. The same order is used in every assessment builder.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType1"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType2"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ChronicObstructivePulmonaryDisease"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CongestiveHeartFailure"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ChronicRenalFailureWithDialysis"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:HIV"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:HepatitisC"));
      // Six numbered ICD10CACode tags appear in ascending order, 1 to 6. Every assessment builder
      // has exactly these six, so supporting a seventh code would mean adding a tag in four
      // places.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode1"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode2"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode3"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode4"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode5"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode6"));
      // A run of nineteen life-event and trauma tags runs from SeriousAccidentOrPhysicalImpairment
      // to OtherIndicatorsFearfulOfOthers. ReviewHearing sits in the middle of this run. Every
      // assessment builder uses the same sequence.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SeriousAccidentOrPhysicalImpairment"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DistressedAboutHealthOfAnotherPerson"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DeathOfCloseFamilyMemberOrFriend"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ChildCustodyIssuesBirthOfAdoptionOfChild"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ConflictLadenOrSeveredRelationshipIncludingDivorce"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FailedOrDroppedOutOfEducationProgram"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MajorLossOfIncomeOrSeriousEconomicHardshipDueToPoverty"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ReviewHearing"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ImmigrationIncludingRefugeeStatus"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:LivedInWarZoneOrAreaOfViolentConflictCombatantOrCivilian"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:WitnessedSevereAccidentDisasterTerrorismViolenceOrAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:VictimOfCrime"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:VictimOfSexualAssaultOrAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:VictimOfPhysicalAssaultOrAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:VictimOfEmotionalAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ParentalAbuseOfAlcoholOrDrugs"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:LifeEventCausesSenseOfHorrorOrIntenseFear"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsHistoryOfAbuse"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsFearfulOfOthers"));
      // The medication group opens with MedicalRefusal and holds five tags, ending with
      // AllergyToDrugs. The short-stay builder is the only one that places
      // HistoryOfMedicationAdherence before MedicalRefusal.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MedicalRefusal"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PastMedicationSideEffects"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IntentionalMisuseOfMedication"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AcuteControlMedications"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AllergyToDrugs"));
      // Eight FormalCare tags are followed by four Nursing tags and four Treatment tags. All three
      // prefixes keep their items together in one contiguous block.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychiatrist"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCareNursePractitionerOrMD"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCareSocialWorker"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychologistOrPsychometrist"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCareOT"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCareRecreationTherapist"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCareAddictionCounsellor"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FormalCareDietician"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:NursingMedicalInterventions"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:NursingOneToOneCounselling"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:NursingCrisisIntervention"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:NursingFamilySupport"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:TreatmentIndividualTherapy"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:TreatmentGroupTherapy"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:TreatmentFamilyCoupleTherapy"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:TreatmentSelfHelpGroup"));
      // Twelve FocusOfIntervention tags are followed by AdherenceWithTreatmentsTherapiesPrograms,
      // which closes the treatment section before the ECT tags.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionCommunityReIntegration"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionSocialFamilyFunctioning"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPsychosocialRehab"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionDetoxification"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlcoholDrugTreatment"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionVocationalCounselling"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAngerMgmt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionEatingDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionBehaviouralMgmt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPostTraumaticStress"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPainMgmt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlternativeNonTraditionalTherapy"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AdherenceWithTreatmentsTherapiesPrograms"));
      // ECT comes immediately before NumberOfECTsSinceLastAssessment. Both are plain leaves, and
      // no link between the two tags exists in this structure.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ECT"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:NumberOfECTsSinceLastAssessment"));
      // Six restraint and confinement tags come next, ending with SeclusionRoom, followed by four
      // Observation tags. The Observation tags run from 15-minute intervals to 5-minute intervals,
      // then constant observation for less and for more than one hour. The digits are part of the
      // tag names.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:MechanicalRestraint"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ChairPreventsRising"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PhysicalManualRestraints"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToUnit"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToRoom"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SeclusionRoom"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Observation15MinIntervals"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Observation5MinIntervals"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForLessThan1Hr"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForMoreThan1Hr"));
      // PsychICU and the two AuthorizedActivitiesOutsideFacility tags close the supervision
      // section. The accompanied variant comes before the not-accompanied one in every assessment
      // builder.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PsychICU"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityAccompaniedByStaff"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityNotAccompaniedByStaff"));
      // Height and Weight are followed by eight nutrition and eating tags, from WeightLoss to
      // Polydipsia. These are names only; no unit or format is attached here.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Height"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Weight"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:WeightLoss"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:WeightGain"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:InsufficientFluid"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DecreaseInFood"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:BingeEating"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:UnrealisticFearOfWeightGain"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Fasting"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:Polydipsia"));
      // Eight family and staff relationship tags follow, from FamilyRoles to
      // FamilyRequireUnusualAmtOfStaffTime. Several use the Pt abbreviation inside the tag name,
      // and it must be kept exactly as written.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FamilyRoles"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:NoConfidant"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FamilyOverwhelmedByPtIllness"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardFamily"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardPtOrStaff"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FamilyHostileTowardPt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:StaffFrustrationWithPt"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:FamilyRequireUnusualAmtOfStaffTime"));
      // Six employment and school tags end with TradeOffs. Seven social-support tags follow, from
      // ParticipationInSocialActivities to SupportWithADLIADLs.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:EmploymentStatus"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IncreaseInLatenessAbsenteeism"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PoorProductivityDisruptivenessAtSchoolWork"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IntentToQuitWorkSchool"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PersistentUnemployment"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:TradeOffs"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ParticipationInSocialActivities"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:VisitBySocialRelationFamily"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ContactWithSocialRelationFamily"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:HelpWithChildCare"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SupervisionForPersonalSafety"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:CrisisSupport"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:SupportWithADLIADLs"));
      // Four discharge-planning tags end with OverallChangeInCareNeeds. The discharge and
      // short-stay builders add DischargedTo and DischargedToFacilityNumber right after this
      // point. This builder and the change-in-status builder go straight on to the DSM tags.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PtExpressesPreferenceToReturnToCommunity"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PtHasSupportForDischarge"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ProjectedTimeToPlannedDischarge"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:OverallChangeInCareNeeds"));
      // Seventeen DSM category tags end with DSMNotApplicable. Every assessment builder lists them
      // in this same order.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMDisorderOfChildhood"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMDeliriumDementiaAmnesticOtherCogDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMMentalDisorderDueToMedicalCond"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMSubstanceRelatedDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMSchizophreniaOtherPsychoticDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMMoodDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMAnxietyDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMSomatoformDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMFactitiousDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMDissociativeDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMSexualGenderIdentityDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMEatingDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMSleepDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMImpulseControlDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMAdjustmentDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMPersonalityDisorder"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DSMNotApplicable"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeA"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeB"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeC"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeD"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeE"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeF"));
      // PrimaryDiagnosis, IntellectualDisability, GAFScore, PatientType and PrescribedMedications
      // open the closing section. The same five appear in this order at the end of every
      // assessment builder.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PrimaryDiagnosis"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:IntellectualDisability"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:GAFScore"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PatientType"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:PrescribedMedications"));
      // The quarterly list ends its clinical part with
      // DaysInAlternativeLevelOfCareSinceLastAssessment and TotalDaysAwayFromBed. The discharge
      // builder keeps both and adds admission and discharge tags around them. The short-stay
      // builder drops the first one.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:DaysInAlternativeLevelOfCareSinceLastAssessment"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:TotalDaysAwayFromBed"));
      // Two code-and-data pairs, lettered A and B, close every assessment builder. Within each
      // letter the code tag comes before its data tag.
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeA"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataA"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeB"));
      omhrs_QuarterlyAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataB"));
      // The key group is added before the elements group. That matches ToXML_Node, which appends
      // the key wrapper first and the elements wrapper second.
      omhrs_QuarterlyAssessment.Add(omhrs_QuarterlyAssessmentKeyElements);
      omhrs_QuarterlyAssessment.Add(omhrs_QuarterlyAssessmentElements);
      omhrs_RecordEntry.Add(omhrs_QuarterlyAssessment);
      // root receives the RecordEntry only after the whole subtree is built. The return that
      // follows hands back the RecordEntry itself, not root.
      root.Add(omhrs_RecordEntry);
      return omhrs_RecordEntry;
    }
    /// <summary>
    /// Builds the discharge tree, named for Z1 "5". Compared with the quarterly builder it adds
    /// RecentFalls after Falls, and DischargedTo and DischargedToFacilityNumber after
    /// OverallChangeInCareNeeds. Near the end it also adds AdmittedViaED before
    /// DaysInAlternativeLevelOfCareSinceLastAssessment, and DischargeDate and DischargeReason after
    /// it. The remaining tags match the quarterly list in name and order.
    /// </summary>
    private static XML_TagList createXML_TagList5()
    {
      XML_TagList root = new XML_TagList("omhrs:SubmissionContents");
      XML_TagList omhrs_RecordEntry = new XML_TagList("omhrs:RecordEntry");
      // DischargeAssessment and its two wrappers equal the three names initial assigns when Z1 is
      // "5".
      XML_TagList omhrs_DischargeAssessment = new XML_TagList("omhrs:DischargeAssessment");
      XML_TagList omhrs_DischargeAssessmentKeyElements = new XML_TagList("omhrs:DischargeAssessmentKeyElements");
      XML_TagList omhrs_DischargeAssessmentElements = new XML_TagList("omhrs:DischargeAssessmentElements");
      // The same five key tags, in the same order as every other builder and as the key block in
      // ToXML_Node.
      omhrs_DischargeAssessmentKeyElements.Add(new XML_TagList("omhrs:RecordID"));
      omhrs_DischargeAssessmentKeyElements.Add(new XML_TagList("omhrs:SubmissionType"));
      omhrs_DischargeAssessmentKeyElements.Add(new XML_TagList("omhrs:ChartNumber"));
      omhrs_DischargeAssessmentKeyElements.Add(new XML_TagList("omhrs:CaseRecordNumber"));
      omhrs_DischargeAssessmentKeyElements.Add(new XML_TagList("omhrs:AssessmentReferenceDate"));
      // UnitIdentifier and ReasonForAssessment open the list here just as in the quarterly
      // builder. The discharge-specific tags appear only further down.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:UnitIdentifier"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAssessment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:InpatientStatusAtTimeOfAssessment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyConsentToTreatment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyManage"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyClinicalRecord"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyLegalGuardianSubstituteDecisionMaker"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForViolentBehaviour"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForNonviolentBehaviour"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FacialExpression"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Tearfulness"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DecreasedEnergy"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MadeNegativeStatements"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SelfDeprecation"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:GuiltShame"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Hopelessness"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:InflatedSelfWorth"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:HyperArousal"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Irritability"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IncreasedSociabilityOrHypersexuality"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PressuredSpeechRacingThoughts"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:LabileAffect"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FlatOrBluntedAffect"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AnxiousComplaints"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FearsPhobias"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ObsessiveThoughts"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CompulsiveBehaviour"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IntrusiveThoughtsFlashbacks"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:EpisodesOfPanic"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Hallucinations"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CommandHallucinations"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Delusions"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AbnormalThoughtProcessForm"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Anhedonia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:LossOfInterest"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:LackOfMotivation"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ReducedInteraction"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:HealthComplaints"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Anger"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:UnusualOrAbnormalPhysicalMovements"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Hygiene"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SleepProblems"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:InsightIntoMentalHealth"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Alcohol"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseInhalants"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseHallucinogens"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCocaineAndCrack"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseStimulants"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseOpiates"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCannabis"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:WithdrawalSymptoms"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseConcerns"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseCriticismFromOthers"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseFeelingsOfGuilt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseNerves"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Smoking"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Gambling"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MostRecentSelfInjuriousAttempt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IntentOfAnySelfInjuriousAttemptWasToKillHimherself"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ConsideredPerformingASelfInjuriousAct"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FamilyCaregiverFriendOrStaffExpressesConcernThatPersonIsAtRiskForSelfInjury"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SuicidePlanInLast30DaysFormulatedASchemeToEndOwnLife"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ViolenceToOthers"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IntimidationOfOthersOrThreatenedViolence"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ViolentIdeation"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:HistoryOfSexualViolenceOrAssaultAsPerpetrator"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsWandering"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsVerbalAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsPhysicalAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsSociallyInappropriateDisruptive"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsInappropriatePublicSexualBehaviour"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsResistsCare"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsElopementAttemptsThreats"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ExtremeBehaviourDisturbance"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallShortTerm"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallProcedural"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CognitiveSkillsForDailyDecisionMaking"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsEasilyDistracted"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsAlteredPerception"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsDisorganizedSpeech"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsRestlessness"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsLethargy"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsMentalFunctionVariesOverTheDay"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CognitiveDecline"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ADLHygiene"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ADLWalking"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ADLWheeling"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ADLToiletUse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ADLEating"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IADLMealPrep"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingMeds"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IADLTransportation"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingFinances"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IADLPhoneUse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Stamina"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ADLDecline"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Hearing"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Vision"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MakingSelfUnderstood"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Headache"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DizzinessVertigo"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ShortnessOfBreath"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ChestPainPressure"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BlurredVision"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DryMouth"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IncreaseOrDecreaseInNormalAppetite"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DifficultyUrinating"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Nausea"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Vomiting"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Constipation"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Diarrhea"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DaytimeDrowsinessSedation"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FatigueWeakness"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ImpairedBalanceAtaxia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:EmergentConditions"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Edema"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Akathisia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Dyskinesia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Tremor"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Rigidity"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SlowShufflingGait"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Bradykinesia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Dystonia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SexualFunctioning"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SelfReportedHealth"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ChewingSwallowing"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MajorSkinProblems"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:OtherSkinConditions"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FootProblems"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Falls"));
      // RecentFalls is one of the tags added in this builder. It follows Falls directly and comes
      // before PainFrequency, the same position it has in the change-in-status builder.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:RecentFalls"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PainFrequency"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PainIntensity"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BladderContinence"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BowelContinence"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType1"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType2"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ChronicObstructivePulmonaryDisease"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CongestiveHeartFailure"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ChronicRenalFailureWithDialysis"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:HIV"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:HepatitisC"));
      // The six ICD10CACode tags are identical to the quarterly builder. The differences in this
      // list lie only in the falls, discharge-destination and closing sections.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode1"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode2"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode3"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode4"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode5"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode6"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SeriousAccidentOrPhysicalImpairment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DistressedAboutHealthOfAnotherPerson"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DeathOfCloseFamilyMemberOrFriend"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ChildCustodyIssuesBirthOfAdoptionOfChild"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ConflictLadenOrSeveredRelationshipIncludingDivorce"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FailedOrDroppedOutOfEducationProgram"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MajorLossOfIncomeOrSeriousEconomicHardshipDueToPoverty"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ReviewHearing"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ImmigrationIncludingRefugeeStatus"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:LivedInWarZoneOrAreaOfViolentConflictCombatantOrCivilian"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:WitnessedSevereAccidentDisasterTerrorismViolenceOrAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:VictimOfCrime"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:VictimOfSexualAssaultOrAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:VictimOfPhysicalAssaultOrAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:VictimOfEmotionalAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ParentalAbuseOfAlcoholOrDrugs"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:LifeEventCausesSenseOfHorrorOrIntenseFear"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsHistoryOfAbuse"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsFearfulOfOthers"));
      // MedicalRefusal opens the medication group here, as it does in the quarterly and
      // change-in-status builders. There is no HistoryOfMedicationAdherence tag in this builder.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MedicalRefusal"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PastMedicationSideEffects"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IntentionalMisuseOfMedication"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AcuteControlMedications"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AllergyToDrugs"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychiatrist"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCareNursePractitionerOrMD"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCareSocialWorker"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychologistOrPsychometrist"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCareOT"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCareRecreationTherapist"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCareAddictionCounsellor"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FormalCareDietician"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:NursingMedicalInterventions"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:NursingOneToOneCounselling"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:NursingCrisisIntervention"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:NursingFamilySupport"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:TreatmentIndividualTherapy"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:TreatmentGroupTherapy"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:TreatmentFamilyCoupleTherapy"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:TreatmentSelfHelpGroup"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionCommunityReIntegration"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionSocialFamilyFunctioning"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPsychosocialRehab"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionDetoxification"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlcoholDrugTreatment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionVocationalCounselling"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAngerMgmt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionEatingDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionBehaviouralMgmt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPostTraumaticStress"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPainMgmt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlternativeNonTraditionalTherapy"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AdherenceWithTreatmentsTherapiesPrograms"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ECT"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:NumberOfECTsSinceLastAssessment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:MechanicalRestraint"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ChairPreventsRising"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PhysicalManualRestraints"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToUnit"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToRoom"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SeclusionRoom"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Observation15MinIntervals"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Observation5MinIntervals"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForLessThan1Hr"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForMoreThan1Hr"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PsychICU"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityAccompaniedByStaff"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityNotAccompaniedByStaff"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Height"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Weight"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:WeightLoss"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:WeightGain"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:InsufficientFluid"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DecreaseInFood"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:BingeEating"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:UnrealisticFearOfWeightGain"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Fasting"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:Polydipsia"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FamilyRoles"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:NoConfidant"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FamilyOverwhelmedByPtIllness"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardFamily"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardPtOrStaff"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FamilyHostileTowardPt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:StaffFrustrationWithPt"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:FamilyRequireUnusualAmtOfStaffTime"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:EmploymentStatus"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IncreaseInLatenessAbsenteeism"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PoorProductivityDisruptivenessAtSchoolWork"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IntentToQuitWorkSchool"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PersistentUnemployment"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:TradeOffs"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ParticipationInSocialActivities"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:VisitBySocialRelationFamily"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ContactWithSocialRelationFamily"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:HelpWithChildCare"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SupervisionForPersonalSafety"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:CrisisSupport"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:SupportWithADLIADLs"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PtExpressesPreferenceToReturnToCommunity"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PtHasSupportForDischarge"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ProjectedTimeToPlannedDischarge"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:OverallChangeInCareNeeds"));
      // DischargedTo and its facility-number companion sit between the discharge-planning tags and
      // the DSM group. The short-stay builder uses the same position for the same pair.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DischargedTo"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DischargedToFacilityNumber"));
      // The DSM group and the Axis code tags that follow repeat the quarterly list exactly.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMDisorderOfChildhood"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMDeliriumDementiaAmnesticOtherCogDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMMentalDisorderDueToMedicalCond"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMSubstanceRelatedDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMSchizophreniaOtherPsychoticDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMMoodDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMAnxietyDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMSomatoformDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMFactitiousDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMDissociativeDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMSexualGenderIdentityDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMEatingDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMSleepDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMImpulseControlDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMAdjustmentDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMPersonalityDisorder"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DSMNotApplicable"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeA"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeB"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeC"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeD"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeE"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeF"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PrimaryDiagnosis"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:IntellectualDisability"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:GAFScore"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PatientType"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:PrescribedMedications"));
      // AdmittedViaED comes after PrescribedMedications and before
      // DaysInAlternativeLevelOfCareSinceLastAssessment. In the short-stay builder it is followed
      // directly by DischargeDate instead.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:AdmittedViaED"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DaysInAlternativeLevelOfCareSinceLastAssessment"));
      // DischargeDate and DischargeReason come after the alternative-level-of-care tag and before
      // TotalDaysAwayFromBed, so the discharge fields sit just ahead of the project code pairs.
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DischargeDate"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:DischargeReason"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:TotalDaysAwayFromBed"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeA"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataA"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeB"));
      omhrs_DischargeAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataB"));
      // The key group goes in first and the elements group second, as in every builder and in
      // ToXML_Node's output.
      omhrs_DischargeAssessment.Add(omhrs_DischargeAssessmentKeyElements);
      omhrs_DischargeAssessment.Add(omhrs_DischargeAssessmentElements);
      omhrs_RecordEntry.Add(omhrs_DischargeAssessment);
      root.Add(omhrs_RecordEntry);
      // As in the other builders, the caller gets the RecordEntry node and the local root is left
      // behind.
      return omhrs_RecordEntry;
    }
    /// <summary>
    /// Builds the change-in-status tree, named for Z1 "6". Its tags equal the quarterly list with
    /// one addition, RecentFalls after Falls. It has no discharge-destination or discharge-date
    /// tags.
    /// </summary>
    private static XML_TagList createXML_TagList6()
    {
      XML_TagList root = new XML_TagList("omhrs:SubmissionContents");
      XML_TagList omhrs_RecordEntry = new XML_TagList("omhrs:RecordEntry");
      // ChangeInStatusAssessment and its two wrappers equal the three names initial assigns when
      // Z1 is "6".
      XML_TagList omhrs_ChangeInStatusAssessment = new XML_TagList("omhrs:ChangeInStatusAssessment");
      XML_TagList omhrs_ChangeInStatusAssessmentKeyElements = new XML_TagList("omhrs:ChangeInStatusAssessmentKeyElements");
      XML_TagList omhrs_ChangeInStatusAssessmentElements = new XML_TagList("omhrs:ChangeInStatusAssessmentElements");
      // The same five key tags as every builder, in the order ToXML_Node writes them.
      omhrs_ChangeInStatusAssessmentKeyElements.Add(new XML_TagList("omhrs:RecordID"));
      omhrs_ChangeInStatusAssessmentKeyElements.Add(new XML_TagList("omhrs:SubmissionType"));
      omhrs_ChangeInStatusAssessmentKeyElements.Add(new XML_TagList("omhrs:ChartNumber"));
      omhrs_ChangeInStatusAssessmentKeyElements.Add(new XML_TagList("omhrs:CaseRecordNumber"));
      omhrs_ChangeInStatusAssessmentKeyElements.Add(new XML_TagList("omhrs:AssessmentReferenceDate"));
      // Same opening as the quarterly and discharge lists: UnitIdentifier, ReasonForAssessment,
      // then InpatientStatusAtTimeOfAssessment.
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:UnitIdentifier"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAssessment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:InpatientStatusAtTimeOfAssessment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyConsentToTreatment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyManage"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyClinicalRecord"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyLegalGuardianSubstituteDecisionMaker"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForViolentBehaviour"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForNonviolentBehaviour"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FacialExpression"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Tearfulness"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DecreasedEnergy"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MadeNegativeStatements"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SelfDeprecation"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:GuiltShame"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Hopelessness"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:InflatedSelfWorth"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:HyperArousal"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Irritability"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IncreasedSociabilityOrHypersexuality"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PressuredSpeechRacingThoughts"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:LabileAffect"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FlatOrBluntedAffect"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AnxiousComplaints"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FearsPhobias"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ObsessiveThoughts"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CompulsiveBehaviour"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IntrusiveThoughtsFlashbacks"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:EpisodesOfPanic"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Hallucinations"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CommandHallucinations"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Delusions"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AbnormalThoughtProcessForm"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Anhedonia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:LossOfInterest"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:LackOfMotivation"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ReducedInteraction"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:HealthComplaints"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Anger"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:UnusualOrAbnormalPhysicalMovements"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Hygiene"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SleepProblems"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:InsightIntoMentalHealth"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Alcohol"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseInhalants"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseHallucinogens"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCocaineAndCrack"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseStimulants"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseOpiates"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCannabis"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:WithdrawalSymptoms"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseConcerns"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseCriticismFromOthers"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseFeelingsOfGuilt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseNerves"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Smoking"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Gambling"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MostRecentSelfInjuriousAttempt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IntentOfAnySelfInjuriousAttemptWasToKillHimherself"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ConsideredPerformingASelfInjuriousAct"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FamilyCaregiverFriendOrStaffExpressesConcernThatPersonIsAtRiskForSelfInjury"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SuicidePlanInLast30DaysFormulatedASchemeToEndOwnLife"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ViolenceToOthers"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IntimidationOfOthersOrThreatenedViolence"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ViolentIdeation"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:HistoryOfSexualViolenceOrAssaultAsPerpetrator"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsWandering"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsVerbalAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsPhysicalAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsSociallyInappropriateDisruptive"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsInappropriatePublicSexualBehaviour"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsResistsCare"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsElopementAttemptsThreats"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ExtremeBehaviourDisturbance"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallShortTerm"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallProcedural"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CognitiveSkillsForDailyDecisionMaking"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsEasilyDistracted"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsAlteredPerception"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsDisorganizedSpeech"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsRestlessness"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsLethargy"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsMentalFunctionVariesOverTheDay"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CognitiveDecline"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ADLHygiene"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ADLWalking"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ADLWheeling"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ADLToiletUse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ADLEating"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IADLMealPrep"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingMeds"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IADLTransportation"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingFinances"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IADLPhoneUse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Stamina"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ADLDecline"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Hearing"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Vision"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MakingSelfUnderstood"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Headache"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DizzinessVertigo"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ShortnessOfBreath"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ChestPainPressure"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BlurredVision"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DryMouth"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IncreaseOrDecreaseInNormalAppetite"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DifficultyUrinating"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Nausea"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Vomiting"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Constipation"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Diarrhea"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DaytimeDrowsinessSedation"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FatigueWeakness"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ImpairedBalanceAtaxia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:EmergentConditions"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Edema"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Akathisia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Dyskinesia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Tremor"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Rigidity"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SlowShufflingGait"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Bradykinesia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Dystonia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SexualFunctioning"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SelfReportedHealth"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ChewingSwallowing"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MajorSkinProblems"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:OtherSkinConditions"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FootProblems"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Falls"));
      // RecentFalls follows Falls here, just as in the discharge builder. This is the only tag
      // that separates this list from the quarterly one.
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:RecentFalls"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PainFrequency"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PainIntensity"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BladderContinence"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BowelContinence"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType1"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType2"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ChronicObstructivePulmonaryDisease"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CongestiveHeartFailure"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ChronicRenalFailureWithDialysis"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:HIV"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:HepatitisC"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode1"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode2"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode3"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode4"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode5"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode6"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SeriousAccidentOrPhysicalImpairment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DistressedAboutHealthOfAnotherPerson"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DeathOfCloseFamilyMemberOrFriend"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ChildCustodyIssuesBirthOfAdoptionOfChild"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ConflictLadenOrSeveredRelationshipIncludingDivorce"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FailedOrDroppedOutOfEducationProgram"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MajorLossOfIncomeOrSeriousEconomicHardshipDueToPoverty"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ReviewHearing"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ImmigrationIncludingRefugeeStatus"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:LivedInWarZoneOrAreaOfViolentConflictCombatantOrCivilian"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:WitnessedSevereAccidentDisasterTerrorismViolenceOrAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:VictimOfCrime"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:VictimOfSexualAssaultOrAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:VictimOfPhysicalAssaultOrAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:VictimOfEmotionalAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ParentalAbuseOfAlcoholOrDrugs"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:LifeEventCausesSenseOfHorrorOrIntenseFear"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsHistoryOfAbuse"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsFearfulOfOthers"));
      // The medication group starts at MedicalRefusal with the same five tags as the quarterly
      // builder.
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MedicalRefusal"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PastMedicationSideEffects"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IntentionalMisuseOfMedication"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AcuteControlMedications"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AllergyToDrugs"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychiatrist"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCareNursePractitionerOrMD"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCareSocialWorker"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychologistOrPsychometrist"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCareOT"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCareRecreationTherapist"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCareAddictionCounsellor"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FormalCareDietician"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:NursingMedicalInterventions"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:NursingOneToOneCounselling"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:NursingCrisisIntervention"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:NursingFamilySupport"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:TreatmentIndividualTherapy"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:TreatmentGroupTherapy"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:TreatmentFamilyCoupleTherapy"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:TreatmentSelfHelpGroup"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionCommunityReIntegration"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionSocialFamilyFunctioning"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPsychosocialRehab"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionDetoxification"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlcoholDrugTreatment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionVocationalCounselling"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAngerMgmt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionEatingDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionBehaviouralMgmt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPostTraumaticStress"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPainMgmt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlternativeNonTraditionalTherapy"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AdherenceWithTreatmentsTherapiesPrograms"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ECT"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:NumberOfECTsSinceLastAssessment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:MechanicalRestraint"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ChairPreventsRising"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PhysicalManualRestraints"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToUnit"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToRoom"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SeclusionRoom"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Observation15MinIntervals"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Observation5MinIntervals"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForLessThan1Hr"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForMoreThan1Hr"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PsychICU"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityAccompaniedByStaff"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityNotAccompaniedByStaff"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Height"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Weight"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:WeightLoss"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:WeightGain"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:InsufficientFluid"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DecreaseInFood"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:BingeEating"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:UnrealisticFearOfWeightGain"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Fasting"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:Polydipsia"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FamilyRoles"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:NoConfidant"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FamilyOverwhelmedByPtIllness"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardFamily"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardPtOrStaff"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FamilyHostileTowardPt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:StaffFrustrationWithPt"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:FamilyRequireUnusualAmtOfStaffTime"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:EmploymentStatus"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IncreaseInLatenessAbsenteeism"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PoorProductivityDisruptivenessAtSchoolWork"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IntentToQuitWorkSchool"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PersistentUnemployment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:TradeOffs"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ParticipationInSocialActivities"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:VisitBySocialRelationFamily"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ContactWithSocialRelationFamily"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:HelpWithChildCare"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SupervisionForPersonalSafety"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:CrisisSupport"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:SupportWithADLIADLs"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PtExpressesPreferenceToReturnToCommunity"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PtHasSupportForDischarge"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ProjectedTimeToPlannedDischarge"));
      // No DischargedTo pair follows OverallChangeInCareNeeds in this builder. The DSM group comes
      // next directly, as in the quarterly list.
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:OverallChangeInCareNeeds"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMDisorderOfChildhood"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMDeliriumDementiaAmnesticOtherCogDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMMentalDisorderDueToMedicalCond"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMSubstanceRelatedDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMSchizophreniaOtherPsychoticDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMMoodDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMAnxietyDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMSomatoformDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMFactitiousDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMDissociativeDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMSexualGenderIdentityDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMEatingDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMSleepDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMImpulseControlDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMAdjustmentDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMPersonalityDisorder"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DSMNotApplicable"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeA"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeB"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeC"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeD"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeE"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeF"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PrimaryDiagnosis"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:IntellectualDisability"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:GAFScore"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PatientType"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:PrescribedMedications"));
      // The closing section keeps DaysInAlternativeLevelOfCareSinceLastAssessment and
      // TotalDaysAwayFromBed without admission or discharge tags, just as the quarterly builder
      // does.
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:DaysInAlternativeLevelOfCareSinceLastAssessment"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:TotalDaysAwayFromBed"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeA"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataA"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeB"));
      omhrs_ChangeInStatusAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataB"));
      // The wrappers are attached in the same key-then-elements order used everywhere else.
      omhrs_ChangeInStatusAssessment.Add(omhrs_ChangeInStatusAssessmentKeyElements);
      omhrs_ChangeInStatusAssessment.Add(omhrs_ChangeInStatusAssessmentElements);
      omhrs_RecordEntry.Add(omhrs_ChangeInStatusAssessment);
      root.Add(omhrs_RecordEntry);
      // Returns RecordEntry, one level below the local SubmissionContents root.
      return omhrs_RecordEntry;
    }
    /// <summary>
    /// Builds the short-stay tree, named for Z1 "7". Before the shared clinical tags it lists
    /// residence and health-card tags, demographics, income sources, payment responsibility,
    /// admission reasons and admission history, and it has no ReasonForAssessment. Later it adds
    /// HistoryOfMedicationAdherence and the discharge tags, has no RecentFalls, and leaves out
    /// DaysInAlternativeLevelOfCareSinceLastAssessment.
    /// </summary>
    private static XML_TagList createXML_TagList7()
    {
      XML_TagList root = new XML_TagList("omhrs:SubmissionContents");
      XML_TagList omhrs_RecordEntry = new XML_TagList("omhrs:RecordEntry");
      // ShortStayAssessment and its two wrappers equal the names initial assigns when Z1 is "7".
      XML_TagList omhrs_ShortStayAssessment = new XML_TagList("omhrs:ShortStayAssessment");
      XML_TagList omhrs_ShortStayAssessmentKeyElements = new XML_TagList("omhrs:ShortStayAssessmentKeyElements");
      XML_TagList omhrs_ShortStayAssessmentElements = new XML_TagList("omhrs:ShortStayAssessmentElements");
      // The same five key tags as every builder. Only the elements list differs in this kind.
      omhrs_ShortStayAssessmentKeyElements.Add(new XML_TagList("omhrs:RecordID"));
      omhrs_ShortStayAssessmentKeyElements.Add(new XML_TagList("omhrs:SubmissionType"));
      omhrs_ShortStayAssessmentKeyElements.Add(new XML_TagList("omhrs:ChartNumber"));
      omhrs_ShortStayAssessmentKeyElements.Add(new XML_TagList("omhrs:CaseRecordNumber"));
      omhrs_ShortStayAssessmentKeyElements.Add(new XML_TagList("omhrs:AssessmentReferenceDate"));
      // Four residence and health-card tags open the list, and UnitIdentifier comes fifth. In the
      // other assessment builders UnitIdentifier is the first non-key tag.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CountryOfResidence"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ProvinceTerritoryIssuingHealthCardNumber"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HCNStatus"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HealthCardNumber"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:UnitIdentifier"));
      // Six demographic tags, from Sex to Education, follow UnitIdentifier. BirthDate and
      // EstimatedBirthDate are separate tags placed side by side.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Sex"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BirthDate"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:EstimatedBirthDate"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MaritalStatus"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Language"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Education"));
      // Seven Income tags, ending with IncomeNoIncome, are followed by nine
      // ResponsibilityForPayment tags, ending with ResponsibilityForPaymentUnknown. Each is a
      // separate leaf.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomeEmployment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomeEmploymentInsurance"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomePension"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomeSocialAssistance"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomeDisabilityInsurance"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomeOther"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncomeNoIncome"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentProvinceTerritorialResponsibility"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentWorkersCompensationBoardWCBWSIB"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentOtherProvinceTerritoryResidentOfCanada"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentDeptOfVeteranAffairsDVA"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentFirstNationalAndInuitHealthBranchFNIHB"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentOtherRCMPCanadianArmedForcesFederalPenitentiaryInmateRefugee"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentCdnResidentSelfPay"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentOtherCountrySelfPay"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResponsibilityForPaymentUnknown"));
      // AboriginalOrigin and DateStayBeganAdmissionDate come next, followed by eight
      // ReasonForAdmission tags, ending with ReasonForAdmissionForensicAssessment.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AboriginalOrigin"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DateStayBeganAdmissionDate"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionThreatOrDangerToSelf"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionThreatOrDangerToOthers"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionInabilityToCareForSelfDueToMentalIllness"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionProblemWithAddictionDependency"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionSpecificPsychSymptoms"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionJusticeSystem"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionOther"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReasonForAdmissionForensicAssessment"));
      // Six residence and referral tags, from PostalCodeOfPatientsResidence to
      // ResidentialStability, are followed by six admission-history tags, from
      // NumberOfPsychAdmitsRecent to AgeAtFirstHospitalization.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PostalCodeOfPatientsResidence"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:WhoLivedWithAtAdmission"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AdmittedFrom"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:UsualResidentialStatus"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReferredFromFacilityNumber"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ResidentialStability"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NumberOfPsychAdmitsRecent"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NumberOfPsychAdmitsLifetime"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TimeSinceLastDischarge"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AmountOfTimeHospitalized"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ContactWithCommunityMentalHealth"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AgeAtFirstHospitalization"));
      // This builder alone has InpatientStatusAtTimeOfAdmission, which sits directly before
      // InpatientStatusAtTimeOfAssessment. From that point the capacity, police and symptom tags
      // line up with the other assessment builders.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:InpatientStatusAtTimeOfAdmission"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:InpatientStatusAtTimeOfAssessment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyConsentToTreatment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyManage"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyClinicalRecord"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CapacityCompetencyLegalGuardianSubstituteDecisionMaker"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForViolentBehaviour"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PoliceInterventionForNonviolentBehaviour"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FacialExpression"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Tearfulness"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DecreasedEnergy"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MadeNegativeStatements"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SelfDeprecation"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:GuiltShame"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Hopelessness"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:InflatedSelfWorth"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HyperArousal"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Irritability"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncreasedSociabilityOrHypersexuality"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PressuredSpeechRacingThoughts"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:LabileAffect"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FlatOrBluntedAffect"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AnxiousComplaints"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FearsPhobias"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ObsessiveThoughts"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CompulsiveBehaviour"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IntrusiveThoughtsFlashbacks"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:EpisodesOfPanic"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Hallucinations"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CommandHallucinations"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Delusions"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AbnormalThoughtProcessForm"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Anhedonia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:LossOfInterest"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:LackOfMotivation"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReducedInteraction"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HealthComplaints"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Anger"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:UnusualOrAbnormalPhysicalMovements"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Hygiene"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SleepProblems"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:InsightIntoMentalHealth"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Alcohol"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseInhalants"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseHallucinogens"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCocaineAndCrack"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseStimulants"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseOpiates"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SubstanceUseCannabis"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:WithdrawalSymptoms"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseConcerns"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseCriticismFromOthers"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseFeelingsOfGuilt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PatternsOfDrinkingOrOtherSubstanceUseNerves"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Smoking"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Gambling"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MostRecentSelfInjuriousAttempt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IntentOfAnySelfInjuriousAttemptWasToKillHimherself"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ConsideredPerformingASelfInjuriousAct"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FamilyCaregiverFriendOrStaffExpressesConcernThatPersonIsAtRiskForSelfInjury"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SuicidePlanInLast30DaysFormulatedASchemeToEndOwnLife"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ViolenceToOthers"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IntimidationOfOthersOrThreatenedViolence"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ViolentIdeation"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HistoryOfSexualViolenceOrAssaultAsPerpetrator"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsWandering"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsVerbalAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsPhysicalAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsSociallyInappropriateDisruptive"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsInappropriatePublicSexualBehaviour"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsResistsCare"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BehaviourSymptomsElopementAttemptsThreats"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ExtremeBehaviourDisturbance"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallShortTerm"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MemoryRecallProcedural"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CognitiveSkillsForDailyDecisionMaking"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsEasilyDistracted"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsAlteredPerception"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsDisorganizedSpeech"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsRestlessness"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsLethargy"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IndicatorsMentalFunctionVariesOverTheDay"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CognitiveDecline"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ADLHygiene"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ADLWalking"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ADLWheeling"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ADLToiletUse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ADLEating"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IADLMealPrep"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingMeds"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IADLTransportation"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IADLManagingFinances"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IADLPhoneUse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Stamina"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ADLDecline"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Hearing"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Vision"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MakingSelfUnderstood"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Headache"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DizzinessVertigo"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ShortnessOfBreath"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ChestPainPressure"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BlurredVision"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DryMouth"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncreaseOrDecreaseInNormalAppetite"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DifficultyUrinating"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Nausea"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Vomiting"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Constipation"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Diarrhea"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DaytimeDrowsinessSedation"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FatigueWeakness"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ImpairedBalanceAtaxia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:EmergentConditions"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Edema"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Akathisia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Dyskinesia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Tremor"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Rigidity"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SlowShufflingGait"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Bradykinesia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Dystonia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SexualFunctioning"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SelfReportedHealth"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ChewingSwallowing"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MajorSkinProblems"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:OtherSkinConditions"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FootProblems"));
      // Falls goes straight to PainFrequency here, as in the quarterly builder. This list has no
      // RecentFalls.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Falls"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PainFrequency"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PainIntensity"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BladderContinence"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BowelContinence"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType1"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DiabetesType2"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ChronicObstructivePulmonaryDisease"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CongestiveHeartFailure"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ChronicRenalFailureWithDialysis"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HIV"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HepatitisC"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode1"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode2"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode3"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode4"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode5"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ICD10CACode6"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SeriousAccidentOrPhysicalImpairment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DistressedAboutHealthOfAnotherPerson"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DeathOfCloseFamilyMemberOrFriend"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ChildCustodyIssuesBirthOfAdoptionOfChild"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ConflictLadenOrSeveredRelationshipIncludingDivorce"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FailedOrDroppedOutOfEducationProgram"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MajorLossOfIncomeOrSeriousEconomicHardshipDueToPoverty"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ReviewHearing"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ImmigrationIncludingRefugeeStatus"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:LivedInWarZoneOrAreaOfViolentConflictCombatantOrCivilian"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:WitnessedSevereAccidentDisasterTerrorismViolenceOrAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:VictimOfCrime"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:VictimOfSexualAssaultOrAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:VictimOfPhysicalAssaultOrAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:VictimOfEmotionalAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ParentalAbuseOfAlcoholOrDrugs"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:LifeEventCausesSenseOfHorrorOrIntenseFear"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsHistoryOfAbuse"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:OtherIndicatorsFearfulOfOthers"));
      // HistoryOfMedicationAdherence appears only in this builder. It sits just before
      // MedicalRefusal, so this medication group has six tags instead of five.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HistoryOfMedicationAdherence"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MedicalRefusal"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PastMedicationSideEffects"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IntentionalMisuseOfMedication"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AcuteControlMedications"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AllergyToDrugs"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychiatrist"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCareNursePractitionerOrMD"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCareSocialWorker"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCarePsychologistOrPsychometrist"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCareOT"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCareRecreationTherapist"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCareAddictionCounsellor"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FormalCareDietician"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NursingMedicalInterventions"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NursingOneToOneCounselling"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NursingCrisisIntervention"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NursingFamilySupport"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TreatmentIndividualTherapy"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TreatmentGroupTherapy"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TreatmentFamilyCoupleTherapy"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TreatmentSelfHelpGroup"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionCommunityReIntegration"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionSocialFamilyFunctioning"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPsychosocialRehab"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionDetoxification"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlcoholDrugTreatment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionVocationalCounselling"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAngerMgmt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionEatingDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionBehaviouralMgmt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPostTraumaticStress"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionPainMgmt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FocusOfInterventionAlternativeNonTraditionalTherapy"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AdherenceWithTreatmentsTherapiesPrograms"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ECT"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NumberOfECTsSinceLastAssessment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:MechanicalRestraint"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ChairPreventsRising"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PhysicalManualRestraints"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToUnit"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ConfinementToRoom"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SeclusionRoom"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Observation15MinIntervals"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Observation5MinIntervals"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForLessThan1Hr"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ObservationConstantForMoreThan1Hr"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PsychICU"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityAccompaniedByStaff"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AuthorizedActivitiesOutsideFacilityNotAccompaniedByStaff"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Height"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Weight"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:WeightLoss"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:WeightGain"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:InsufficientFluid"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DecreaseInFood"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:BingeEating"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:UnrealisticFearOfWeightGain"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Fasting"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:Polydipsia"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FamilyRoles"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:NoConfidant"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FamilyOverwhelmedByPtIllness"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardFamily"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PtHostileTowardPtOrStaff"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FamilyHostileTowardPt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:StaffFrustrationWithPt"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:FamilyRequireUnusualAmtOfStaffTime"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:EmploymentStatus"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IncreaseInLatenessAbsenteeism"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PoorProductivityDisruptivenessAtSchoolWork"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IntentToQuitWorkSchool"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PersistentUnemployment"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TradeOffs"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ParticipationInSocialActivities"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:VisitBySocialRelationFamily"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ContactWithSocialRelationFamily"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:HelpWithChildCare"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SupervisionForPersonalSafety"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:CrisisSupport"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:SupportWithADLIADLs"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PtExpressesPreferenceToReturnToCommunity"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PtHasSupportForDischarge"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ProjectedTimeToPlannedDischarge"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:OverallChangeInCareNeeds"));
      // DischargedTo and DischargedToFacilityNumber follow OverallChangeInCareNeeds, the same
      // position they have in the discharge builder.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DischargedTo"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DischargedToFacilityNumber"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMDisorderOfChildhood"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMDeliriumDementiaAmnesticOtherCogDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMMentalDisorderDueToMedicalCond"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMSubstanceRelatedDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMSchizophreniaOtherPsychoticDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMMoodDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMAnxietyDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMSomatoformDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMFactitiousDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMDissociativeDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMSexualGenderIdentityDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMEatingDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMSleepDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMImpulseControlDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMAdjustmentDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMPersonalityDisorder"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DSMNotApplicable"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeA"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeB"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AxisIDSMIVCodeC"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeD"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeE"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AxisIIDSMIVCodeF"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PrimaryDiagnosis"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:IntellectualDisability"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:GAFScore"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PatientType"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:PrescribedMedications"));
      // AdmittedViaED is followed directly by DischargeDate and DischargeReason. Unlike the
      // discharge builder, there is no DaysInAlternativeLevelOfCareSinceLastAssessment between
      // them.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:AdmittedViaED"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DischargeDate"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:DischargeReason"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:TotalDaysAwayFromBed"));
      // The same closing code-and-data pairs, lettered A and B, as the other assessment builders.
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeA"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataA"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ProjectCodeB"));
      omhrs_ShortStayAssessmentElements.Add(new XML_TagList("omhrs:ProjectDataB"));
      // The key group is attached first and the elements group second.
      omhrs_ShortStayAssessment.Add(omhrs_ShortStayAssessmentKeyElements);
      omhrs_ShortStayAssessment.Add(omhrs_ShortStayAssessmentElements);
      omhrs_RecordEntry.Add(omhrs_ShortStayAssessment);
      root.Add(omhrs_RecordEntry);
      return omhrs_RecordEntry;
    }
    /// <summary>
    /// Builds the medication tree, named for Z1 "8". It uses the same five key tags as the
    /// assessments but only six element tags. It also has the same SubmissionContents root and
    /// returns the RecordEntry in the same way.
    /// </summary>
    private static XML_TagList createXML_TagList8()
    {
      XML_TagList root = new XML_TagList("omhrs:SubmissionContents");
      XML_TagList omhrs_RecordEntry = new XML_TagList("omhrs:RecordEntry");
      // The node and wrapper names drop the word Assessment, matching what initial assigns for Z1
      // "8".
      XML_TagList omhrs_Medication = new XML_TagList("omhrs:Medication");
      XML_TagList omhrs_MedicationKeyElements = new XML_TagList("omhrs:MedicationKeyElements");
      XML_TagList omhrs_MedicationElements = new XML_TagList("omhrs:MedicationElements");
      // The key tags are the same as in every other builder, AssessmentReferenceDate included,
      // even though this kind is not itself named an assessment.
      omhrs_MedicationKeyElements.Add(new XML_TagList("omhrs:RecordID"));
      omhrs_MedicationKeyElements.Add(new XML_TagList("omhrs:SubmissionType"));
      omhrs_MedicationKeyElements.Add(new XML_TagList("omhrs:ChartNumber"));
      omhrs_MedicationKeyElements.Add(new XML_TagList("omhrs:CaseRecordNumber"));
      omhrs_MedicationKeyElements.Add(new XML_TagList("omhrs:AssessmentReferenceDate"));
      // Six medication tags, ending with Discontinued. This kind has none of the clinical tags the
      // assessment builders share.
      omhrs_MedicationElements.Add(new XML_TagList("omhrs:DrugIdentificationNumberDIN"));
      omhrs_MedicationElements.Add(new XML_TagList("omhrs:MedicationDose"));
      omhrs_MedicationElements.Add(new XML_TagList("omhrs:Form"));
      omhrs_MedicationElements.Add(new XML_TagList("omhrs:Frequency"));
      omhrs_MedicationElements.Add(new XML_TagList("omhrs:PRN"));
      omhrs_MedicationElements.Add(new XML_TagList("omhrs:Discontinued"));
      // Key group first, then elements, as in the assessment builders.
      omhrs_Medication.Add(omhrs_MedicationKeyElements);
      omhrs_Medication.Add(omhrs_MedicationElements);
      omhrs_RecordEntry.Add(omhrs_Medication);
      root.Add(omhrs_RecordEntry);
      // Returns the RecordEntry rather than the local root, as every builder in this class does.
      return omhrs_RecordEntry;
    }
    /// <summary>
    /// Builds a detached RecordEntry subtree: RecordEntry, then the assessment element, then the
    /// key wrapper with five fixed elements, then, unless X2 is "D", an elements wrapper filled
    /// from the RecordSpec. Names come from the properties set by initial, and values come from
    /// GetValue. For example, Z1 "4", X1 "000123" and X2 "A" produce omhrs:QuarterlyAssessment
    /// under omhrs:RecordEntry. Its key wrapper holds RecordID "123" and SubmissionType "A", and an
    /// elements wrapper follows. Each call returns new nodes.
    /// </summary>
    public XmlNode ToXML_Node()
    {
      // A new XmlDocument is created on every call and owns every node built here, including the
      // returned one. A caller that appends the result to its own XmlDocument must first import
      // it, for example with ImportNode, because XmlNode.AppendChild rejects a node that belongs
      // to another document.
      XmlDocument XmlDoc = new XmlDocument();
      XmlNode ItemRecord = null;
      XmlNode XML_Assessment = null;
      XmlNode XML_Key = null;
      XmlNode XML_KeyElement = null;
      XmlNode XmlNode = null;

      // The outermost name is fixed and does not depend on Z1. It is the same RecordEntry name
      // that the static builders return. The omhrs prefix in it is bound to XML_Namespace.
      ItemRecord = XmlDoc.CreateNode(XmlNodeType.Element, "omhrs:RecordEntry", XML_Namespace);
      // Assessment and AssessmentKey both come from initial, so the two wrappers always belong to
      // the same kind. For Z1 "7" they are omhrs:ShortStayAssessment and
      // omhrs:ShortStayAssessmentKeyElements. CreateNode takes the prefix from the part of the
      // name before the colon.
      XML_Assessment = XmlDoc.CreateNode(XmlNodeType.Element, this.Assessment, XML_Namespace);
      XML_Key = XmlDoc.CreateNode(XmlNodeType.Element, this.AssessmentKey, XML_Namespace);
      // The key elements are created in a fixed order: RecordID, SubmissionType, ChartNumber,
      // CaseRecordNumber, AssessmentReferenceDate. The static builders give their key groups the
      // same order, and moving these blocks changes the order in the output.
      XML_KeyElement = XmlDoc.CreateNode(XmlNodeType.Element, "omhrs:RecordID", XML_Namespace);
      // The pattern is anchored at the start, so only a leading run of zeros is removed. For
      // example, "000123" becomes "123" and "100" stays "100". "0000" becomes an empty string, and
      // " 012" keeps its zero because the leading space stops the match.
      XML_KeyElement.InnerText = Regex.Replace(this.GetValue("X1"), "^0*", "");
      // ImportNode with deep set to true appends a copy. The node created above stays detached,
      // which is why the same XML_KeyElement variable can be pointed at a new node for each key
      // field.
      XML_Key.AppendChild(XmlDoc.ImportNode(XML_KeyElement, true));
      XML_KeyElement = XmlDoc.CreateNode(XmlNodeType.Element, "omhrs:SubmissionType", XML_Namespace);
      // SubmissionType is copied from X2 exactly as returned, with no trimming or zero stripping.
      // The same X2 value later decides whether the elements wrapper is written at all.
      XML_KeyElement.InnerText = this.GetValue("X2");
      XML_Key.AppendChild(XmlDoc.ImportNode(XML_KeyElement, true));
      XML_KeyElement = XmlDoc.CreateNode(XmlNodeType.Element, "omhrs:ChartNumber", XML_Namespace);
      // ChartNumber comes from X30 as returned. Unlike the non-key fields below, key fields are
      // written even when blank, so an empty or all-space value still produces the element with
      // that text inside.
      XML_KeyElement.InnerText = this.GetValue("X30");
      XML_Key.AppendChild(XmlDoc.ImportNode(XML_KeyElement, true));
      XML_KeyElement = XmlDoc.CreateNode(XmlNodeType.Element, "omhrs:CaseRecordNumber", XML_Namespace);
      // CaseRecordNumber comes from AA3. Unlike RecordID, its leading zeros are kept, so "000045"
      // stays "000045" in the output.
      XML_KeyElement.InnerText = this.GetValue("AA3");
      XML_Key.AppendChild(XmlDoc.ImportNode(XML_KeyElement, true));
      XML_KeyElement = XmlDoc.CreateNode(XmlNodeType.Element, "omhrs:AssessmentReferenceDate", XML_Namespace);
      // AssessmentReferenceDate is written exactly as GetValue returns field A1. No date parsing
      // or reformatting happens here, so the output carries whatever text form the source field
      // holds.
      XML_KeyElement.InnerText = this.GetValue("A1");
      XML_Key.AppendChild(XmlDoc.ImportNode(XML_KeyElement, true));
      // The key wrapper is appended first, so it comes before the elements wrapper inside the
      // assessment element. Only a copy is attached; XML_Key itself stays detached.
      XML_Assessment.AppendChild(XmlDoc.ImportNode(XML_Key, true));
      // Ordinal string inequality: only an uppercase "D" with nothing around it suppresses the
      // elements wrapper, while "d" or "D " still get one. For a "D" record the assessment element
      // ends up holding only the key wrapper.
      if (this.GetValue("X2") != "D")
      {
        // The wrapper is created before the loop and appended after it even when no field passes
        // the filters. A non-"D" record whose non-key fields are all blank therefore still carries
        // an empty elements wrapper.
        XmlNode = XmlDoc.CreateNode(XmlNodeType.Element, AssessmentElements, XML_Namespace);
        // Visits every entry in the spec's FieldSpecs. Output elements appear in the order this
        // enumeration yields them. The pair's key is never used; only the FieldSpec value's
        // ElementID and XML_Tag matter.
        foreach (KeyValuePair<string, FieldSpec> keyValuePair in this.AssessmentSpec.FieldSpecs)
        {
          // Skips the IDs already written as key fields, plus Z1, which only chose the kind.
          // Wrapping both the list and the ID in commas forces a whole-ID match. For example,
          // ",X3," is not found in the list even though "X30" is, so X3 is still emitted, while
          // ",A1," is found and skipped.
          if (",Z1,X1,X2,X30,AA3,A1,".IndexOf("," + keyValuePair.Value.ElementID + ",") < 0)
          {
            // The value is fetched by the same ElementID that was just checked against the
            // exclusion list. The IDs in the spec must therefore match those GetValue understands.
            string elementContent = GetValue(keyValuePair.Value.ElementID);
            // Only the test is trimmed; the written text is not. "   " is dropped, while "  7 "
            // produces an element whose text is "  7 " with its spaces. Key fields above skip this
            // test and are always written.
            if (elementContent.Trim().Length > 0)
            {
              // The element name is the spec's XML_Tag, in XML_Namespace. If two FieldSpecs share
              // an XML_Tag, both values are written as sibling elements with that name, since
              // nothing here checks for repeated tags.
              XML_KeyElement = XmlDoc.CreateNode(XmlNodeType.Element, keyValuePair.Value.XML_Tag, XML_Namespace);
              XML_KeyElement.InnerText = elementContent;
              // A copy goes into the elements wrapper, which leaves XML_KeyElement free to be
              // reassigned for the next field.
              XmlNode.AppendChild(XmlDoc.ImportNode(XML_KeyElement, true));
            }
          }
        }
        // Appended after the key wrapper, so it always comes second inside the assessment element,
        // in the same key-then-elements order the static builders use.
        XML_Assessment.AppendChild(XmlDoc.ImportNode(XmlNode, true));
      }
      // Only at this point is the assessment copied under RecordEntry. Everything before this
      // built detached nodes, and this deep import brings along the key wrapper and, when present,
      // the elements wrapper.
      ItemRecord.AppendChild(XmlDoc.ImportNode(XML_Assessment, true));

      // The returned node has no parent, and its OwnerDocument is the local XmlDoc. A caller can
      // serialize it directly or import it into another document before attaching it.
      return ItemRecord;
    }
  }
}

/*
 * Runs a set of NACRS_EditMethods2013 warning edits over problem codes, intervention codes,
 * gestational age, project 150 dates, and registration, assessment, intervention, disposition and
 * left-ED timestamps. Each rule either raises its warning with messages.Create, passing the fields
 * involved, or records the rule's key with AddNotApplicableMessageKey. Rules over repeating fields
 * have a public wrapper and a private Check method: the wrapper picks one occurrence or walks them
 * all, and the Check method returns true only when it raised the warning. Most rules skip some
 * ambulatory module levels, and which levels are skipped differs from rule to rule.
 */
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.EditsRules
{
  public partial class NACRS_EditMethods2013 : NACRS_EditMethodsBase
  {
      
    /// <summary>
    /// occurrenceNumber is 1-based: a positive value checks only problemCodes[occurrenceNumber - 1]
    /// and must not exceed the list count, zero checks every code, and a negative value does
    /// nothing and records no message or key.
    /// </summary>
    public override void ProblemCode_W45a06(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber,List<IFieldEdit> problemCodes)
    {
	    if (occurrenceNumber > 0)
	    {
			 CheckProblemCode_W45a06(messages, ambulatoryModuleLevel, problemCodes[occurrenceNumber - 1], problemCodes);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    // Stops at the first code that raises W45a06, so at most one W45a06 message comes from
		    // one call. Each earlier code that did not fire has already added the not-applicable
		    // key.
		    foreach (IFieldEdit problemCode in problemCodes)
		    {
			    if (CheckProblemCode_W45a06(messages, ambulatoryModuleLevel, problemCode, problemCodes))
			    {
				    break;
			    }
		    }
	    }
    }

    /// <summary>
    /// Raises W45a06 for the given code when another "O" code in the same list has a different
    /// one-character piece at SubString(5, 1) and neither piece is "1" or "2". Returns true on the
    /// first such pair, after scanning the others in list order.
    /// </summary>
    private bool CheckProblemCode_W45a06(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
    {
	    // Levels ED1, ED2 and CLT never fire. The length guard of at least 6 keeps the
	    // SubString(5, 1) read inside the value, and only codes whose first character is "O"
	    // qualify.
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" &&
	        problemCode.ValidateValue.Length >= 6 && problemCode.Left(1) == "O")
	    {
		    string firstLetter = problemCode.SubString(5, 1);
		    bool messageFound = false;
		    foreach (IFieldEdit problemCode2 in problemCodes)
		    {
			    // IFieldEdit is an interface, so != compares references: a second field holding
			    // the same text still counts as another code, and only the very same field object
			    // is skipped.
			    if (problemCode2 != problemCode &&
			        problemCode2.Left(1) == "O" &&
			        problemCode2.ValidateValue.Length >= 6)
			    {
				    string firstLetter2 = problemCode2.SubString(5, 1);
				    if (firstLetter != firstLetter2)
				    {
					    messageFound = true;
					    // Example: pieces "3" and "4" raise the warning; "1" against "4", or "4"
					    // against "2", do not. If the checked code's own piece is "1" or "2", no
					    // pair can fire and the method ends with the not-applicable key.
					    if (firstLetter == "1" || firstLetter == "2" || firstLetter2 == "1" || firstLetter2 == "2")
					    {
						    messageFound = false;
					    }

					    if (messageFound)
					    {
						    // The other code is passed first and the checked code second.
						    messages.Create("W45a06", problemCode2, problemCode);
						    return true;
					    }
				    }

			    }
		    }
	    }
	    // Reached when the level is excluded, the code fails the "O" or length test, or no
	    // qualifying pair exists.
	    messages.AddNotApplicableMessageKey("W45a06");
	    return false;
    }

    /// <summary>
    /// Same occurrence pattern as the other wrappers, except that mainProblem stays the same for
    /// every call and only the intervention code changes; a negative occurrenceNumber does nothing.
    /// </summary>
    public override void InterventionCode_W4602(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit mainProblem, List<IFieldEdit> interventionCodes)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckInterventionCode_W4602(messages, ambulatoryModuleLevel, mainProblem, interventionCodes[occurrenceNumber - 1]);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    foreach (IFieldEdit interventionCode in interventionCodes)
		    {
			    if (CheckInterventionCode_W4602(messages, ambulatoryModuleLevel, mainProblem, interventionCode))
			    {
				    break;
			    }
		    }
	    }
    }

    /// <summary>
    /// Raises W4602 when the main problem starts with "O00" and the intervention's first five
    /// characters are one of the six listed prefixes; levels ED1, ED2 and CLT never fire.
    /// </summary>
    private bool CheckInterventionCode_W4602(IMessages messages, string ambulatoryModuleLevel, IFieldEdit mainProblem, IFieldEdit interventionCode)
    {
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
	    {
		    string interventionCode5 = interventionCode.Left(5);
		    if (mainProblem.Left(3) == "O00")
		    {
			    // Only the first five characters are compared, so any longer code with one of
			    // these prefixes matches.
			    if (interventionCode5 == "1RD89" || interventionCode5 == "1RF52" || interventionCode5 == "1RF56" ||
			        interventionCode5 == "1RF80" || interventionCode5 == "1RF87" || interventionCode5 == "1RF89")
			    {
				    // The main problem is passed first and the intervention second.
				    messages.Create("W4602", mainProblem, interventionCode);
				    return true; 
			    }
		    }
	    }

	    messages.AddNotApplicableMessageKey("W4602");
	    return false;
    }

    /// <summary>
    /// A positive occurrenceNumber checks only that intervention against the whole list; zero
    /// checks each in turn and stops at the first warning.
    /// </summary>
    public override void InterventionCode_W4603(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckInterventionCode_W4603(messages, ambulatoryModuleLevel, interventionCodes[occurrenceNumber - 1], interventionCodes);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    foreach (IFieldEdit interventionCode in interventionCodes)
		    {
			    if (CheckInterventionCode_W4603(messages, ambulatoryModuleLevel, interventionCode, interventionCodes))
			    {
				    break;
			    }
		    }
	    }
    }

    /// <summary>
    /// Raises W4603 when the intervention has one of the three listed prefixes and no code in the
    /// whole list, the checked one included, starts with "3IP10VX". Levels ED1, ED2 and CLT never
    /// fire.
    /// </summary>
    private bool CheckInterventionCode_W4603(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionCode, List<IFieldEdit> interventionCodes)
    {
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
	    {
		    if (interventionCode.Left(5) == "1IJ50" ||
		        interventionCode.Left(9) == "1IJ57GQFV" ||
		        interventionCode.Left(9) == "1IJ57GQGX")
		    {
			    // msgFound becomes true when a "3IP10VX" code is present, and that presence
			    // suppresses the warning. Example: "1IJ50..." alone fires; "1IJ50..." together
			    // with "3IP10VX..." does not.
			    bool msgFound = false;
			    foreach (IFieldEdit interventionCode2 in interventionCodes)
			    {
				    if (interventionCode2.Left(7) == "3IP10VX")
				    {
					    msgFound = true;
				    }
			    }
			    if (msgFound == false)
			    {
				    messages.Create("W4603",interventionCode);
				    return true;
			    }
		    }
	    }
	    messages.AddNotApplicableMessageKey("W4603");
	    return false;
    }

    public override void InterventionCode_W47a01(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckInterventionCode_W47a01(messages, ambulatoryModuleLevel, interventionCodes[occurrenceNumber - 1], interventionCodes);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    foreach (IFieldEdit interventionCode in interventionCodes)
		    {
			    if (CheckInterventionCode_W47a01(messages, ambulatoryModuleLevel, interventionCode, interventionCodes))
			    {
				    break;
			    }
		    }
	    }
    }

    /// <summary>
    /// Raises W47a01 when the whole list holds more than one code from the five listed
    /// five-character prefixes. The result depends only on the list, so every call with the same
    /// list gives the same outcome, and the zero-occurrence loop is decided by its first call.
    /// </summary>
    private bool CheckInterventionCode_W47a01(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionCode, List<IFieldEdit> interventionCodes)
    {
	    List<IFieldEdit> instanceInterventionCodes = new List<IFieldEdit>();
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT")
	    {
		    int q1Count = 0;
		    int q2Count = 0;
		    int q3Count = 0;
		    int q4Count = 0;
		    int q5Count = 0;

		    // Each matching code is also collected in list order so that the warning can point to
		    // all of them.
		    foreach (IFieldEdit interventionCode2 in interventionCodes)
		    {
			    switch (interventionCode2.Left(5))
			    {
				    case "1SC74":
					    q1Count++;
					    instanceInterventionCodes.Add(interventionCode2);
					    break;
				    case "1SC75":
					    q2Count++;
					    instanceInterventionCodes.Add(interventionCode2);
					    break;
				    case "1SC80":
					    q3Count++;
					    instanceInterventionCodes.Add(interventionCode2);
					    break;
				    case "1SC89":
					    q4Count++;
					    instanceInterventionCodes.Add(interventionCode2);
					    break;
				    case "1SE89":
					    // Unlike the other four counters, this one is set to 1 rather than
					    // incremented, so any number of "1SE89" codes adds only 1 to the sum.
					    q5Count = 1;
					    instanceInterventionCodes.Add(interventionCode2);
					    break;
			    }
		    }

		    // Example: one "1SC74" plus one "1SE89" sums to 2 and fires; two "1SC74" sum to 2 and
		    // fire; two "1SE89" alone sum to 1 and do not fire.
		    if (q1Count + q2Count + q3Count + q4Count+ q5Count > 1)
		    {
			    messages.Create("W47a01",instanceInterventionCodes.ToArray());
			    return true;
		    }
	    }
	    messages.AddNotApplicableMessageKey("W47a01");
	    return false;
    }

    /// <summary>
    /// Single-field rule with no occurrence handling. Levels ED1 and ED2 are skipped, but CLT is
    /// checked here, unlike in the problem and intervention rules above.
    /// </summary>
    public override void GestationalAge_W7301(IMessages messages, string ambulatoryModuleLevel, IFieldEdit gestationalAge)
    {
	    // An empty value skips the range test and records the not-applicable key.
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && 
	        gestationalAge.ValidateValue.Length > 0)
	    {
		    int tempGestationalAge = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
		    // Accepted range is 4 to 24 inclusive: 3 and 25 fire, while 4 and 24 do not.
		    if (tempGestationalAge < 4 || tempGestationalAge > 24)
		    {
			    messages.Create("W7301",gestationalAge);
			    return;
		    }
	    }
	    messages.AddNotApplicableMessageKey("W7301");
    }

    /// <summary>
    /// The eleven project lists are parallel: entry i of each belongs to the same project
    /// occurrence. interventionDates is always passed whole, because the occurrence's project field
    /// 2 picks the date from it.
    /// </summary>
    public override void ProjectField17_W162a07(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
	    List<IFieldEdit> projectFields2, List<IFieldEdit> projectFields16, List<IFieldEdit> projectFields17,
	    List<IFieldEdit> projectFields18, List<IFieldEdit> projectFields19, List<IFieldEdit> projectFields20, 
	    List<IFieldEdit> projectFields21, List<IFieldEdit> projectFields22, List<IFieldEdit> projectFields23,
	    List<IFieldEdit> projectFields24, List<IFieldEdit> interventionDates)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckProjectField17_W162a07(messages, ambulatoryModuleLevel, projectNumbers[occurrenceNumber - 1],
			    projectFields2[occurrenceNumber - 1],
			    projectFields16[occurrenceNumber - 1], projectFields17[occurrenceNumber - 1],
			    projectFields18[occurrenceNumber - 1],
			    projectFields19[occurrenceNumber - 1], projectFields20[occurrenceNumber - 1], projectFields21[occurrenceNumber - 1],
			    projectFields22[occurrenceNumber - 1], projectFields23[occurrenceNumber - 1], projectFields24[occurrenceNumber - 1],
			    interventionDates);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    // In the all-occurrences loop each project's own OccurrenceNumber - 1 indexes the
		    // other lists, so those lists must be ordered by that 1-based number.
		    foreach (IFieldEdit projectNumber in projectNumbers)
		    {
			    if (CheckProjectField17_W162a07(messages, ambulatoryModuleLevel, projectNumber,
				    projectFields2[projectNumber.OccurrenceNumber - 1],
				    projectFields16[projectNumber.OccurrenceNumber - 1], projectFields17[projectNumber.OccurrenceNumber - 1],
				    projectFields18[projectNumber.OccurrenceNumber - 1],
				    projectFields19[projectNumber.OccurrenceNumber - 1], projectFields20[projectNumber.OccurrenceNumber - 1],
				    projectFields21[projectNumber.OccurrenceNumber - 1],
				    projectFields22[projectNumber.OccurrenceNumber - 1], projectFields23[projectNumber.OccurrenceNumber - 1],
				    projectFields24[projectNumber.OccurrenceNumber - 1],
				    interventionDates))
			    {
				    break;
			    }
		    }
	    }
    }

	/// <summary>
	/// Raises W162a07 for project "150" with field 16 equal to "1" when the date built from fields
	/// 17 to 24 and the intervention date selected by field 2 are more than one year apart by
	/// DateDiffYears. Levels ED1 and ED2 never fire.
	/// </summary>
	private bool CheckProjectField17_W162a07(IMessages messages, string ambulatoryModuleLevel, IFieldEdit projectNumber, IFieldEdit projectField2,
	    IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19,
	    IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23,
	    IFieldEdit projectField24, List<IFieldEdit> interventionDates)
    {
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
	        projectNumber.ValidateValue == "150" && projectField16.ValidateValue == "1")
	    {
		    // GetProject150_OtherDate combines fields 17 to 24 into one date string, and nothing
		    // further is checked unless that string passes IsDate.
		    string palliativeCareDate = GetProject150_OtherDate(projectField17, projectField18, projectField19, projectField20,
			    projectField21, projectField22, projectField23, projectField24);

		    if (cCommonMethods.IsDate(palliativeCareDate))
		    {
			    string interventionDate = "";
			    // Field 2 is read as a zero-based index into interventionDates, while occurrence
			    // numbers elsewhere are 1-based: "2" reads the third entry, and "M" is mapped to
			    // the first entry.
			    int instanceIndex = cCommonMethods.ParseInteger(projectField2.ValidateValue);
			    if (projectField2.ValidateValue == "M")
			    {
				    instanceIndex = 0;
			    }

			    // The bounds and null check keep the lookup in range; when it fails,
			    // interventionDate keeps its initial value, which must still pass IsDate before
			    // any year difference is computed.
			    if (instanceIndex >= 0 && instanceIndex < interventionDates.Count &&
			        interventionDates[instanceIndex] != null)
			    {
				    interventionDate = interventionDates[instanceIndex].ValidateValue;
			    }

			    // The argument order is the built date first and the intervention date second, and
			    // only a DateDiffYears result above 1 fires, so a result of exactly 1 does not.
			    if (cCommonMethods.IsDate(interventionDate) && cCommonMethods.DateDiffYears(palliativeCareDate, interventionDate) > 1)
			    {
				    messages.Create("W162a07",projectNumber, projectField2, projectField16, projectField17, projectField18, projectField19,
					    projectField20, projectField21, projectField22, projectField23, projectField24, interventionDates[instanceIndex]);
				    return true;
			    }
		    }
	    }
	    messages.AddNotApplicableMessageKey("W162a07");
	    return false;
    }

    /// <summary>
    /// A positive occurrenceNumber checks only that start date and time; zero checks each start
    /// date with the time at its own OccurrenceNumber - 1 and stops at the first warning.
    /// </summary>
    public override void InterventionStartDate_W10901(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionStartDates,
	    List<IFieldEdit> interventionStartTimes, IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckInterventionStartDate_W10901(messages, ambulatoryModuleLevel, interventionStartDates[occurrenceNumber - 1],
			    interventionStartTimes[occurrenceNumber - 1], registrationDate, registrationTime);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    foreach (IFieldEdit interventionStartDate in interventionStartDates)
		    {
			    if (CheckInterventionStartDate_W10901(messages, ambulatoryModuleLevel,interventionStartDate,
				    interventionStartTimes[interventionStartDate.OccurrenceNumber - 1], registrationDate, registrationTime))
			    {
				    break;
			    }
		    }
	    }
    }

	/// <summary>
	/// Fires when all four values are a valid date or time and DateDiffCompare of the intervention
	/// "date time" string against the registration "date time" string is above zero. Levels ED1 and
	/// ED2 never fire.
	/// </summary>
	private bool CheckInterventionStartDate_W10901(IMessages messages, string ambulatoryModuleLevel, IFieldEdit interventionStartDate, IFieldEdit interventionStartTime,
	    IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
	        cCommonMethods.IsDate(interventionStartDate.ValidateValue) && cCommonMethods.IsTime(interventionStartTime.ValidateValue) &&
	        cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsTime(registrationTime.ValidateValue) &&
	        cCommonMethods.DateDiffCompare(interventionStartDate.ValidateValue + " " + interventionStartTime.ValidateValue,
		        registrationDate.ValidateValue + " " + registrationTime.ValidateValue) > 0)
	    {
		    messages.Create("W10901", interventionStartTime, interventionStartDate, registrationDate, registrationTime);
		    return true;
	    }
	    messages.AddNotApplicableMessageKey("W10901");
	    return false;
    }

    /// <summary>
    /// Applies at every module level. All four values must be a valid date or time, and the rule
    /// fires when DateDiffCompare of the assessment date and time against the disposition date and
    /// time is below zero.
    /// </summary>
    public override void DispositionDate_W11401(IMessages messages, string ambulatoryModuleLevel,IFieldEdit PhysicianInitialAssessmentDate,
	    IFieldEdit PhysicianInitialAssessmentTime, IFieldEdit DispositionDate, IFieldEdit DispositionTime)
    {
	    if (cCommonMethods.IsDate(PhysicianInitialAssessmentDate.ValidateValue) &&
	        cCommonMethods.IsTime(PhysicianInitialAssessmentTime.ValidateValue) &&
	        cCommonMethods.IsDate(DispositionDate.ValidateValue) && cCommonMethods.IsTime(DispositionTime.ValidateValue) &&
	        cCommonMethods.DateDiffCompare(PhysicianInitialAssessmentDate.ValidateValue + " " + PhysicianInitialAssessmentTime.ValidateValue,
		        DispositionDate.ValidateValue + " " + DispositionTime.ValidateValue) < 0)
	    {
		    messages.Create("W11401", PhysicianInitialAssessmentDate, PhysicianInitialAssessmentTime, DispositionDate, DispositionTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11401");
    }

	/// <summary>
	/// Date-only companion to W11401: it needs both dates valid and at least one time invalid, so
	/// for one record only one of the two rules can fire. It compares the bare dates with
	/// DateDiffCompare.
	/// </summary>
	public override void DispositionDate_W11402(IMessages messages, string ambulatoryModuleLevel,IFieldEdit physicianInitialAssessmentDate,
		IFieldEdit physicianInitialAssessmentTime, IFieldEdit dispositionDate, IFieldEdit dispositionTime)
    {
	    if (cCommonMethods.IsDate(physicianInitialAssessmentDate.ValidateValue) &&cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
	        (!cCommonMethods.IsTime(dispositionTime.ValidateValue) || !cCommonMethods.IsTime(physicianInitialAssessmentTime.ValidateValue)) &&
	        cCommonMethods.DateDiffCompare(physicianInitialAssessmentDate.ValidateValue,dispositionDate.ValidateValue) < 0)
	    {
		    messages.Create("W11402", physicianInitialAssessmentDate, physicianInitialAssessmentTime, dispositionDate, dispositionTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11402");
    }

    /// <summary>
    /// Fires only when the registration and disposition "date time" strings compare as equal, a
    /// result of zero; any difference in either direction records the not-applicable key.
    /// </summary>
    public override void DispositionDate_W11403(IMessages messages, string ambulatoryModuleLevel,IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
	    if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
	        cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsTime(registrationTime.ValidateValue) &&
	        cCommonMethods.DateDiffCompare(registrationDate.ValidateValue + " " + registrationTime.ValidateValue,
		        dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) == 0 )
	    {
		    messages.Create("W11403", dispositionTime, dispositionDate, registrationTime, registrationDate);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11403");
    }

    /// <summary>
    /// Fires when DateDiffHours from the registration time to the disposition time exceeds 72: a
    /// result of 72 does not fire, and 73 does. All four values must be valid.
    /// </summary>
    public override void DispositionDate_W11405(IMessages messages, string ambulatoryModuleLevel,IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
	    if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
	        cCommonMethods.IsDate(registrationDate.ValidateValue) && cCommonMethods.IsTime(registrationTime.ValidateValue) &&
	        cCommonMethods.DateDiffHours(registrationDate.ValidateValue + " " + registrationTime.ValidateValue,
		        dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) > 72 )
	    {
		    messages.Create("W11405", dispositionDate, dispositionTime, registrationDate, registrationTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11405");
    }

    /// <summary>
    /// Date-only companion to W11405, used when either time is invalid; a DateDiffDays result above
    /// 3 fires, which matches the 72-hour limit expressed in days.
    /// </summary>
    public override void DispositionDate_W11406(IMessages messages, string ambulatoryModuleLevel,IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
	    if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsDate(registrationDate.ValidateValue) &&
	        (!cCommonMethods.IsTime(dispositionTime.ValidateValue) || !cCommonMethods.IsTime(registrationTime.ValidateValue)) &&
	        cCommonMethods.DateDiffDays(registrationDate.ValidateValue,dispositionDate.ValidateValue) > 3)
	    {
		    messages.Create("W11406", dispositionDate, dispositionTime, registrationDate, registrationTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11406");
    }

    /// <summary>
    /// Same occurrence pattern as W10901, but it pairs the single disposition date and time with
    /// each intervention start date and time.
    /// </summary>
    public override void DispositionDate_W11407(string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, IFieldEdit dispositionDate, 
	    IFieldEdit dispositionTime, List<IFieldEdit> interventionStartDates, List<IFieldEdit> interventionStartTimes)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckDispositionDate_W11407(messages, ambulatoryModuleLevel, dispositionDate, dispositionTime,
			    interventionStartDates[occurrenceNumber - 1], interventionStartTimes[occurrenceNumber - 1]);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    foreach (IFieldEdit interventionStartDate in interventionStartDates)
		    {
			    if (CheckDispositionDate_W11407(messages, ambulatoryModuleLevel, dispositionDate, dispositionTime, interventionStartDate,
				    interventionStartTimes[interventionStartDate.OccurrenceNumber - 1]))
			    {
				    break;
			    }
		    }
	    }
    }

    /// <summary>
    /// Fires when all four values are valid and the intervention start "date time" compares below
    /// zero against the disposition "date time". Levels ED1 and ED2 never fire.
    /// </summary>
    private bool CheckDispositionDate_W11407(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    IFieldEdit interventionStartDate, IFieldEdit interventionStartTime)
    {
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
	        cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
	        cCommonMethods.IsDate(interventionStartDate.ValidateValue) && cCommonMethods.IsTime(interventionStartTime.ValidateValue) &&
	        cCommonMethods.DateDiffCompare(interventionStartDate.ValidateValue + " " + interventionStartTime.ValidateValue,
		        dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) < 0)
	    {
		    messages.Create("W11407", dispositionTime, dispositionDate, interventionStartDate, interventionStartTime);
		    return true;
	    }
	    messages.AddNotApplicableMessageKey("W11407");
	    return false;
    }

    public override void DispositionDate_W11408(string ambulatoryModuleLevel,IMessages messages, int occurrenceNumber, IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    List<IFieldEdit> interventionStartDates, List<IFieldEdit> interventionStartTimes)
    {
	    if (occurrenceNumber > 0)
	    {
		    CheckDispositionDate_W11408(messages, ambulatoryModuleLevel,dispositionDate, dispositionTime,
			    interventionStartDates[occurrenceNumber - 1], interventionStartTimes[occurrenceNumber - 1]);
	    }
	    else if (occurrenceNumber == 0)
	    {
		    foreach (IFieldEdit interventionStartDate in interventionStartDates)
		    {
			    if (CheckDispositionDate_W11408(messages, ambulatoryModuleLevel,dispositionDate, dispositionTime, interventionStartDate,
				    interventionStartTimes[interventionStartDate.OccurrenceNumber - 1]))
			    {
				    break;
			    }
		    }
	    }
    }

    /// <summary>
    /// Date-only companion to W11407: both dates must be valid and at least one time invalid, so
    /// for any pair of values only one of the two rules can fire.
    /// </summary>
    private bool CheckDispositionDate_W11408(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate,
	    IFieldEdit dispositionTime, IFieldEdit interventionStartDate, IFieldEdit interventionStartTime)
    {
	    if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" &&
	        cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsDate(interventionStartDate.ValidateValue) &&
	        (!cCommonMethods.IsTime(dispositionTime.ValidateValue) || !cCommonMethods.IsTime(interventionStartTime.ValidateValue)) &&
	        cCommonMethods.DateDiffCompare(interventionStartDate.ValidateValue,dispositionDate.ValidateValue) < 0)
	    {
		    messages.Create("W11408", dispositionTime, dispositionDate, interventionStartDate, interventionStartTime);
		    return true;
	    }
	    messages.AddNotApplicableMessageKey("W11408");
	    return false;
    }

    /// <summary>
    /// Same comparison as W11401, but levels DS, CL and CLT are skipped, and the disposition fields
    /// come before the assessment fields in the message.
    /// </summary>
    public override void DispositionDate_W11411(IMessages messages, string ambulatoryModuleLevel,IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    IFieldEdit physicianInitialAssessmentDate, IFieldEdit physicianInitialAssessmentTime)
    {
	    if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
	        cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
	        cCommonMethods.IsDate(physicianInitialAssessmentDate.ValidateValue) &&
	        cCommonMethods.IsTime(physicianInitialAssessmentTime.ValidateValue) &&
	        cCommonMethods.DateDiffCompare(physicianInitialAssessmentDate.ValidateValue + " " + physicianInitialAssessmentTime.ValidateValue,
		        dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) < 0)
	    {
		    messages.Create("W11411", dispositionDate, dispositionTime, physicianInitialAssessmentDate, physicianInitialAssessmentTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11411");
    }

    /// <summary>
    /// Date-only companion to W11411 with the same level exclusions; it fires only when at least
    /// one of the two times is invalid.
    /// </summary>
    public override void DispositionDate_W11412(IMessages messages, string ambulatoryModuleLevel,IFieldEdit dispositionDate, IFieldEdit dispositionTime,
	    IFieldEdit physicianInitialAssessmentDate, IFieldEdit physicianInitialAssessmentTime)
    {
	    if (ambulatoryModuleLevel != "DS" && ambulatoryModuleLevel != "CL" && ambulatoryModuleLevel != "CLT" &&
	        cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsDate(physicianInitialAssessmentDate.ValidateValue) &&
	        (!cCommonMethods.IsTime(dispositionTime.ValidateValue) || !cCommonMethods.IsTime(physicianInitialAssessmentTime.ValidateValue)) &&
	        cCommonMethods.DateDiffCompare(physicianInitialAssessmentDate.ValidateValue,dispositionDate.ValidateValue) < 0)
	    {
		    messages.Create("W11412", dispositionDate, dispositionTime, physicianInitialAssessmentDate, physicianInitialAssessmentTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11412");
    }

    /// <summary>
    /// Applies at every module level. Both dates must be valid and at least one time invalid, and
    /// the rule fires when DateDiffDays from the disposition date to the left-ED date exceeds 3; no
    /// rule in this file handles the case where both times are valid.
    /// </summary>
    public override void DatePatientLeftED_W11601(IMessages messages, string ambulatoryModuleLevel,IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED,
	    IFieldEdit dispositionDate, IFieldEdit dispositionTime)
    {
	    if (cCommonMethods.IsDate(dispositionDate.ValidateValue) && cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
	        (!cCommonMethods.IsTime(dispositionTime.ValidateValue) || !cCommonMethods.IsTime(timePatientLeftED.ValidateValue)) &&
	        cCommonMethods.DateDiffDays(dispositionDate.ValidateValue,datePatientLeftED.ValidateValue) > 3)
	    {
		    messages.Create("W11601", datePatientLeftED, timePatientLeftED, dispositionDate, dispositionTime);
		    return;
	    }
	    messages.AddNotApplicableMessageKey("W11601");
    }
  }
}

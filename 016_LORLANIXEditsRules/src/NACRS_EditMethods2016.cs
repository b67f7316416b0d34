#region

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

#endregion

namespace LORLANIX.EditsRules;

/// <summary>
/// Overrides for the 2016 reporting year; rules not overridden here keep the 2015 behaviour from
/// the base class.
/// </summary>
public class NACRS_EditMethods2016 : NACRS_EditMethods2015
{
    #region Constructors

    /// <summary>
    /// The lookups are handed to the 2015 rules unchanged; this class adds no state of its own.
    /// </summary>
    internal NACRS_EditMethods2016(CachedLookUps cachedLookUps) : base(cachedLookUps)
    {
    }

    #endregion

    #region Methods

    /// <summary>
    ///     Disposition date and time should not be more than 29 days after registration date and time
    /// </summary>
    /// <param name="messages">collection of errors</param>
    /// <param name="ambulatoryModuleLevel">
    ///     Level of service
    ///     CLT or ECL
    /// </param>
    /// <param name="dispositionDate">NACRS field: discharge/transfer date</param>
    /// <param name="dispositionTime">NACRS field: discharge/transfer time</param>
    /// <param name="registrationDate">NACRS field; date of registration</param>
    /// <param name="registrationTime">NACRS field: time of registration</param>
    public override void
        DispositionDate_11410(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate,
            IFieldEdit dispositionTime, IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
        // All four values must pass IsDate or IsTime before DateDiffDays is called, so an invalid
        // or empty field never reaches the difference calculation and the rule is reported as not
        // applicable instead. Each date and its time are joined with a single space into one
        // date-time string for the comparison.
        if (cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
            cCommonMethods.IsTime(dispositionTime.ValidateValue) && cCommonMethods.IsDate(registrationDate.ValidateValue) &&
            cCommonMethods.IsTime(registrationTime.ValidateValue) &&
            cCommonMethods.DateDiffDays(registrationDate.ValidateValue + " " + registrationTime.ValidateValue,
                dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue) > 29)
            messages.Create("11410", dispositionDate, dispositionTime, registrationDate, registrationTime);
        else
            messages.AddNotApplicableMessageKey("11410");
    }

    /// <summary>
    ///     When a disposition or registration time is missing, disposition date should not be more than
    ///     29 days after registration date
    /// </summary>
    /// <param name="messages">collection of errors</param>
    /// <param name="ambulatoryModuleLevel">
    ///     Level of service
    ///     CLT or ECL
    /// </param>
    /// <param name="dispositionDate">NACRS field: discharge/transfer date</param>
    /// <param name="dispositionTime">NACRS field: discharge/transfer time</param>
    /// <param name="registrationDate">NACRS field; date of registration</param>
    /// <param name="registrationTime">NACRS field: time of registration</param>
    public override void
        DispositionDate_11411(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate,
            IFieldEdit dispositionTime, IFieldEdit registrationDate, IFieldEdit registrationTime)
    {
        // This rule covers only records where at least one time fails IsTime; when both times are
        // valid 11410 does the comparison with times included, so the two rules never both apply
        // to one record. Both dates must still be valid, otherwise no comparison is made and the
        // rule is marked not applicable.
        if (cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
            cCommonMethods.IsDate(registrationDate.ValidateValue) &&
            (!cCommonMethods.IsTime(dispositionTime.ValidateValue) ||
             !cCommonMethods.IsTime(registrationTime.ValidateValue)) &&
            cCommonMethods.DateDiffDays(registrationDate.ValidateValue, dispositionDate.ValidateValue) > 29)
            messages.Create("11411", dispositionDate, dispositionTime, registrationDate, registrationTime);
        else
            messages.AddNotApplicableMessageKey("11411");
    }

    /// <summary>
    ///     When a disposition or left ED time is missing, date patient left ED should not be more than
    ///     30 days after disposition date (not applicable to CLT)
    /// </summary>
    /// <param name="messages">collection of errors</param>
    /// <param name="ambulatoryModuleLevel">
    ///     Level of service
    ///     CLT or ECL
    /// </param>
    /// <param name="dispositionDate">NACRS field: discharge/transfer date</param>
    /// <param name="dispositionTime">NACRS field: discharge/transfer time</param>
    /// <param name="datePatientLeftED">NACRS field: patient left ED date</param>
    /// <param name="timePatientLeftED">NACRS field: patient left ED time</param>
    public override void
        DatePatientLeftED_11619(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate,
            IFieldEdit dispositionTime, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED)
    {
        // The time-less comparison only runs when at least one time is not a valid time; when both
        // are valid, 11620 compares full date-times instead, so a record gets at most one of the
        // two checks. The CLT test compares the exact string, so any other value, including null
        // or a different case, is treated as not CLT and checked.
        if (ambulatoryModuleLevel != "CLT" && cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
            cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
            (!cCommonMethods.IsTime(dispositionTime.ValidateValue) ||
             !cCommonMethods.IsTime(timePatientLeftED.ValidateValue)) &&
            cCommonMethods.DateDiffDays(dispositionDate.ValidateValue, datePatientLeftED.ValidateValue) > 30)
            messages.Create("11619", dispositionDate, dispositionTime, datePatientLeftED, timePatientLeftED);
        else
            messages.AddNotApplicableMessageKey("11619");
    }

    /// <summary>
    ///     Date and time patient left ED should not be more than 30 days after disposition date and time
    ///     (not applicable to CLT)
    /// </summary>
    /// <param name="messages">collection of errors</param>
    /// <param name="ambulatoryModuleLevel">
    ///     Level of service
    ///     CLT or ECL
    /// </param>
    /// <param name="dispositionDate">NACRS field: discharge/transfer date</param>
    /// <param name="dispositionTime">NACRS field: discharge/transfer time</param>
    /// <param name="datePatientLeftED">NACRS field: patient left ED date</param>
    /// <param name="timePatientLeftED">NACRS field: patient left ED time</param>
    public override void
        DatePatientLeftED_11620(IMessages messages, string ambulatoryModuleLevel, IFieldEdit dispositionDate,
            IFieldEdit dispositionTime, IFieldEdit datePatientLeftED, IFieldEdit timePatientLeftED)
    {
        // The threshold is strictly greater than 30, so a difference of exactly 30 days passes;
        // 11410 and 11411 use 29 in the same way.
        if (ambulatoryModuleLevel != "CLT" && cCommonMethods.IsDate(dispositionDate.ValidateValue) &&
            cCommonMethods.IsTime(dispositionTime.ValidateValue) &&
            cCommonMethods.IsDate(datePatientLeftED.ValidateValue) &&
            cCommonMethods.IsTime(timePatientLeftED.ValidateValue) &&
            cCommonMethods.DateDiffDays(dispositionDate.ValidateValue + " " + dispositionTime.ValidateValue,
                datePatientLeftED.ValidateValue + " " + timePatientLeftED.ValidateValue) > 30)
            messages.Create("11620", dispositionDate, dispositionTime, datePatientLeftED, timePatientLeftED);
        else
            messages.AddNotApplicableMessageKey("11620");
    }

    /// <summary>
    ///     Project number should be reported
    /// </summary>
    /// <param name="ambulatoryModuleLevel">
    ///     Ambulatory Module Level
    /// </param>
    /// <param name="messages">collection of errors</param>
    /// <param name="occurrenceNumber">
    ///     Occurrence number of test
    /// </param>
    /// <param name="projectNumbers">
    ///     projectNumbers
    /// </param>
    public override void
        ProjectNumber_145a07 (string ambulatoryModuleLevel, IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers)
    {
        // 145a07 is deleted
    }

    #endregion
}

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules;

/// <summary>
/// Constructor and the helper rules the CCRS 2018 edits call but whose implementations exist nowhere
/// (same decision as the no-op rules of the *_EditMethodsBase classes): they raise nothing, the
/// field-key lists are empty and the mini postal code check accepts nothing.
/// </summary>
public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
{
    internal CCRS_EditMethods2018(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

    protected virtual void NumberOfDaysTreatmentReceivedMustBeBetween0And7(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual void NumberOfDaysReceivingMedsShouldBeZero(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual void TherapyMinutesNoMoreThan98(IMessages messages, IModule module, string daysFieldKey, string minutesFieldKey, string messageKey) { }
    protected virtual void TherapyMinutesMoreThan14(IMessages messages, IModule module, string daysFieldKey, string minutesFieldKey, string messageKey) { }
    protected virtual void TotalNumberOfMinutesReceivedTherapyShouldBLessThan450Warning(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual void TherapyMinutesMoreThan840Warning(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual void CheckIsValidDiagnosisCode(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual void CheckIsValidDiagnosisCodeForGender(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual void CheckIsValidDiagnosisCodeForAge(IMessages messages, IModule module, string fieldKey, string messageKey) { }
    protected virtual List<string> GetResidentMoodFieldKeyList() => new List<string>();
    protected virtual List<string> GetFaComatoseFieldKeyList() => new List<string>();
    protected virtual List<string> GetQaComatoseFieldKeyList() => new List<string>();
    protected virtual bool CheckIsMiniPostalCode(string postalCode) => false;
}

/*
 * Base for NACRS edit rules: it keeps the cached lookup tables passed in at construction and gives
 * helpers that pick a field edit by 1-based occurrence, wrap it as a message field, and resolve
 * diagnosis or intervention codes to lookup rows using their integer system value as the record
 * id.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules {
  public abstract partial class NACRS_EditMethodsBase {
    internal NACRS_EditMethodsBase(CachedLookUps cachedLookUps) {
      this.CachedLookUps = cachedLookUps;
    }

    protected CachedLookUps CachedLookUps { get; }

    protected IMessageField GetMessageField(List<IFieldEdit> fieldEdits, int occurrenceNumber) {
      IFieldEdit fe = this.GetFieldEdit(fieldEdits, occurrenceNumber);
      return fe is null ? null : new cMessageField(fe);
    }

    protected IFieldEdit GetFieldEdit(List<IFieldEdit> fieldEdits, int occurrenceNumber) {
      // Occurrence numbers are 1-based: with 3 edits, occurrence 3 reads index 2 and occurrence 4
      // returns null.
      return fieldEdits.Count >= occurrenceNumber ? fieldEdits[occurrenceNumber - 1] : null;
    }

    protected LookUpICDDiagnosis10Row GetDiagnosisRow(IFieldEdit diagnosisCode) {
      var valueToUse = diagnosisCode.SystemValueAsInt;
      return this.CachedLookUps.LookUpICDDiagnosis10Table.FindByRecordId(valueToUse);
    }

    protected LookUpICDInterventions10Row GetInterventionRow(IFieldEdit interventionCode) {
      var valueToUse = interventionCode.SystemValueAsInt;
      return this.CachedLookUps.LookUpICDInterventions10Table.FindByRecordId(valueToUse);
    }

    protected bool InterventionGenderFlagEquals(IFieldEdit interventionCode, string genderValue) {
      // A system value of 0 returns false without any table lookup.
      if (interventionCode.SystemValueAsInt == 0) return false;
      var results = this.GetInterventionRow(interventionCode);
      // A missing row or a null Gender gives false; the match ignores case, so "f" matches "F".
      if (results?.Gender?.Equals(genderValue, StringComparison.OrdinalIgnoreCase) == true) return true;
      return false;
    }
  }
}

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Helpers the MHRS 2014 (and 2016) edit rules call, written from their callers.
    /// The field-key lists follow the rules' own message texts (FieldKeysMHRS). The look-ups of other
    /// records (admission, discharge, latest assessment) hand on to the base class's queries, keyed by
    /// the episode link FK300006 the callers pass.
    /// </summary>
    public partial class MHRS_EditMethods2014
    {
        /// <summary>BB6a-BB6f ("BB6g must = 1 if all of BB6a-BB6f = 0").</summary>
        protected List<string> GetBB6FieldKeyList()
        {
            return new List<string>() { FieldKeysMHRS.BB6a, FieldKeysMHRS.BB6b, FieldKeysMHRS.BB6c, FieldKeysMHRS.BB6d, FieldKeysMHRS.BB6e, FieldKeysMHRS.BB6f };
        }

        /// <summary>X50a-X50h ("X50i must = 1 if all of X50a-X50h = 0").</summary>
        protected List<string> GetX50ahFieldKeyList()
        {
            return new List<string>() { FieldKeysMHRS.X50a, FieldKeysMHRS.X50b, FieldKeysMHRS.X50c, FieldKeysMHRS.X50d, FieldKeysMHRS.X50e, FieldKeysMHRS.X50f, FieldKeysMHRS.X50g, FieldKeysMHRS.X50h };
        }

        /// <summary>CC2a-CC2f and CC2h ("CC2g must = 1 if all of CC2a-CC2f = 0 and CC2h = 0").</summary>
        protected List<string> GetCC2FieldKeyList()
        {
            return new List<string>() { FieldKeysMHRS.CC2a, FieldKeysMHRS.CC2b, FieldKeysMHRS.CC2c, FieldKeysMHRS.CC2d, FieldKeysMHRS.CC2e, FieldKeysMHRS.CC2f, FieldKeysMHRS.CC2h };
        }

        /// <summary>Edit 001530 (invalid province/territory of a facility): its rule exists nowhere; raises nothing.</summary>
        protected virtual void Check001530(IMessages messages, IModule module, string provinceFieldKey) { }

        /// <summary>A1 of the corresponding admission record.</summary>
        protected virtual string GetMHRSAdmissionA1(long facilityNumber) { return GetA1_Admit(facilityNumber); }

        /// <summary>A1 of the corresponding discharge record.</summary>
        protected virtual string GetMHRSDischargeA1(long facilityNumber) { return GetA1_Disch(facilityNumber); }

        /// <summary>Latest A1 of the client's other records before this A1.</summary>
        protected virtual string GetMHRSLatestA1(long facilityNumber, long recordKey, string a1) { return GetA1_Last(facilityNumber, recordKey, a1); }

        /// <summary>Last assessment date before A1.</summary>
        protected virtual string GetMHRSLastAssessmentDate(long facilityNumber, string a1, long recordKey) { return GetA1_Last(facilityNumber, recordKey, a1); }

        /// <summary>Q1v of the corresponding admission assessment.</summary>
        protected virtual string GetMHRS_Admit_Q1v(long facilityNumber) { return GetQ1v_Admit(facilityNumber); }
    }
}

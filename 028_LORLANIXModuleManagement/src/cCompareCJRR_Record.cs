/*
 * Pairs one CJRR record with one abstract intervention and decides which CJRR action, if any,
 * brings them into line. FillCJRR and FillABST load the two sides independently. A side that is
 * never filled keeps record ID 0, which the checks read as that side being absent. The Compare
 * methods test a CJRR side that has no abstract partner yet against candidate intervention values,
 * from strictest to loosest. GetCJRR_Record then turns the pairing into a create, update, recover
 * or delete record. cCompareCJRR_Records holds these pairings in insertion order.
 */
namespace LORLANIX.ModuleManagement
{
    /*
    -- There was no matching CJRR record that exists for Abst_Record intervention --
    ===============================================================================

    CJRR will need to create a new link CJRR record for this intervention.

    */
    internal class cCompareCJRR_Record
    {
        /// <summary>
        /// Leaves every field at its default, so both record IDs start at 0 and unfilled string
        /// fields are null. Until a Fill call runs, each side counts as absent.
        /// </summary>
        public cCompareCJRR_Record()
        {
        }

        // CJRR Record
        private long cjrrRecordID { get; set; }

        /// <summary>
        /// Zero makes CheckUpdateStatus request an update even when every compared value agrees.
        /// </summary>
        private long cjrrLinkID { get; set; }

        private long cjrrHospitalID { get; set; }

        private long cjrrPatientID { get; set; }

        /// <summary>
        /// This is the value CheckUpdateStatus compares with abstInstitutionNumber;
        /// cjrrInstitutionNumber is never compared.
        /// </summary>
        private long cjrrAbstractInstNumber { get; set; }

        private long cjrrInstitutionNumber { get; set; }

        private string cjrrAdmitDate { get; set; }

        private string cjrrAdmitTime { get; set; }

        private string cjrrDischargeDate { get; set; }

        private string cjrrDischargeTime { get; set; }

        private string cjrrMaidenName { get; set; }

        private string cjrrLastName { get; set; }

        private string cjrrMiddleName { get; set; }

        private string cjrrFirstName { get; set; }

        private string cjrrGender { get; set; }

        private string cjrrBirthDate { get; set; }

        private string cjrrPostalCode { get; set; }

        private string cjrrHealthCareNumber { get; set; }

        private string cjrrHealthCareVersion { get; set; }

        private string cjrrHealthCareProvince { get; set; }

        private string cjrrInterventionDate { get; set; }

        private long cjrrInterventionCode { get; set; }

        /// <summary>
        /// The like-match methods use only its first five characters, and CompareNoInterventionCode
        /// applies only while it is empty.
        /// </summary>
        private string cjrrInterventionCIHI { get; set; }

        /* HIP intervention provider (surgeon) exists in a site-specific CJRR form. */
        private long cjrrInterventionProvider { get; set; }

        private string cjrrReplacementType { get; set; }

        private string cjrrSideLocation { get; set; }

        private long cjrrMainDiagnosisCode { get; set; }

        /// <summary>
        /// Value 1 marks the CJRR record as deleted, and any other value counts as active. A
        /// deleted record blocks update and delete, and is the precondition for recover.
        /// </summary>
        private long cjrrIsDeleted { get; set; }



        // Abstract Record
        private LORLANIX.ClassInterfaces.eModuleID abstModuleID { get; set; }

        /// <summary>
        /// Zero means no abstract intervention is paired. A positive value excludes this object
        /// from all four Compare methods.
        /// </summary>
        private long abstRecordID { get; set; }

        private long abstHospitalID { get; set; }

        private string abstChartNumber { get; set; }

        private long abstPatientID { get; set; }

        private long abstInstitutionNumber { get; set; }

        private string abstAdmitDate { get; set; }

        private string abstAdmitTime { get; set; }

        private string abstDischargeDate { get; set; }

        private string abstDischargeTime { get; set; }

        private string abstMaidenName { get; set; }

        private string abstLastName { get; set; }

        private string abstMiddleName { get; set; }

        private string abstFirstName { get; set; }

        private string abstGender { get; set; }

        private string abstBirthDate { get; set; }

        private string abstPostalCode { get; set; }

        private string abstHealthCareNumber { get; set; }

        private string abstHealthCareVersion { get; set; }

        private string abstHealthCareProvince { get; set; }

        private string abstInterventionDate { get; set; }

        private long abstInterventionCode { get; set; }

        private string abstInterventionCIHI { get; set; }

        /* HIP intervention provider is the surgeon. */
        private long abstInterventionProvider { get; set; }

        private string abstReplacementType { get; set; }

        private string abstSideLocation { get; set; }

        private long abstMainDiagnosisCode { get; set; }



        /// <summary>
        /// Matches only the CJRR side's record ID, by exact equality. On an object whose CJRR side
        /// was never filled, passing 0 returns true.
        /// </summary>
        public bool CJRR_ID_Exists(long cjrrID)
        {
            if ((cjrrID == cjrrRecordID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites every CJRR-side field, so calling it again replaces the earlier record
        /// entirely; the abstract side is left untouched.
        /// </summary>
        public void FillCJRR(long recordID, long linkID, long hospitalID, long patientID, long abstractInstNumber, long institutionNumber, string admitDate, string admitTime, string dischargeDate, string dischargeTime, string maidenName, string lastName, string middleName, string firstName, string gender, string birthDate, string postalCode, string healthCareNumber, string healthCareVersion, string healthCareProvince, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation, long mainDiagnosisCode, long isDeleted)
        {
            cjrrRecordID = recordID;
            cjrrLinkID = linkID;
            cjrrHospitalID = hospitalID;
            cjrrPatientID = patientID;
            cjrrAbstractInstNumber = abstractInstNumber;
            cjrrInstitutionNumber = institutionNumber;
            cjrrAdmitDate = admitDate;
            cjrrAdmitTime = admitTime;
            cjrrDischargeDate = dischargeDate;
            cjrrDischargeTime = dischargeTime;
            cjrrMaidenName = maidenName;
            cjrrLastName = lastName;
            cjrrMiddleName = middleName;
            cjrrFirstName = firstName;
            cjrrGender = gender;
            cjrrBirthDate = birthDate;
            cjrrPostalCode = postalCode;
            cjrrHealthCareNumber = healthCareNumber;
            cjrrHealthCareVersion = healthCareVersion;
            cjrrHealthCareProvince = healthCareProvince;
            cjrrInterventionDate = interventionDate;
            cjrrInterventionCode = interventionCode;
            cjrrInterventionCIHI = interventionCIHI;
            cjrrInterventionProvider = interventionProvider;
            cjrrReplacementType = replacementType;
            cjrrSideLocation = sideLocation;
            cjrrMainDiagnosisCode = mainDiagnosisCode;
            cjrrIsDeleted = isDeleted;
        }

        /* Abstract records and its corresponding CJRR records can be different so KEEP them decoupled. */
        public void FillABST(long patientID, LORLANIX.ClassInterfaces.eModuleID moduleID, long recordID, long hospitalID, string chartNumber, long institutionNumber, string admitDate, string admitTime, string dischargeDate, string dischargeTime, string maidenName, string lastName, string middleName, string firstName, string gender, string birthDate, string postalCode, string healthCareNumber, string healthCareVersion, string healthCareProvince, string interventionDate, long interventionCode, string interventionCIHI, long interventionProvider, string replacementType, string sideLocation, long mainDiagnosisCode)
        {
            abstPatientID = patientID;
            abstModuleID = moduleID;
            abstRecordID = recordID;
            abstHospitalID = hospitalID;
            abstChartNumber = chartNumber;
            abstInstitutionNumber = institutionNumber;
            abstAdmitDate = admitDate;
            abstAdmitTime = admitTime;
            abstDischargeDate = dischargeDate;
            abstDischargeTime = dischargeTime;
            abstMaidenName = maidenName;
            abstLastName = lastName;
            abstMiddleName = middleName;
            abstFirstName = firstName;
            abstGender = gender;
            abstBirthDate = birthDate;
            abstPostalCode = postalCode;
            abstHealthCareNumber = healthCareNumber;
            abstHealthCareVersion = healthCareVersion;
            abstHealthCareProvince = healthCareProvince;
            abstInterventionDate = interventionDate;
            abstInterventionCode = interventionCode;
            abstInterventionCIHI = interventionCIHI;
            abstInterventionProvider = interventionProvider;
            abstReplacementType = replacementType;
            abstSideLocation = sideLocation;
            abstMainDiagnosisCode = mainDiagnosisCode;
        }

        /// <summary>
        /// Candidate test for a CJRR record that still lacks an abstract partner. It is true only
        /// when date, intervention code, replacement type and side location all equal the CJRR
        /// values. String equality is ordinal and case-sensitive, and two nulls compare equal.
        /// </summary>
        public bool CompareExactMatch(string interventionDate, long InterventionCode, string replacementType, string sideLocation)
        {
            // Once FillABST has paired a positive abstract record ID, this pairing is taken and
            // never matches again.
            if (abstRecordID > 0)
            {
                return false;
            }

            if (((interventionDate == cjrrInterventionDate) & (InterventionCode == cjrrInterventionCode) & (replacementType == cjrrReplacementType) & (sideLocation == cjrrSideLocation)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looser than CompareExactMatch: the intervention code is replaced by the CIHI code, and
        /// only its first five characters are compared.
        /// </summary>
        public bool CompareLikeMatchWithDate(string interventionDate, string interventionCIHI, string replacementType, string sideLocation)
        {
            if (abstRecordID > 0)
            {
                return false;
            }
            // Example: "ABCDE12" and "ABCDEXY" both reduce to "ABCDE" and match, provided date,
            // replacement type and side location also agree.
            if (((interventionDate == cjrrInterventionDate) && (LORLANIX.Common.cCommonMethods.Left(interventionCIHI, 5) == LORLANIX.Common.cCommonMethods.Left(cjrrInterventionCIHI, 5)) && (replacementType == cjrrReplacementType) && (sideLocation == cjrrSideLocation)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The loosest CIHI-based test: it drops the intervention date and keeps the five-character
        /// CIHI prefix, replacement type and side location.
        /// </summary>
        public bool CompareLikeMatchNoDate(string interventionCIHI, string replacementType, string sideLocation)
        {
            if (abstRecordID > 0)
            {
                return false;
            }

            if (((LORLANIX.Common.cCommonMethods.Left(interventionCIHI, 5) == LORLANIX.Common.cCommonMethods.Left(cjrrInterventionCIHI, 5)) && (replacementType == cjrrReplacementType) && (sideLocation == cjrrSideLocation)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Last-resort test for a CJRR record with no CIHI code; only replacement type and side
        /// location must agree.
        /// </summary>
        public bool CompareNoInterventionCode(string replacementType, string sideLocation)
        {
            // A stored CJRR CIHI code of any nonzero length rules this test out, leaving the match
            // to the CIHI-based comparisons.
            if ((abstRecordID > 0) || (cjrrInterventionCIHI.Length > 0))
            {
                return false;
            }
            if (((replacementType == cjrrReplacementType) & (sideLocation == cjrrSideLocation)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the four status checks in order and returns the record filled by the first one that
        /// applies. Their conditions do not overlap, so at most one applies. Returns null when
        /// nothing is needed. Examples are both IDs 0, or both sides present and active with no
        /// compared difference. Another is a CJRR record with no abstract partner that is already
        /// deleted.
        /// </summary>
        public cCJRR_Record GetCJRR_Record()
        {
            // A fresh record is handed to each check; only the check that returns true fills it.
            cCJRR_Record cjrrRecord = new cCJRR_Record();

            if (CheckCreateStatus(cjrrRecord))
            {
                return cjrrRecord;
            }

            if (CheckUpdateStatus(cjrrRecord))
            {
                return cjrrRecord;
            }

            if (CheckRecoverStatus(cjrrRecord))
            {
                return cjrrRecord;
            }

            if (CheckDeleteStatus(cjrrRecord))
            {
                return cjrrRecord;
            }

            return null;
        }

        /// <summary>
        /// An abstract intervention with no CJRR record gives a create carrying the abstract's
        /// values. CJRR_RecordID comes out 0 because the CJRR side is empty.
        /// </summary>
        private bool CheckCreateStatus(cCJRR_Record cjrrRecord)
        {
            if ((abstRecordID > 0) && (cjrrRecordID == 0))
            {
                FillCJRRRecordObject(cjrrRecord, eCJRR_Action.create, abstInterventionCIHI, abstReplacementType, abstSideLocation);
                return true;
            }

            return false;
        }

        /// <summary>
        /// With both sides present and the CJRR record active, this requests an update in two
        /// cases. One is a missing link. The other is any difference in institution number,
        /// intervention code, CIHI code or main diagnosis.
        /// </summary>
        private bool CheckUpdateStatus(cCJRR_Record cjrrRecord)
        {
            if ((cjrrIsDeleted == 1) | (abstRecordID == 0) | (cjrrRecordID == 0))
            {
                return false;
            }

            // Example: link 12 with matching institution, codes and CIHI, but main diagnosis 5 on
            // the abstract against 7 in CJRR, gives an update. Differences only in dates, names,
            // replacement type or side location do not.
            if ((cjrrLinkID == 0) | (abstInstitutionNumber != cjrrAbstractInstNumber) | (abstInterventionCode != cjrrInterventionCode) | (abstInterventionCIHI != cjrrInterventionCIHI) | (abstMainDiagnosisCode != cjrrMainDiagnosisCode))
            {
                FillCJRRRecordObject(cjrrRecord, eCJRR_Action.update, abstInterventionCIHI, abstReplacementType, abstSideLocation);
                return true;
            }

            return false;
        }

        // This will occur when one-to-one record rows match but one is "deleted" in CJRR and the other is "active".
        private bool CheckRecoverStatus(cCJRR_Record cjrrRecord)
        {
            if (cjrrIsDeleted != 1)
            {
                return false;
            }

            // The abstract side's values replace those of the deleted record, as they do in create
            // and update.
            if ((abstRecordID > 0) && (cjrrRecordID > 0))
            {
                FillCJRRRecordObject(cjrrRecord, eCJRR_Action.recover, abstInterventionCIHI, abstReplacementType, abstSideLocation);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A CJRR record that is present and active but has no abstract partner gives a delete
        /// request.
        /// </summary>
        private bool CheckDeleteStatus(cCJRR_Record cjrrRecord)
        {
            if (cjrrIsDeleted == 1)
            {
                return false;
            }

            if ((abstRecordID == 0) && (cjrrRecordID > 0))
            {
                // The abstract side is empty, so CIHI, replacement type and side location come
                // from the CJRR record. Every other field copied by FillCJRRRecordObject stays at
                // its 0 or null default.
                FillCJRRRecordObject(cjrrRecord, eCJRR_Action.delete, cjrrInterventionCIHI, cjrrReplacementType, cjrrSideLocation);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the action and the CJRR record ID from this object and uses the three
        /// caller-chosen values. Every other field comes from the abstract side.
        /// AbstractInstitutionNumber and InstitutionNumber both receive the abstract's institution
        /// number.
        /// </summary>
        private void FillCJRRRecordObject(cCJRR_Record cjrrRecord, eCJRR_Action action, string interventionCIHI, string replacementType, string sideLocation)
        {
            cjrrRecord.Action = action;
            cjrrRecord.CJRR_RecordID = cjrrRecordID;
            cjrrRecord.InterventionCIHI = interventionCIHI;
            cjrrRecord.ReplacementType = replacementType;
            cjrrRecord.SideLocation = sideLocation;
            cjrrRecord.InterventionDate = abstInterventionDate;
            cjrrRecord.InterventionCode = abstInterventionCode;
            cjrrRecord.InterventionProvider = abstInterventionProvider;
            cjrrRecord.AbstractModuleID = abstModuleID;
            cjrrRecord.PatientID = abstPatientID;
            cjrrRecord.AbstractRecordID = abstRecordID;
            cjrrRecord.HospitalID = abstHospitalID;
            cjrrRecord.ChartNumber = abstChartNumber;
            cjrrRecord.AbstractInstitutionNumber = abstInstitutionNumber;
            cjrrRecord.InstitutionNumber = abstInstitutionNumber;
            cjrrRecord.AdmitDate = abstAdmitDate;
            cjrrRecord.AdmitTime = abstAdmitTime;
            cjrrRecord.DischargeDate = abstDischargeDate;
            cjrrRecord.DischargeTime = abstDischargeTime;
            cjrrRecord.MaidenName = abstMaidenName;
            cjrrRecord.LastName = abstLastName;
            cjrrRecord.MiddleName = abstMiddleName;
            cjrrRecord.FirstName = abstFirstName;
            cjrrRecord.Gender = abstGender;
            cjrrRecord.BirthDate = abstBirthDate;
            cjrrRecord.PostalCode = abstPostalCode;
            cjrrRecord.HealthCareNumber = abstHealthCareNumber;
            cjrrRecord.HealthCareVersion = abstHealthCareVersion;
            cjrrRecord.HealthCareProvince = abstHealthCareProvince;
            cjrrRecord.MainDiagnosisCode = abstMainDiagnosisCode;
        }

    }

    /// <summary>
    /// Ordered list of pairings; duplicates are kept and enumeration follows insertion order.
    /// </summary>
    internal class cCompareCJRR_Records : System.Collections.Generic.IEnumerable<cCompareCJRR_Record>
    {

        private System.Collections.Generic.List<cCompareCJRR_Record> listObjects;

        public cCompareCJRR_Records()
        {
            listObjects = new System.Collections.Generic.List<cCompareCJRR_Record>();
        }

        public int Count
        {
            get
            {
                return listObjects.Count;
            }
        }

        /// <summary>
        /// Returns its argument, so a caller can add an object and keep working with it in one
        /// expression.
        /// </summary>
        public cCompareCJRR_Record Include(cCompareCJRR_Record compareCJRR_Record)
        {
            listObjects.Add(compareCJRR_Record);
            return compareCJRR_Record;
        }

        public System.Collections.Generic.IEnumerator<cCompareCJRR_Record> GetEnumerator()
        {
            return (System.Collections.Generic.IEnumerator<cCompareCJRR_Record>)listObjects.GetEnumerator();
        }

        /// <summary>
        /// Non-generic enumeration forwards to the generic enumerator, so both walk the same list.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

    }
}

/*
 * Holds one CJRR record as flat fields, copied from an abstract and from a matched or newly
 * created registry entry, and derives numeric codes from those fields. CJRR_ModuleID classifies
 * the record by its intervention code. Each derived code property reads that classification to
 * choose between two numbering ranges: 50xx when the module is CurrentCJRRH, and 60xx otherwise,
 * which includes both CurrentCJRRK and None. The codes are recomputed on every read, so they
 * follow any later change to InterventionCIHI or to the source strings.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    public class cCJRR_Record
    {
        public cCJRR_Record()
        {

        }
       
        public eCJRR_Action Action { get; set; }

        /// <summary>
        /// Classifies the record by the value cCommonMethods.Left returns for InterventionCIHI and
        /// 5, using an exact, case-sensitive string comparison. For example, an InterventionCIHI
        /// starting with 1VA53 gives CurrentCJRRH. Any prefix not listed gives None, and a None
        /// record then takes the 60xx branch in every code property below.
        /// </summary>
        public eModuleID CJRR_ModuleID
        {
            get
            {
                switch (cCommonMethods.Left(InterventionCIHI, 5))
                {
                    case "1VG53":
                    case "1VP53":
                        return eModuleID.CurrentCJRRK;
                    case "1VA53":
                    case "1SQ53":
                        return eModuleID.CurrentCJRRH;
                    default:
                        return eModuleID.None;
                }
            }
        }
      
        public long CJRR_RecordID { get; set; }
      
        public long PatientID { get; set; }
        
        public long HospitalID { get; set; }
      
        public eModuleID AbstractModuleID { get; set; }
       
        public long AbstractRecordID { get; set; }
       
        public string ChartNumber { get; set; }
        
        public long AbstractInstitutionNumber { get; set; }
        
        public long InstitutionNumber { get; set; }
      
        public string AdmitDate { get; set; }
    
        public string AdmitTime { get; set; }
   
        public string DischargeDate { get; set; }
    
        public string DischargeTime { get; set; }
    
        public string MaidenName { get; set; }
       
        public string LastName { get; set; }
       
        public string MiddleName { get; set; }
       
        public string FirstName { get; set; }
       
        public string Gender { get; set; }
   
        public string BirthDate { get; set; }
     
        public string PostalCode { get; set; }
        public string HealthCareNumber { get; set; }
        
        public string HealthCareVersion { get; set; }

        public string HealthCareProvince { get; set; }
       
        public string InterventionDate { get; set; }

        public long InterventionCode { get; set; }
      
        public string InterventionCIHI { get; set; }
  
        public long InterventionProvider { get; set; }

        public string ReplacementType { get; set; }

        public string SideLocation { get; set; }
        
        public long MainDiagnosisCode { get; set; }

        /// <summary>
        /// Gender is accepted in either letter or digit form; cCompareCJRR's ConvertGender produces
        /// 1, 2, ZZ or empty. Empty gives 0, meaning no code. Any other unlisted value, such as ZZ,
        /// falls to the x063 code, which is 5063 for a CurrentCJRRH record and 6063 otherwise. For
        /// example, Gender 2 on a CurrentCJRRK record gives 6062.
        /// </summary>
        public long GenderCode
        {
            get
            {
                switch (Gender)
                {
                    case "M":
                    case "1":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5061 : 6061;
                    case "F":
                    case "2":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5062 : 6062;
                    case "":
                        return 0;
                    default:
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5063 : 6063;
                }
            }
        }

        /// <summary>
        /// A health card number that is empty, 0 or 1 takes precedence over the province and gives
        /// the x055 code. Otherwise the province is read in either its two-digit or letter form, so
        /// 05 and ON both give 5046 for CurrentCJRRH and 6046 otherwise. The values 99 and N/A
        /// share x055 with the missing-number case, and an unlisted province gives 0.
        /// HealthCareNumber must be non-null here, because its Length is read first.
        /// </summary>
        public long HealthCareProvinceCode
        {
            get
            {
                if (HealthCareNumber.Length == 0 || HealthCareNumber == "0" || HealthCareNumber == "1")
                {
                    return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5055 : 6055;
                }
                switch (HealthCareProvince)
                {
                    case "00":
                    case "NF":
                    case "NL":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5041 : 6041;
                    case "01":
                    case "PE":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5042 : 6042;
                    case "02":
                    case "NS":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5043 : 6043;
                    case "03":
                    case "NB":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5044 : 6044;
                    case "04":
                    case "QC":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5045 : 6045;
                    case "05":
                    case "ON":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5046 : 6046;
                    case "06":
                    case "MB":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5047 : 6047;
                    case "07":
                    case "SK":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5048 : 6048;
                    case "08":
                    case "AB":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5049 : 6049;
                    case "09":
                    case "BC":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5050 : 6050;
                    case "10":
                    case "NT":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5051 : 6051;
                    case "11":
                    case "YT":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5052 : 6052;
                    case "15":
                    case "NU":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5053 : 6053;
                    case "CA":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5054 : 6054;
                    case "99":
                    case "N/A":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5055 : 6055;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Only the value 2 selects the x082 code. Every other value, including A and empty, gives
        /// x081, so unlike the other code properties this one never returns 0. For example,
        /// ReplacementType 2 on a CurrentCJRRK record gives 6082, and an empty value on a
        /// CurrentCJRRH record gives 5081.
        /// </summary>
        public long ReplacementTypeCode
        {
            get
            {
                return (ReplacementType == "2") ? ((CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5082 : 6082) : ((CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5081 : 6081);
            }
        }

        /// <summary>
        /// The values 1 to 4 map in order to x071 through x074, and anything else, including empty,
        /// gives 0. Side 4 is never produced by ConvertInterventionAttributeLocation. It appears
        /// only because cCompareCJRR splits a both-sides intervention (3) into separate 3 and 4
        /// entries.
        /// </summary>
        public long SideLocationCode
        {
            get
            {
                switch(SideLocation)
                {
                    case "1":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5071 : 6071;
                    case "2":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5072 : 6072;
                    case "3":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5073 : 6073;
                    case "4":
                        return (CJRR_ModuleID == eModuleID.CurrentCJRRH) ? 5074 : 6074;
                    default:
                        return 0;
                }
            }
        }
    }
}

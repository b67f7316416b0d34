using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    // CCRS functions that CCRS_AdmitDate/ChartNumber/InstitutionNumber_Functions include but that exist nowhere in the repository.
    // Written after the same-named MHRS_ function with CCRS's field keys (FieldKeysCCRS), as OCAN_FunctionsMissing.cs does;
    // CCRS_GenerateUniqueID_AA1 stays a no-op like its only sibling IRRS_LTC_GenerateUniqueID_AA1.
    public class CCRS_FormatFixChartNumber : cFunction
    {
        public CCRS_FormatFixChartNumber(IModule module) : base(module, "CCRS_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysCCRS.FixChartNumber].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
                Module.Fields[FieldKeysCCRS.ChartNumber].FieldElements[1][eFieldValueKey.System].ToUpper(),
                cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }
    public class CCRS_GenerateUniqueID_AA1 : cFunction
    {
        public CCRS_GenerateUniqueID_AA1(IModule module) : base(module, "CCRS_GenerateUniqueID_AA1") { Order = 91; }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CCRS_GetInstitutionNumberHospitalType : cFunction
    {
        public CCRS_GetInstitutionNumberHospitalType(IModule module) : base(module, "CCRS_InstNum_HospType") { }

        public override void Execute(int occurrenceNumber)
        {
            string InstitutionNumberHospitalType = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysCCRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));

            if (Institution != null)
            {
                InstitutionNumberHospitalType = Institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }
            // Written even when no institution matches, so an empty string clears any earlier value.
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = InstitutionNumberHospitalType;
        }
    }
    public class CCRS_GetInstitutionNumberType : cFunction
    {
        public CCRS_GetInstitutionNumberType(IModule module) : base(module, "CCRS_InstNum_Type") { }

        public override void Execute(int occurrenceNumber)
        {
            string InstitutionNumberType = "";
            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysCCRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));

            if (Institution != null)
            {
                InstitutionNumberType = Institution.InstitutionElements[eProfileElement.InstitutionType];
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.pr_MULTIHOSP_INSTNUM_TYPE] = InstitutionNumberType;
        }
    }
    /// <summary>
    /// The headers of the nineteen basic option fields (BasicOption1-19) from the profile's AppHeader1-19, else the
    /// original header; only for modules owned by medical records (MHRS_SetBasicOptionHeader).
    /// </summary>
    public class CCRS_SetBasicOptionHeader : cFunction
    {
        public CCRS_SetBasicOptionHeader(IModule module) : base(module, "CCRS_SetBasicOptionHeader") { Order = 98; }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleOwner != eModuleOwner.Module)
            {
                return;
            }
            SetHeader(FieldKeysCCRS.BasicOption1, eProfileElement.AppHeader1);
            SetHeader(FieldKeysCCRS.BasicOption2, eProfileElement.AppHeader2);
            SetHeader(FieldKeysCCRS.BasicOption3, eProfileElement.AppHeader3);
            SetHeader(FieldKeysCCRS.BasicOption4, eProfileElement.AppHeader4);
            SetHeader(FieldKeysCCRS.BasicOption5, eProfileElement.AppHeader5);
            SetHeader(FieldKeysCCRS.BasicOption6, eProfileElement.AppHeader6);
            SetHeader(FieldKeysCCRS.BasicOption7, eProfileElement.AppHeader7);
            SetHeader(FieldKeysCCRS.BasicOption8, eProfileElement.AppHeader8);
            SetHeader(FieldKeysCCRS.BasicOption9, eProfileElement.AppHeader9);
            SetHeader(FieldKeysCCRS.BasicOption10, eProfileElement.AppHeader10);
            SetHeader(FieldKeysCCRS.BasicOption11, eProfileElement.AppHeader11);
            SetHeader(FieldKeysCCRS.BasicOption12, eProfileElement.AppHeader12);
            SetHeader(FieldKeysCCRS.BasicOption13, eProfileElement.AppHeader13);
            SetHeader(FieldKeysCCRS.BasicOption14, eProfileElement.AppHeader14);
            SetHeader(FieldKeysCCRS.BasicOption15, eProfileElement.AppHeader15);
            SetHeader(FieldKeysCCRS.BasicOption16, eProfileElement.AppHeader16);
            SetHeader(FieldKeysCCRS.BasicOption17, eProfileElement.AppHeader17);
            SetHeader(FieldKeysCCRS.BasicOption18, eProfileElement.AppHeader18);
            SetHeader(FieldKeysCCRS.BasicOption19, eProfileElement.AppHeader19);
        }

        private void SetHeader(string fieldKey, eProfileElement element)
        {
            string header = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, element);
            Module.Fields[fieldKey].FieldDetail.UserHeader = header.Trim().Length > 0 ? header : Module.Fields[fieldKey].FieldDetail.UserHeader_Orignal;
        }
    }
    public class CCRS_SetDefaultEncounterNumber : cFunction
    {
        public CCRS_SetDefaultEncounterNumber(IModule module) : base(module, "CCRS_SetDefaultEncounterNumber") { }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 does nothing, and an encounter number that is already entered is never overwritten.
            if (occurrenceNumber == 0 || Module.Fields[FieldKeysCCRS.EncounterNumber].FieldElements[1][eFieldValueKey.System].Length > 0)
                return;

            IInstitution Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields[FieldKeysCCRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]));
            // Stops unless the institution has encounter number defaulting turned on.
            if (Institution == null || !cCommonMethods.ParseBoolean(Institution.InstitutionElements[eProfileElement.UsingDefaultEncounter]))
                return;

            string NewEncounterNumber = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, Institution.RecordID);
            if (NewEncounterNumber == "")
                return;

            Module.Fields[FieldKeysCCRS.EncounterNumber].FieldElements[1][eFieldValueKey.System] = NewEncounterNumber;
        }
    }
}

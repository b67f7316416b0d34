/*
 * Passes 35 edits to Include, each built here with the shared module and a flag. Only five get
 * true: TransferService_08_01_54, the two 10_02_53 diagnosis edits, EpisodeStartDate_11_01_19_A
 * and InterventionCode_11_02_52. All the others get false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_BirthDate_Edits : cEdits
{
    public SDS_BirthDate_Edits(IModule module)
    {
        Include(new SDS_BirthDate_03_08_01(module, false));
        Include(new SDS_BirthDate_03_08_54(module, false));
        Include(new SDS_BirthDate_03_08_53(module, false));
        Include(new SDS_BirthDate_03_08_19(module, false));
        // The same BirthdateIsEstimated_03_09_05_B class is also listed in
        // SDS_BirthDateEstimated_Edits, and each group constructs its own instance with new.
        Include(new SDS_BirthdateIsEstimated_03_09_05_B(module, false));
        Include(new SDS_AdmitDate_04_01_53(module, false));
        Include(new SDS_AdmitDate_04_01_54(module, false));
        Include(new SDS_AdmissionCategory_04_05_52(module, false));
        Include(new SDS_MainPatientService_07_01_00(module, false));
        Include(new SDS_MainPatientService_07_01_54(module, false));
        Include(new SDS_MainPatientService_07_01_55(module, false));
        // Weight_07_03_52 and 07_03_05_B, like the two 03_29 weight edits at the end, are also
        // listed in SDS_Weight_Edits, so a change to either class affects both groups.
        Include(new SDS_Weight_07_03_52(module, false));
        Include(new SDS_Weight_07_03_05_B(module, false));
        // From here through InterventionCode_11_02_52 the second argument is true instead of
        // false.
        Include(new SDS_TransferService_08_01_54(module, true));
        Include(new SDS_MainDiagnosisCode_10_02_53(module, true));
        Include(new SDS_DiagnosisCode_10_02_53(module, true));
        Include(new SDS_EpisodeStartDate_11_01_19_A(module, true));
        Include(new SDS_InterventionCode_11_02_52(module, true));
        Include(new SDS_GlasgowComaScale_13_09_16(module, false));
        // The previous-delivery and abortion counts come as lettered families: four variants each
        // for term and pre-term deliveries, and three each for spontaneous and therapeutic
        // abortions.
        Include(new SDS_PreviousTermDeliveries_18_01_51_A(module, false));
        Include(new SDS_PreviousTermDeliveries_18_01_51_B(module, false));
        Include(new SDS_PreviousTermDeliveries_18_01_51_C(module, false));
        Include(new SDS_PreviousTermDeliveries_18_01_51_D(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_51_A(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_51_B(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_51_C(module, false));
        Include(new SDS_PreviousPreTermDeliveries_18_02_51_D(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_51_A(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_51_B(module, false));
        Include(new SDS_PreviousSpontaneousAbortions_18_03_51_C(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_51_A(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_51_B(module, false));
        Include(new SDS_PreviousTherapeuticAbortions_18_04_51_C(module, false));
        Include(new SDS_Weight_03_29_05_B(module, false));
        Include(new SDS_Weight_03_29_52(module, false));
    }
}

/*
 * Groups edit rules into cEdits collections: each class here is a cEdits subclass whose
 * constructor creates new rule objects bound to the given IModule and passes each one to Include.
 * Every rule is built with externalOccurrence set to false. In the shown ALC reason code rule,
 * that flag decides whether Validate keeps the occurrence number it is given or resets it to 0.
 * Each rule's Validate looks up MADE_EditMethodFactory by the record's fiscal year and does
 * nothing when the factory returns null. The same rule class is listed in several groups, and each
 * group builds its own instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Groups two abstract type or declaration number rules with two total length of stay rules; the
/// declaration and length of stay rules are also listed in other groups.
/// </summary>
public class MADE_SDS_InstitutionNumber_Edits : cEdits
{
	public MADE_SDS_InstitutionNumber_Edits(IModule module)
	{
	// AbstractType_M01_60_C is also listed in MADE_SDS_AbstractType_Edits, so it is built once by
	// each of the two groups.
	Include(new MADE_SDS_AbstractType_M01_60_C(module, false));
	Include(new MADE_SDS_DeclarationNumber_M03_69_B(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_D(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_E(module, false));
	}
}

public class MADE_SDS_ChartNumber_Edits : cEdits
{
	public MADE_SDS_ChartNumber_Edits(IModule module)
	{
	// The rule MADE_SDS_MaternalNewbornChartNumber_M00_00_A is listed here and again in the
	// maternal newborn chart number group below, and each group creates its own instance.
	Include(new MADE_SDS_MaternalNewbornChartNumber_M00_00_A(module, false));
	Include(new MADE_SDS_ChartNumber_01_09(module, false));
	}
}

public class MADE_SDS_MaternalNewbornChartNumber_Edits : cEdits
{
	public MADE_SDS_MaternalNewbornChartNumber_Edits(IModule module)
	{
	// This group pairs the A and B variants of the M00 00 rule, while the chart number group above
	// pairs only the A variant with ChartNumber_01_09.
	Include(new MADE_SDS_MaternalNewbornChartNumber_M00_00_A(module, false));
	Include(new MADE_SDS_MaternalNewbornChartNumber_M00_00_B(module, false));
	}
}

public class MADE_SDS_HealthCareNumber_Edits : cEdits
{
	public MADE_SDS_HealthCareNumber_Edits(IModule module)
	{
	Include(new MADE_SDS_HealthCareNumber_M03_01(module, false));
	}
}

public class MADE_SDS_HCNProvince_Edits : cEdits
{
	public MADE_SDS_HCNProvince_Edits(IModule module)
	{
	// The one rule in this group, HealthInsuranceExpiryDate_M03_70_A, is also listed in the expiry
	// date group and the responsible for payment group.
	Include(new MADE_SDS_HealthInsuranceExpiryDate_M03_70_A(module, false));
	}
}

public class MADE_SDS_HealthInsuranceExpiryDate_Edits : cEdits
{
	public MADE_SDS_HealthInsuranceExpiryDate_Edits(IModule module)
	{
	Include(new MADE_SDS_HealthInsuranceExpiryDate_M03_70_A(module, false));
	Include(new MADE_SDS_HealthInsuranceExpiryDate_M03_70_B(module, false));
	}
}

/// <summary>
/// Brings together the declaration number, declaration address line, expiry date and health care
/// number rules, and each of them also appears in at least one other group.
/// </summary>
public class MADE_SDS_ResponsibleForPayment_Edits : cEdits
{
	public MADE_SDS_ResponsibleForPayment_Edits(IModule module)
	{
	Include(new MADE_SDS_DeclarationNumber_M03_69_A(module, false));
	Include(new MADE_SDS_DeclarationAddressLine1_M03_64(module, false));
	Include(new MADE_SDS_DeclarationAddressLine2_M03_65(module, false));
	Include(new MADE_SDS_HealthInsuranceExpiryDate_M03_70_A(module, false));
	Include(new MADE_SDS_HealthCareNumber_M03_01(module, false));
	}
}

public class MADE_SDS_Gender_Edits : cEdits
{
	/// <summary>
	/// All four M18 B rules listed here are also listed in MADE_SDS_AbstractType_Edits, while the
	/// M18 C variants are listed under discharge date instead.
	/// </summary>
	public MADE_SDS_Gender_Edits(IModule module)
	{
	Include(new MADE_SDS_SmokingQuitDate_M18_68_B(module, false));
	Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_B(module, false));
	Include(new MADE_SDS_SmokingPregnancy_M18_67_B(module, false));
	Include(new MADE_SDS_AlcoholQuitDate_M18_80_B(module, false));
	}
}

public class MADE_SDS_LastName_Edits : cEdits
{
	public MADE_SDS_LastName_Edits(IModule module)
	{
	Include(new MADE_SDS_PatientSurname_M03_60(module, false));
	}
}

public class MADE_SDS_FirstName_Edits : cEdits
{
	public MADE_SDS_FirstName_Edits(IModule module)
	{
	Include(new MADE_SDS_PatientGivenName_M03_61(module, false));
	}
}
public class MADE_SDS_BirthDate_Edits : cEdits
{
	public MADE_SDS_BirthDate_Edits(IModule module)
	{
	// PatientAge_MB is the only rule here, and it is also listed in the admit date group.
	Include(new MADE_SDS_PatientAge_MB(module, false));
	}
}

/// <summary>
/// The longest date group lists the five TotalLengthOfStay_MB rules A to E, which the discharge
/// date group lists too, so each of them sits under both dates.
/// </summary>
public class MADE_SDS_AdmitDate_Edits : cEdits
{
	public MADE_SDS_AdmitDate_Edits(IModule module)
	{
	Include(new MADE_SDS_ArrivalDateER_M04_61_D(module, false));
	Include(new MADE_SDS_ArrivalDateER_M04_61_E(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_D(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_E(module, false));
	Include(new MADE_SDS_DateDesignatedALC_M08_63_B(module, false));
	Include(new MADE_SDS_DateFirstPrenatalVisit_M18_61_D(module, false));
	Include(new MADE_SDS_DeliveryDate_M18_79_E(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_A(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_B(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_C(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_D(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_E(module, false));
	Include(new MADE_SDS_PatientAge_MB(module, false));
	// The B variant of the expiry date rule is also listed in the expiry date group, while its A
	// variant is not listed in this group.
	Include(new MADE_SDS_HealthInsuranceExpiryDate_M03_70_B(module, false));
	}
}

/// <summary>
/// Repeats three of the ER arrival rules from the admit date group, namely ArrivalDateER E and
/// ArrivalTimeER D and E.
/// </summary>
public class MADE_SDS_AdmitTime_Edits : cEdits
{
	public MADE_SDS_AdmitTime_Edits(IModule module)
	{
	Include(new MADE_SDS_ArrivalDateER_M04_61_E(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_D(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_E(module, false));
	}
}

public class MADE_SDS_InstitutionFrom_Edits : cEdits
{
    /// <update date="2025-09-26">BA.0011: HL7 tool integration; support for non-standard coding</update>
	public MADE_SDS_InstitutionFrom_Edits(IModule module)
	{
	// The TransferFrom M04 60 rules J to R shown elsewhere read the first occurrence of FK20606
	// and FK20304, whatever occurrence number Validate is given.
	Include(new MADE_SDS_TransferFrom_M04_60_A(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_C(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_D(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_E(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_F(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_G(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_H(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_I(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_J(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_L(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_M(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_N(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_O(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_P(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_R(module, false));
	// Apart from this InstitutionFrom_04_04_A rule, the list matches
	// MADE_SDS_TransferFromFacility_Edits line for line.
	Include(new MADE_SDS_InstitutionFrom_04_04_A(module, false));
	Include(new MADE_SDS_InstitutionFrom_04_04_B(module, false));
	// InstitutionTo_05_04_E reads FK20607 and FK20404, not FK20304, so this group also holds a
	// rule whose inputs are institution-to fields.
	Include(new MADE_SDS_InstitutionTo_05_04_E(module, false));
	}
}

public class MADE_SDS_AdmitCategory_Edits : cEdits
{
	public MADE_SDS_AdmitCategory_Edits(IModule module)
	{
	// AbstractType_M01_60_F is shared with the abstract type group, and the other four rules here
	// are listed in only this group.
	Include(new MADE_SDS_AbstractType_M01_60_F(module, false));
	Include(new MADE_SDS_DateDesignatedALC_M08_63_E(module, false));
	Include(new MADE_SDS_DateReassignedAcute_M08_64_D(module, false));
	Include(new MADE_SDS_Elopements_M15_60_C(module, false));
	Include(new MADE_SDS_LeaveCertificates_M15_61_C(module, false));
	}
}

public class MADE_SDS_EntryCode_Edits : cEdits
{
	public MADE_SDS_EntryCode_Edits(IModule module)
	{
	// The first three rules check abstract type and ER arrival; the blank line after them sets
	// apart the M30 rules that follow.
	Include(new MADE_SDS_AbstractType_M01_60_B(module, false));
	Include(new MADE_SDS_ArrivalDateER_M04_61_B(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_B(module, false));

	// Each M30 rule from 61 to 75 appears here as a B and a C variant, except MotherPHIN M30 73,
	// which has only a B variant.
	Include(new MADE_SDS_RoutineCare_M30_61_B(module, false));
	Include(new MADE_SDS_RoutineCare_M30_61_C(module, false));
	Include(new MADE_SDS_FreeFlowOxygen_M30_62_B(module, false));
	Include(new MADE_SDS_FreeFlowOxygen_M30_62_C(module, false));
	Include(new MADE_SDS_BagVentilation_M30_63_B(module, false));
	Include(new MADE_SDS_BagVentilation_M30_63_C(module, false));
	Include(new MADE_SDS_Intubation_M30_64_B(module, false));
	Include(new MADE_SDS_Intubation_M30_64_C(module, false));
	Include(new MADE_SDS_MedicationsAdministered_M30_65_B(module, false));
	Include(new MADE_SDS_MedicationsAdministered_M30_65_C(module, false));
	Include(new MADE_SDS_NarconMaloxone_M30_66_B(module, false));
	Include(new MADE_SDS_NarconMaloxone_M30_66_C(module, false));
	Include(new MADE_SDS_ChestCompressions_M30_67_B(module, false));
	Include(new MADE_SDS_ChestCompressions_M30_67_C(module, false));
	Include(new MADE_SDS_Feeding_M30_68_B(module, false));
	Include(new MADE_SDS_Feeding_M30_68_C(module, false));
	Include(new MADE_SDS_Meconium_M30_69_B(module, false));
	Include(new MADE_SDS_Meconium_M30_69_C(module, false));
	Include(new MADE_SDS_Apgar1Min_M30_70_B(module, false));
	Include(new MADE_SDS_Apgar1Min_M30_70_C(module, false));
	Include(new MADE_SDS_Apgar5Min_M30_71_B(module, false));
	Include(new MADE_SDS_Apgar5Min_M30_71_C(module, false));
	Include(new MADE_SDS_Gestation_M30_72_B(module, false));
	Include(new MADE_SDS_Gestation_M30_72_C(module, false));		
	Include(new MADE_SDS_MotherPHIN_M30_73_B(module, false));
	Include(new MADE_SDS_Position_M30_74_B(module, false));
	Include(new MADE_SDS_Position_M30_74_C(module, false));
	Include(new MADE_SDS_Presentation_M30_75_B(module, false));
	Include(new MADE_SDS_Presentation_M30_75_C(module, false));

	// ChartNumber_01_09 is listed after the M30 rules and is also a member of
	// MADE_SDS_ChartNumber_Edits.
	Include(new MADE_SDS_ChartNumber_01_09(module, false));
	}
}

public class MADE_SDS_DischargeDate_Edits : cEdits
{
	public MADE_SDS_DischargeDate_Edits(IModule module)
	{
	Include(new MADE_SDS_DeclarationNumber_M03_69_B(module, false));
	Include(new MADE_SDS_DateDesignatedALC_M08_63_C(module, false));
	Include(new MADE_SDS_DateReassignedAcute_M08_64_C(module, false));
	// The smoking and alcohol quit date rules appear here as C variants, while the gender and
	// abstract type groups list the B variants.
	Include(new MADE_SDS_SmokingQuitDate_M18_68_C(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_A(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_B(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_C(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_D(module, false));
	Include(new MADE_SDS_TotalLengthOfStay_MB_E(module, false));
	Include(new MADE_SDS_AlcoholQuitDate_M18_80_C(module, false));
	}
}

public class MADE_SDS_InstitutionTo_Edits : cEdits
{
	public MADE_SDS_InstitutionTo_Edits(IModule module)
	{
	// The TransferTo M05 60 rules K to P and R shown elsewhere read the first occurrence of
	// FK20607 and FK20404; Q reads FK20404 and FK20405 instead.
	Include(new MADE_SDS_TransferTo_M05_60_A(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_C(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_D(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_E(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_F(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_G(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_I(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_J(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_K(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_L(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_M(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_N(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_O(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_P(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_Q(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_R(module, false));
	Include(new MADE_SDS_InstitutionTo_05_04_A(module, false));
	// InstitutionFrom_04_04_B reads FK20606 and FK20304, so it is listed in this group and in both
	// transfer-from groups.
	Include(new MADE_SDS_InstitutionFrom_04_04_B(module, false));
	Include(new MADE_SDS_InstitutionTo_05_04_E(module, false));
	}
}

public class MADE_SDS_DischargeDisposition_Edits : cEdits
{
	public MADE_SDS_DischargeDisposition_Edits(IModule module)
	{
	// TransferTo_M05_60_H appears only here, while Q, which reads FK20404 and FK20405, is also
	// listed in the institution to group.
	Include(new MADE_SDS_TransferTo_M05_60_H(module, false));
	Include(new MADE_SDS_Autopsy_M05_61_B(module, false));
	Include(new MADE_SDS_TransferTo_M05_60_Q(module, false));
	}
}

public class MADE_SDS_AbstractType_Edits : cEdits
{
	public  MADE_SDS_AbstractType_Edits(IModule module)
	{
	// Lists all six AbstractType_M01_60 rules, A to F, followed by the B variants of the M18 and
	// M30 rules that other groups share.
	Include(new MADE_SDS_AbstractType_M01_60_A(module, false));
	Include(new MADE_SDS_AbstractType_M01_60_B(module, false));
	Include(new MADE_SDS_AbstractType_M01_60_C(module, false));
	Include(new MADE_SDS_AbstractType_M01_60_D(module, false));
	Include(new MADE_SDS_AbstractType_M01_60_E(module, false));
	Include(new MADE_SDS_AbstractType_M01_60_F(module, false));
	Include(new MADE_SDS_SmokingQuitDate_M18_68_B(module, false));
	Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_B(module, false));
	Include(new MADE_SDS_RoutineCare_M30_61_B(module, false));
	Include(new MADE_SDS_FreeFlowOxygen_M30_62_B(module, false));
	Include(new MADE_SDS_BagVentilation_M30_63_B(module, false));
	Include(new MADE_SDS_Intubation_M30_64_B(module, false));
	Include(new MADE_SDS_MedicationsAdministered_M30_65_B(module, false));
	Include(new MADE_SDS_NarconMaloxone_M30_66_B(module, false));
	Include(new MADE_SDS_ChestCompressions_M30_67_B(module, false));
	Include(new MADE_SDS_Feeding_M30_68_B(module, false));
	Include(new MADE_SDS_Meconium_M30_69_B(module, false));
	Include(new MADE_SDS_Apgar1Min_M30_70_B(module, false));
	Include(new MADE_SDS_Apgar5Min_M30_71_B(module, false));
	Include(new MADE_SDS_Gestation_M30_72_B(module, false));
	Include(new MADE_SDS_MotherPHIN_M30_73_B(module, false));
	Include(new MADE_SDS_Position_M30_74_B(module, false));
	Include(new MADE_SDS_Presentation_M30_75_B(module, false));
	// HealthCareNumber_M03_01 is the third group membership of this rule, along with the health
	// care number group and the responsible for payment group.
	Include(new MADE_SDS_HealthCareNumber_M03_01(module, false));
	Include(new MADE_SDS_SmokingPregnancy_M18_67_B(module, false));
	Include(new MADE_SDS_AlcoholQuitDate_M18_80_B(module, false));
	}
}

public class MADE_SDS_DeclarationNumber_Edits : cEdits
{
	public MADE_SDS_DeclarationNumber_Edits(IModule module)
	{
	// Both DeclarationNumber_M03_69 variants are listed here; A is also in the responsible for
	// payment group and B in the institution number and discharge date groups.
	Include(new MADE_SDS_DeclarationNumber_M03_69_A(module, false));
	Include(new MADE_SDS_DeclarationNumber_M03_69_B(module, false));
	}
}

public class MADE_SDS_ERArrivalDate_Edits : cEdits
{
	public MADE_SDS_ERArrivalDate_Edits(IModule module)
	{
	Include(new MADE_SDS_ArrivalDateER_M04_61_A(module, false));
	Include(new MADE_SDS_ArrivalDateER_M04_61_B(module, false));
	Include(new MADE_SDS_ArrivalDateER_M04_61_C(module, false));
	Include(new MADE_SDS_ArrivalDateER_M04_61_D(module, false));
	Include(new MADE_SDS_ArrivalDateER_M04_61_E(module, false));
	// The date group also takes ArrivalTimeER D and E, and the time group below takes
	// ArrivalDateER E, so those rules sit in both groups.
	Include(new MADE_SDS_ArrivalTimeER_M04_62_D(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_E(module, false));
	}
}

public class MADE_SDS_ERArrivalTime_Edits : cEdits
{
	public MADE_SDS_ERArrivalTime_Edits(IModule module)
	{
	Include(new MADE_SDS_ArrivalTimeER_M04_62_A(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_B(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_C(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_D(module, false));
	Include(new MADE_SDS_ArrivalTimeER_M04_62_E(module, false));
	// ArrivalDateER_M04_61_E is the only date rule listed in the time group, as it is in the admit
	// time group.
	Include(new MADE_SDS_ArrivalDateER_M04_61_E(module, false));
	}
}

public class MADE_SDS_TransferFromFacility_Edits : cEdits
{
	public MADE_SDS_TransferFromFacility_Edits(IModule module)
	{
	// Matches MADE_SDS_InstitutionFrom_Edits in the same order, minus InstitutionFrom_04_04_A, so
	// changes to one list may need to be made in the other.
	Include(new MADE_SDS_TransferFrom_M04_60_A(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_C(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_D(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_E(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_F(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_G(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_H(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_I(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_J(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_L(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_M(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_N(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_O(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_P(module, false));
	Include(new MADE_SDS_TransferFrom_M04_60_R(module, false));
	Include(new MADE_SDS_InstitutionFrom_04_04_B(module, false));
	Include(new MADE_SDS_InstitutionTo_05_04_E(module, false));
	}
}

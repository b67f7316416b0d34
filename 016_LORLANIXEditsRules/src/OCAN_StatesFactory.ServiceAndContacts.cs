/*
 * Registers, for each sub-page of the factory, the fields that sub-page follows on a parent
 * IStates. Each private method makes a run of Subscribe calls, and each call pairs a string key
 * with a static selector that reads one property of the states object. Service-record methods
 * first call Subscribe_MentalHealthFunctionalCentre_Fields to add a shared set, then add their own
 * field and, where one exists, its companion field. Contact methods for the family doctor,
 * psychiatrist and other contact use a group/detail scheme: the group method subscribes the group
 * field and all its detail fields, while each detail method subscribes only the group field and
 * its own field. The methods keep no state of their own, and every effect goes through Subscribe
 * and the parent passed in.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class OCAN_StatesFactory : IStatesFactory
{
    #region Sub-Pages
    /// <summary>
    /// Subscribes the shared functional-centre fields, then the program name and its "Other"
    /// companion, so the sub-page of the companion field follows both values of the pair. Each key
    /// in this file is the selected property's name with an "OCAN_" prefix, and every Subscribe
    /// call here keeps key and selector matched that way.
    /// </summary>
    private void ProgramNameOther(IStates parent)
    {
        // In every service-record method the shared subscriptions come first, before the method's
        // own fields.
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        // The static modifier stops the lambda from capturing this instance or any local, so the
        // selector can read only from the states object it is given.
        Subscribe(parent, "OCAN_ProgramName",
                static states => states.ProgramName);

        Subscribe(parent, "OCAN_ProgramNameOther",
                static states => states.ProgramNameOther);
    }

    /// <summary>
    /// Makes exactly the same calls as ProgramNumberOther: shared fields, then the number, then its
    /// "Other" companion, so either sub-page follows both values. If one list is edited and the
    /// other is not, the two sub-pages will follow different fields.
    /// </summary>
    private void ProgramNumber(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ProgramNumber",
                static states => states.ProgramNumber);

        Subscribe(parent, "OCAN_ProgramNumberOther",
                static states => states.ProgramNumberOther);
    }

    /// <summary>
    /// Same subscriptions as ProgramNumber, in the same order.
    /// </summary>
    private void ProgramNumberOther(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ProgramNumber",
                static states => states.ProgramNumber);

        Subscribe(parent, "OCAN_ProgramNumberOther",
                static states => states.ProgramNumberOther);
    }

    /// <summary>
    /// Follows the name/companion pattern for the functional centre name: shared fields, then the
    /// name, then its "Other" field.
    /// </summary>
    private void FuncCentreName(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_FuncCentreName",
                static states => states.FuncCentreName);

        Subscribe(parent, "OCAN_FuncCentreNameOther",
                static states => states.FuncCentreNameOther);
    }

    /// <summary>
    /// Same subscriptions as FuncCentreName, so the name and its companion are followed from either
    /// sub-page.
    /// </summary>
    private void FuncCentreNameOther(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_FuncCentreName",
                static states => states.FuncCentreName);

        Subscribe(parent, "OCAN_FuncCentreNameOther",
                static states => states.FuncCentreNameOther);
    }

    /// <summary>
    /// Shared fields, then the functional centre number and its "Other" companion.
    /// </summary>
    private void FuncCentreNumber(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_FuncCentreNumber",
                static states => states.FuncCentreNumber);

        Subscribe(parent, "OCAN_FuncCentreNumberOther",
                static states => states.FuncCentreNumberOther);
    }

    /// <summary>
    /// Same subscriptions as FuncCentreNumber, in the same order.
    /// </summary>
    private void FuncCentreNumberOther(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_FuncCentreNumber",
                static states => states.FuncCentreNumber);

        Subscribe(parent, "OCAN_FuncCentreNumberOther",
                static states => states.FuncCentreNumberOther);
    }

    /// <summary>
    /// Has no companion field, so after the shared fields it subscribes a single key.
    /// </summary>
    private void SubFunction(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_SubFunction",
                static states => states.SubFunction);
    }

    /// <summary>
    /// Shared fields plus one field, with no companion.
    /// </summary>
    private void ServiceDeliveryLHIN(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ServiceDeliveryLHIN",
                static states => states.ServiceDeliveryLHIN);
    }

    /// <summary>
    /// Shared fields, then the referral source and its "Other" companion.
    /// </summary>
    private void ReferralSource(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ReferralSource",
                static states => states.ReferralSource);

        Subscribe(parent, "OCAN_ReferralSourceOther",
                static states => states.ReferralSourceOther);
    }

    /// <summary>
    /// Same subscriptions as ReferralSource, so either sub-page follows both values.
    /// </summary>
    private void ReferralSourceOther(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ReferralSource",
                static states => states.ReferralSource);

        Subscribe(parent, "OCAN_ReferralSourceOther",
                static states => states.ReferralSourceOther);
    }

    /// <summary>
    /// Shared fields plus the single request date field.
    /// </summary>
    private void RequestServiceDate(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_RequestServiceDate",
                static states => states.RequestServiceDate);
    }

    /// <summary>
    /// Shared fields plus the single decision date field.
    /// </summary>
    private void ServiceDecisionDate(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ServiceDecisionDate",
                static states => states.ServiceDecisionDate);
    }

    /// <summary>
    /// Shared fields plus the single accepted field.
    /// </summary>
    private void Accepted(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_Accepted",
                static states => states.Accepted);
    }

    /// <summary>
    /// Shared fields plus the single initiation date field.
    /// </summary>
    private void ServiceInitiationDate(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ServiceInitiationDate",
                static states => states.ServiceInitiationDate);
    }

    /// <summary>
    /// Pairs the exit date with the exit disposition the same way other fields are paired with
    /// their "Other" companion, even though the names do not share that suffix. ExitDisposition
    /// makes the same calls, so both sub-pages follow both fields.
    /// </summary>
    private void ExitDate(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ExitDate",
                static states => states.ExitDate);

        Subscribe(parent, "OCAN_ExitDisposition",
                static states => states.ExitDisposition);
    }

    /// <summary>
    /// Same subscriptions as ExitDate, in the same order.
    /// </summary>
    private void ExitDisposition(IStates parent)
    {
        Subscribe_MentalHealthFunctionalCentre_Fields(parent);
        
        Subscribe(parent, "OCAN_ExitDate",
                static states => states.ExitDate);

        Subscribe(parent, "OCAN_ExitDisposition",
                static states => states.ExitDisposition);
    }

    /// <summary>
    /// Group method for the family doctor. It does not call the shared functional-centre
    /// subscriptions; it subscribes the group field followed by all ten detail fields, eleven keys
    /// in total. The detail methods below are in the same order, and each pairs the group field
    /// with one of these details.
    /// </summary>
    private void FamilyDoctor(IStates parent)
    {
        // The group field comes first here, just as it does in every detail method.
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);

        Subscribe(parent, "OCAN_DoctorFullName",
                static states => states.DoctorFullName);

        Subscribe(parent, "OCAN_DoctorAddressLine1",
                static states => states.DoctorAddressLine1);

        Subscribe(parent, "OCAN_DoctorAddressLine2",
                static states => states.DoctorAddressLine2);

        Subscribe(parent, "OCAN_DoctorCity",
                static states => states.DoctorCity);

        Subscribe(parent, "OCAN_DoctorProvince",
                static states => states.DoctorProvince);

        Subscribe(parent, "OCAN_DoctorPostalCode",
                static states => states.DoctorPostalCode);

        Subscribe(parent, "OCAN_DoctorPhoneNumber",
                static states => states.DoctorPhoneNumber);

        Subscribe(parent, "OCAN_DoctorPhoneExt",
                static states => states.DoctorPhoneExt);

        Subscribe(parent, "OCAN_DoctorEmail",
                static states => states.DoctorEmail);

        Subscribe(parent, "OCAN_DoctorLastSeen",
                static states => states.DoctorLastSeen);
    }

    /// <summary>
    /// Detail method: subscribes the group field and then this one field, and nothing else. Every
    /// doctor detail method below has this two-call shape.
    /// </summary>
    private void DoctorFullName(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);
        
        Subscribe(parent, "OCAN_DoctorFullName",
                static states => states.DoctorFullName);
    }

    /// <summary>
    /// Group field plus the first address line.
    /// </summary>
    private void DoctorAddressLine1(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);
        
        Subscribe(parent, "OCAN_DoctorAddressLine1",
                static states => states.DoctorAddressLine1);
    }

    /// <summary>
    /// Group field plus the second address line.
    /// </summary>
    private void DoctorAddressLine2(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);
        
        Subscribe(parent, "OCAN_DoctorAddressLine2",
                static states => states.DoctorAddressLine2);
    }

    /// <summary>
    /// Group field plus the city.
    /// </summary>
    private void DoctorCity(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);

        Subscribe(parent, "OCAN_DoctorCity",
                static states => states.DoctorCity);
    }

    /// <summary>
    /// Group field plus the province.
    /// </summary>
    private void DoctorProvince(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);

        Subscribe(parent, "OCAN_DoctorProvince",
                static states => states.DoctorProvince);
    }

    /// <summary>
    /// Group field plus the postal code.
    /// </summary>
    private void DoctorPostalCode(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);

        Subscribe(parent, "OCAN_DoctorPostalCode",
                static states => states.DoctorPostalCode);
    }

    /// <summary>
    /// Group field plus the phone number; the extension has its own method below.
    /// </summary>
    private void DoctorPhoneNumber(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);

        Subscribe(parent, "OCAN_DoctorPhoneNumber",
                static states => states.DoctorPhoneNumber);
    }

    /// <summary>
    /// Group field plus the phone extension.
    /// </summary>
    private void DoctorPhoneExt(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);
        
        Subscribe(parent, "OCAN_DoctorPhoneExt",
                static states => states.DoctorPhoneExt);
    }

    /// <summary>
    /// Group field plus the email.
    /// </summary>
    private void DoctorEmail(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);

        Subscribe(parent, "OCAN_DoctorEmail",
                static states => states.DoctorEmail);
    }

    /// <summary>
    /// Group field plus the last-seen field, which is the last detail in the group method's list.
    /// </summary>
    private void DoctorLastSeen(IStates parent)
    {
        Subscribe(parent, "OCAN_FamilyDoctor",
                static states => states.FamilyDoctor);
        
        Subscribe(parent, "OCAN_DoctorLastSeen",
                static states => states.DoctorLastSeen);
    }

    /// <summary>
    /// Group method for the psychiatrist, with the same layout as FamilyDoctor: the group field
    /// followed by the same ten kinds of detail field in the same order, eleven keys in total and
    /// no shared functional-centre subscriptions.
    /// </summary>
    private void Psychiatrist(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
            static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristFullName",
                static states => states.PsychiatristFullName);

        Subscribe(parent, "OCAN_PsychiatristAddressLine1",
                static states => states.PsychiatristAddressLine1);

        Subscribe(parent, "OCAN_PsychiatristAddressLine2",
                static states => states.PsychiatristAddressLine2);

        Subscribe(parent, "OCAN_PsychiatristCity",
                static states => states.PsychiatristCity);

        Subscribe(parent, "OCAN_PsychiatristProvince",
                static states => states.PsychiatristProvince);

        Subscribe(parent, "OCAN_PsychiatristPostalCode",
                static states => states.PsychiatristPostalCode);

        Subscribe(parent, "OCAN_PsychiatristPhoneNumber",
                static states => states.PsychiatristPhoneNumber);

        Subscribe(parent, "OCAN_PsychiatristPhoneExt",
                static states => states.PsychiatristPhoneExt);

        Subscribe(parent, "OCAN_PsychiatristEmail",
                static states => states.PsychiatristEmail);

        Subscribe(parent, "OCAN_PsychiatristLastSeen",
                static states => states.PsychiatristLastSeen);
    }

    /// <summary>
    /// Detail method: subscribes the psychiatrist group field and then this one field. The methods
    /// down to PsychiatristLastSeen all have this two-call shape.
    /// </summary>
    private void PsychiatristFullName(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristFullName",
                static states => states.PsychiatristFullName);
    }

    /// <summary>
    /// Group field plus the first address line.
    /// </summary>
    private void PsychiatristAddressLine1(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristAddressLine1",
                static states => states.PsychiatristAddressLine1);
    }

    /// <summary>
    /// Group field plus the second address line.
    /// </summary>
    private void PsychiatristAddressLine2(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristAddressLine2",
                static states => states.PsychiatristAddressLine2);
    }

    /// <summary>
    /// Group field plus the city.
    /// </summary>
    private void PsychiatristCity(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristCity",
                static states => states.PsychiatristCity);
    }

    /// <summary>
    /// Group field plus the province.
    /// </summary>
    private void PsychiatristProvince(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristProvince",
                static states => states.PsychiatristProvince);
    }

    /// <summary>
    /// Group field plus the postal code.
    /// </summary>
    private void PsychiatristPostalCode(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristPostalCode",
                static states => states.PsychiatristPostalCode);
    }

    /// <summary>
    /// Group field plus the phone number.
    /// </summary>
    private void PsychiatristPhoneNumber(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristPhoneNumber",
                static states => states.PsychiatristPhoneNumber);
    }

    /// <summary>
    /// Group field plus the phone extension.
    /// </summary>
    private void PsychiatristPhoneExt(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristPhoneExt",
                static states => states.PsychiatristPhoneExt);
    }

    /// <summary>
    /// Group field plus the email.
    /// </summary>
    private void PsychiatristEmail(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
                static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristEmail",
                static states => states.PsychiatristEmail);
    }

    /// <summary>
    /// Group field plus the last-seen field, which closes the psychiatrist group.
    /// </summary>
    private void PsychiatristLastSeen(IStates parent)
    {
        Subscribe(parent, "OCAN_Psychiatrist",
            static states => states.Psychiatrist);

        Subscribe(parent, "OCAN_PsychiatristLastSeen",
                static states => states.PsychiatristLastSeen);
    }

    /// <summary>
    /// Group method for the other contact. It has the same layout as the doctor and psychiatrist
    /// groups, plus a contact type field right after the group field, so it subscribes twelve keys
    /// in total.
    /// </summary>
    private void OtherContact(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        // The type field is specific to this group; neither the doctor nor the psychiatrist group
        // subscribes one.
        Subscribe(parent, "OCAN_OtherContactType",
                static states => states.OtherContactType);

        Subscribe(parent, "OCAN_OtherContactFullName",
                static states => states.OtherContactFullName);

        Subscribe(parent, "OCAN_OtherContactAddressLine1",
                static states => states.OtherContactAddressLine1);

        Subscribe(parent, "OCAN_OtherContactAddressLine2",
                static states => states.OtherContactAddressLine2);

        Subscribe(parent, "OCAN_OtherContactCity",
                static states => states.OtherContactCity);

        Subscribe(parent, "OCAN_OtherContactProvince",
                static states => states.OtherContactProvince);

        Subscribe(parent, "OCAN_OtherContactPostalCode",
                static states => states.OtherContactPostalCode);

        Subscribe(parent, "OCAN_OtherContactPhoneNumber",
                static states => states.OtherContactPhoneNumber);

        Subscribe(parent, "OCAN_OtherContactPhoneExt",
                static states => states.OtherContactPhoneExt);

        Subscribe(parent, "OCAN_OtherContactEmail",
                static states => states.OtherContactEmail);

        Subscribe(parent, "OCAN_OtherContactLastSeen",
                static states => states.OtherContactLastSeen);
    }

    /// <summary>
    /// Detail method: subscribes the other-contact group field and then this one field. The detail
    /// methods that follow use the same two-call shape.
    /// </summary>
    private void OtherContactType(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactType",
                static states => states.OtherContactType);
    }

    /// <summary>
    /// Group field plus the full name.
    /// </summary>
    private void OtherContactFullName(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactFullName",
                static states => states.OtherContactFullName);
    }

    /// <summary>
    /// Group field plus the first address line.
    /// </summary>
    private void OtherContactAddressLine1(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactAddressLine1",
                static states => states.OtherContactAddressLine1);
    }

    /// <summary>
    /// Group field plus the second address line.
    /// </summary>
    private void OtherContactAddressLine2(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactAddressLine2",
                static states => states.OtherContactAddressLine2);
    }

    /// <summary>
    /// Group field plus the city.
    /// </summary>
    private void OtherContactCity(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactCity",
                static states => states.OtherContactCity);
    }

    /// <summary>
    /// Group field plus the province.
    /// </summary>
    private void OtherContactProvince(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactProvince",
                static states => states.OtherContactProvince);
    }

    /// <summary>
    /// Group field plus the postal code.
    /// </summary>
    private void OtherContactPostalCode(IStates parent)
    {
        Subscribe(parent, "OCAN_OtherContact",
                static states => states.OtherContact);

        Subscribe(parent, "OCAN_OtherContactPostalCode",
                static states => states.OtherContactPostalCode);
    }
    #endregion
}

/*
 * Defaults the service FK11317 for the provider in FK11316 through cDefaultProviderService, or
 * asks the user to pick one. Occurrence 0 fills occurrence 1 of FK11317 only for a record whose
 * saved status is New, whose FK11316 parses positive and whose FK11317 does not. A positive
 * occurrence always raises the provider service list prompt.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DefaultIntervProviderService : cFunction
    {
        public DAD_DefaultIntervProviderService(IModule module) : base(module, "DAD_IntervPrvdrNum_DefaultServ") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 && Module.GetUserSaved() == eUserSavedStatus.New &&
                cCommonMethods.ParseLong(Module.Fields["FK11316"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                cCommonMethods.ParseLong(Module.Fields["FK11317"].FieldElements[1][eFieldValueKey.System]) <= 0)
            {
                long lngDefaultServ = cDefaultProviderService.Execute(false, cCommonMethods.ParseLong(Module.Fields["FK11316"].FieldElements[1][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                // A result of zero or less leaves FK11317 as it was and raises no prompt.
                if (lngDefaultServ > 0)
                {
                    Module.Fields["FK11317"].FieldElements[1][eFieldValueKey.System] = lngDefaultServ.ToString();
                }
            }
            else if (occurrenceNumber > 0)
            {
                // Show Intervention Docotr window 
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervProviderServiceList, occurrenceNumber);
            }
        } //Execute
    }
} // End namespace

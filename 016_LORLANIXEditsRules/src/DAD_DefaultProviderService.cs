/*
 * Defaults the service FK11005 for the provider in FK11004, or asks the user to pick one.
 * Occurrence 0 writes occurrence 1 of FK11005 only for a record with saved status New, a positive
 * FK11004 and no positive FK11005, and only when cDefaultProviderService returns a positive value.
 * A positive occurrence always raises the provider service list prompt.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DefaultProviderService : cFunction
    {
        public DAD_DefaultProviderService(IModule module) : base(module, "DAD_PrvdrNum_DefaultServ") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 && Module.GetUserSaved() == eUserSavedStatus.New &&
                cCommonMethods.ParseLong(Module.Fields["FK11004"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                cCommonMethods.ParseLong(Module.Fields["FK11005"].FieldElements[1][eFieldValueKey.System]) <= 0)
            {
                long lngDefaultServ = cDefaultProviderService.Execute(false, cCommonMethods.ParseLong(Module.Fields["FK11004"].FieldElements[1][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                if (lngDefaultServ > 0)
                {
                    Module.Fields["FK11005"].FieldElements[1][eFieldValueKey.System] = lngDefaultServ.ToString();
                }
            }
            else if (occurrenceNumber > 0)
            {
                // Show Surgeon window 
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);
            }
        } //Execute
    }
} // End namespace

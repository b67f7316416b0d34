/*
 * Fills the provider service field FK2070303 for the header provider in FK2070302, always at
 * occurrence 1 whatever positive occurrence triggered it. A default service is looked up with code
 * 702, then 703, both dated by the record's search date. If both fail, the first row of the
 * field's own lookup is taken. A provider ID that is not positive leaves the field untouched.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DEF_SetProviderService : cFunction
    {

        public DEF_SetProviderService(IModule module) : base(module, "DEF_SetDoctorService")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetProviderService();
            }
        }
        private void SetProviderService()
        {
            long providerIdValue = cCommonMethods.ParseLong(Module.Fields["FK2070302"].FieldElements[1][eFieldValueKey.System]);

            if (providerIdValue > 0)
            {
                try
                {

                    long defaultProviderService = cDefaultProviderService.Execute(false, providerIdValue, "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));

                    // Only a result of exactly 0 from the 702 lookup tries 703; a positive result
                    // is used as is.
                    if (defaultProviderService == 0)
                    {
                        defaultProviderService = cDefaultProviderService.Execute(false, providerIdValue, "703", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                    }

                    if (defaultProviderService > 0)
                    {
                        Module.Fields["FK2070303"].FieldElements[1][eFieldValueKey.System] = defaultProviderService.ToString();
                    }
                    else
                    {
                        // Fallback: the field lookup is searched with the current element and an
                        // empty second argument. The first row's RecordID is written only if it
                        // parses positive.
                        DataView MyDataView = Module.Fields["FK2070303"].FieldDetail.FieldLookUp.Find(Module.Fields["FK2070303"].FieldElements[1], "");
                        if (MyDataView.Count > 0)
                        {
                            defaultProviderService = cCommonMethods.ParseLong(MyDataView[0]["RecordID"].ToString());
                            if (defaultProviderService > 0)
                            {
                                Module.Fields["FK2070303"].FieldElements[1][eFieldValueKey.System] = defaultProviderService.ToString();
                            }
                        }
                    }


                }
                catch
                {
                }
            }
        }
    }
}

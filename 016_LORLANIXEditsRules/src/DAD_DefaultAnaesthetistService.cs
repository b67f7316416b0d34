/*
 * Fills the service field FK11334 for the provider in FK11318, taking the value from
 * cDefaultAnesthesiologyService or, when that finds none, asking the user to pick from a list.
 * Occurrence 0 acts only on a record whose saved status is New, whose FK11318 parses positive and
 * whose FK11334 does not. Any positive occurrence always goes through SetAnaesthetistService.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_DefaultAnaesthetistService : cFunction
    {
        public DAD_DefaultAnaesthetistService(IModule module) : base(module, "DAD_DefaultAnaesthetistService") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0 && Module.GetUserSaved() == eUserSavedStatus.New &&
                cCommonMethods.ParseLong(Module.Fields["FK11318"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                cCommonMethods.ParseLong(Module.Fields["FK11334"].FieldElements[1][eFieldValueKey.System]) <= 0)
            {
                SetAnaesthetistService(occurrenceNumber);
            }
            else if (occurrenceNumber > 0)
            {
                SetAnaesthetistService(occurrenceNumber);
            }
        } //Execute

        /// <summary>
        /// Outcomes are tried in order. A positive default is written as text. With no default, an
        /// FK11318 value of exactly "0" clears FK11334. Anything else, including an empty FK11318,
        /// raises the service list prompt for this occurrence.
        /// </summary>
        private void SetAnaesthetistService(int occNum)
        {
            // Set default
            long lngDefaultServ = cDefaultAnesthesiologyService.Execute(false, cCommonMethods.ParseLong(Module.Fields["FK11318"].FieldElements[occNum][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
            if (lngDefaultServ > 0)
            {
                Module.Fields["FK11334"].FieldElements[occNum][eFieldValueKey.System] = lngDefaultServ.ToString();
            }
            else if (Module.Fields["FK11318"].FieldElements[occNum][eFieldValueKey.System] == "0")
            {
                Module.Fields["FK11334"].FieldElements[occNum][eFieldValueKey.System] = "";
            }
            else
            {
                // Show Anaesthetis window 
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowIntervAnaestheticServiceList, occNum);
            }
        }
    }
} // End namespace

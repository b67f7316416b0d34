/*
 * Copies the first-occurrence date in FK703402 into FK700507 when FK700507 has no date yet, so an
 * existing date there is not overwritten.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DefaultProgramEndDate : cFunction
    {
        #region Entry Points

        public IRRS_LTC_DefaultProgramEndDate(IModule module) : base(module, "IRRS_LTC_DefaultProgramEndDate") { }

        public override void Execute(int occurrenceNumber)
        {
            // Leaves early when this module has no FK703402 field, before any indexer lookup on
            // it.
            if (!Module.Fields.FieldExists("FK703402"))
                return;

            // Needs a positive occurrence and FK700505 parsing above zero; every field is read at
            // element 1, whichever occurrence fired.
            if (occurrenceNumber > 0 &&
                cCommonMethods.ParseLong(Module.Fields["FK700505"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                cCommonMethods.IsDate(Module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System]) &&
                !cCommonMethods.IsDate(Module.Fields["FK700507"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK700507"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System];
            }
        }
        #endregion Entry Points
    }
}

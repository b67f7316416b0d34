/*
 * Fills five companion fields of one occurrence from a code in another field, but only when
 * FK21703 at that occurrence holds "065". Execute checks FK21703 and parses FK21704 to a long. It
 * then dispatches to one of nine private setters, and each setter overwrites the System values of
 * FK21705 through FK21709 at the same occurrence with fixed strings. The class keeps no state of
 * its own; everything is read from and written to Module.Fields, so running it twice on the same
 * occurrence gives the same result.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule that SDS_ProjectDataField1_Functions includes; all of its behaviour is in Execute and
    /// the setters it calls.
    /// </summary>
    public class SDS_ProjectDataField065 : cFunction
    {
        /// <summary>
        /// Passes the module and this rule's own name to the base constructor.
        /// </summary>
        public SDS_ProjectDataField065(IModule module)
            : base(module, "SDS_ProjectDataField065") { }

        /// <summary>
        /// Works on one occurrence only. The same index is used to read FK21703 and FK21704 and to
        /// write FK21705 through FK21709.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 is never processed. Any other occurrence returns with nothing written
            // unless FK21703's System value is exactly "065"; for example, "65" does not match.
            if (
                occurrenceNumber == 0 ||
                Module.Fields["FK21703"].FieldElements[occurrenceNumber][eFieldValueKey.System] != "065"
            )
            {
                return;
            }

            // The FK21704 System value goes through cCommonMethods.ParseLong. For example, a value
            // that parses to 9023 selects SetHIPR01 below.
            long projectDataFieldName = cCommonMethods.ParseLong(Module.Fields["FK21704"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
            // Codes 9020 through 9028 map one to one onto the nine setters. The pairs
            // CABG01/CABG02, SHOD01/SHOD02 and STKE01/STKE02 differ only in the value written to
            // FK21709.
            switch (projectDataFieldName)
            {
                case 9020:
                    this.SetBHKR01(occurrenceNumber);
                    break;

                case 9021:
                    this.SetCABG01(occurrenceNumber);
                    break;

                case 9022:
                    this.SetCABG02(occurrenceNumber);
                    break;

                case 9023:
                    this.SetHIPR01(occurrenceNumber);
                    break;

                case 9024:
                    this.SetKNER01(occurrenceNumber);
                    break;

                case 9025:
                    this.SetSHOD01(occurrenceNumber);
                    break;

                case 9026:
                    this.SetSHOD02(occurrenceNumber);
                    break;

                case 9027:
                    this.SetSTKE01(occurrenceNumber);
                    break;

                case 9028:
                    this.SetSTKE02(occurrenceNumber);
                    break;

                // A code outside 9020 to 9028 leaves FK21705 through FK21709 as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Code 9020: writes 9051, 9062, 9073, 9080 and 9091 into FK21705 through FK21709,
        /// replacing what the occurrence held.
        /// </summary>
        private void SetBHKR01(int occurrenceNumber)
        {
            // Only the System key of each field element is assigned here; other keys of these
            // elements are not touched by this rule.
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9051";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9062";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9073";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9091";

        }

        /// <summary>
        /// Code 9021: writes 9050, 9060, 9072, 9080 and 9091. Every setter puts 9080 into FK21708.
        /// </summary>
        private void SetCABG01(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9050";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9060";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9072";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9091";

        }

        /// <summary>
        /// Code 9022: same as SetCABG01, except that FK21709 becomes 9092.
        /// </summary>
        private void SetCABG02(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9050";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9060";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9072";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9092";

        }

        /// <summary>
        /// Code 9023: writes 9052, 9064, 9073, 9080 and 9091. So an occurrence with FK21703 "065"
        /// and FK21704 9023 ends up holding those five values.
        /// </summary>
        private void SetHIPR01(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9052";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9064";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9073";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9091";

        }

        /// <summary>
        /// Code 9024: writes 9053, 9061, 9073, 9080 and 9091; only FK21705 and FK21706 differ from
        /// SetHIPR01.
        /// </summary>
        private void SetKNER01(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9053";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9061";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9073";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9091";

        }

        /// <summary>
        /// Code 9025: writes 9051, 9063, 9070, 9080 and 9091 into FK21705 through FK21709.
        /// </summary>
        private void SetSHOD01(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9051";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9063";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9070";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9091";

        }

        /// <summary>
        /// Code 9026: same as SetSHOD01, except that FK21709 becomes 9092.
        /// </summary>
        private void SetSHOD02(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9051";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9063";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9070";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9092";

        }

        /// <summary>
        /// Code 9027: writes 9054, 9062, 9071, 9080 and 9091 into FK21705 through FK21709.
        /// </summary>
        private void SetSTKE01(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9054";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9062";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9071";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9091";

        }

        /// <summary>
        /// Code 9028: same as SetSTKE01, except that FK21709 becomes 9092.
        /// </summary>
        private void SetSTKE02(int occurrenceNumber)
        {
            Module.Fields["FK21705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9054";

            Module.Fields["FK21706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9062";

            Module.Fields["FK21707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9071";

            Module.Fields["FK21708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9080";

            Module.Fields["FK21709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "9092";

        }
    }
}

/*
 * Writes fixed codes into FK11705 to FK11709 of one occurrence, chosen by the FK11704 value, when
 * FK11703 at that occurrence shows "065". Execute screens the occurrence and the value, then
 * dispatches to one of nine private setters, each writing one fixed set of five System values.
 * Unlike the rules that always use element 1, every read and write here uses occurrenceNumber
 * itself.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectDataField065 : cFunction
    {
        public DAD_ProjectDataField065(IModule module) : base(module, "DAD_ProjectDataField065") { }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 writes nothing; the field elements are indexed by occurrence from here
            // on.
            if (occurrenceNumber == 0)
            {
                return;
            }

            // The test is an exact string match on the Display value, so a display of "65" does
            // not qualify.
            if (Module.Fields["FK11703"].FieldElements[occurrenceNumber][eFieldValueKey.Display] != "065")
            {
                return;
            }

            // Parsed from the System value, while the "065" test above reads the Display value of
            // FK11703.
            long lProject65Field = cCommonMethods.ParseLong(Module.Fields["FK11704"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

            // Only the nine values 8730 to 8738 pass, so every value reaching the switch matches
            // exactly one case, and any other value leaves the fields untouched.
            if ((lProject65Field < 8730) || (lProject65Field > 8738))
            {
                return;
            }

            // E.g. 8733 calls SetHIPR01, which writes 8762, 8774, 8783, 8790 and 8801 into FK11705
            // to FK11709.
            switch (lProject65Field)
            {
                case 8730L:
                    SetBHKR01(occurrenceNumber);
                    break;
                case 8731L:
                    SetCABG01(occurrenceNumber);
                    break;
                case 8732L:
                    SetCABG02(occurrenceNumber);
                    break;
                case 8733L:
                    SetHIPR01(occurrenceNumber);
                    break;
                case 8734L:
                    SetKNER01(occurrenceNumber);
                    break;
                case 8735L:
                    SetSHOD01(occurrenceNumber);
                    break;
                case 8736L:
                    SetSHOD02(occurrenceNumber);
                    break;
                case 8737L:
                    SetSTKE01(occurrenceNumber);
                    break;
                case 8738L:
                    SetSTKE02(occurrenceNumber);
                    break;
            }
        }

        /// <summary>
        /// FK11708 gets "8790" in all nine setters; FK11709 gets "8802" in the three setters ending
        /// in 02 and "8801" in the rest.
        /// </summary>
        private void SetBHKR01(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8761";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8772";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8783";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8801";
        }

        /// <summary>
        /// SetCABG01 and SetCABG02 share their first four values and differ only in FK11709.
        /// </summary>
        private void SetCABG01(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8760";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8770";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8782";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8801";
        }

        /// <summary>
        /// Same as SetCABG01 except that FK11709 is "8802".
        /// </summary>
        private void SetCABG02(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8760";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8770";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8782";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8802";
        }

        /// <summary>
        /// Shares "8783" in FK11707 with SetBHKR01 and SetKNER01 but has FK11705 and FK11706 values
        /// no other setter uses.
        /// </summary>
        private void SetHIPR01(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8762";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8774";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8783";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8801";
        }

        /// <summary>
        /// FK11705 "8763" and FK11706 "8771" appear in no other setter.
        /// </summary>
        private void SetKNER01(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8763";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8771";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8783";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8801";
        }

        /// <summary>
        /// Shares "8761" in FK11705 with SetBHKR01; "8780" in FK11707 is used only by the SHOD
        /// pair.
        /// </summary>
        private void SetSHOD01(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8761";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8773";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8780";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8801";
        }

        /// <summary>
        /// Same as SetSHOD01 except that FK11709 is "8802".
        /// </summary>
        private void SetSHOD02(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8761";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8773";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8780";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8802";
        }

        /// <summary>
        /// Shares "8772" in FK11706 with SetBHKR01; "8764" and "8781" are used only by the STKE
        /// pair.
        /// </summary>
        private void SetSTKE01(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8764";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8772";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8781";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8801";
        }

        /// <summary>
        /// Same as SetSTKE01 except that FK11709 is "8802".
        /// </summary>
        private void SetSTKE02(int occurrenceNumber)
        {
            Module.Fields["FK11705"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8764";
            Module.Fields["FK11706"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8772";
            Module.Fields["FK11707"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8781";
            Module.Fields["FK11708"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8790";
            Module.Fields["FK11709"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8802";
        }
    }
}

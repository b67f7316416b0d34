/*
 * Fills up to three basic-option fields of a record from the HL7 layout values EVN and BOP. The
 * keys class only holds the three target field names chosen by the caller. Execute checks the
 * inputs, writes BOP to box 12 or box 14 depending on the EVN event code, and then calls a virtual
 * hook for box 13. The base hook does nothing, and the Sds subclass overrides it to also write box
 * 13 for some events.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    class GalnevikBasicOptionsHl7Keys
    {
        public GalnevikBasicOptionsHl7Keys(string basicOptionBox12, string basicOptionBox13, string basicOptionBox14)
        {
            BasicOptionBox12 = basicOptionBox12;
            BasicOptionBox13 = basicOptionBox13;
            BasicOptionBox14 = basicOptionBox14;
        }
        public string BasicOptionBox12 { get; }
        public string BasicOptionBox13 { get; }
        public string BasicOptionBox14 { get; }
    }

    class GalnevikBasicOptionsHl7
    {
        /// <summary>
        /// Protected so that the Sds subclass hook can reach the box 13 field name.
        /// </summary>
        protected readonly GalnevikBasicOptionsHl7Keys FieldKeys;

        public GalnevikBasicOptionsHl7(GalnevikBasicOptionsHl7Keys fieldKeys)
        {
            FieldKeys = fieldKeys;
        }

        public void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string evn = GetLayoutValue(layout, transmission, "EVN");
            string bop = GetLayoutValue(layout, transmission, "BOP");

            // && binds tighter than ||, so the step stops when either value is missing or when BOP
            // is none of SPH, HFH and MSJ; only those three BOP values are ever written.
            if (evn == null || bop == null || bop != "SPH" && bop != "HFH" && bop != "MSJ")
            {
                return;
            }

            // A03 writes box 12, and A01, A04, A06 and A07 write box 14. Any other EVN writes
            // neither, but the hook below still runs.
            if (IsDischarge(evn))
            {
                record.SetInterfaceInValue(FieldKeys.BasicOptionBox12, 1, bop);
            }
            else if (IsAdmission(evn))
            {
                // If the visit contains both an admit and a discharge, this one will overwrite the setting.
                // We accept the limitation as it is what we currently have for the partial discharge project. Ref: {98DDF114-0D1D-420A-B62F-FFCFA1FA188C}
                record.SetInterfaceInValue(FieldKeys.BasicOptionBox14, 1, bop);
            }

            SetSdsOnlyBasicOption13(record, evn, bop);
        }

        private bool IsDischarge(string evn)
        {
            return evn == "A03";
        }

        private bool IsAdmission(string evn)
        {
            // A new list is built on every call, and membership is an exact, case-sensitive string
            // match.
            return new List<string>
            {
                "A01",
                "A04",
                "A06",
                "A07"
            }.Contains(evn);
        }

        protected virtual void SetSdsOnlyBasicOption13(IWinRecsRecord record, string evn, string bop)
        {
        }

        private string GetLayoutValue(ILayout layout, ITransmission transmission, string key)
        {
            return layout.LayoutElements[key]?.GetValue(transmission);
        }
    }

    class GalnevikBasicOptionsHl7Sds : GalnevikBasicOptionsHl7
    {
        public GalnevikBasicOptionsHl7Sds(GalnevikBasicOptionsHl7Keys fieldKeys) : base(fieldKeys)
        {
        }

        protected override void SetSdsOnlyBasicOption13(IWinRecsRecord record, string evn, string bop)
        {
            // Example: EVN A04 with BOP HFH writes HFH to box 14 in the base step and to box 13
            // here, while EVN A01 leaves box 13 untouched.
            if (evn == "A03" || evn == "A04" || evn == "A07")
            {
                record.SetInterfaceInValue(FieldKeys.BasicOptionBox13, 1, bop);
            }
        }
    }
}

/*
 * Episode start date and intervention code edits follow one pattern. Each cEdit subclass registers
 * its code, and its Validate forwards field edits to the rule that DAD_EditMethodFactory picks for
 * the record's fiscal year, doing nothing when Create yields null. FK11304, FK11305 and FK11309
 * are passed as FieldEdits(), while FK10106, FK10109 and the FK103xx and FK104xx fields are passed
 * as FieldEdit(1). Edits that can run as external occurrences pass 0 in place of the caller's
 * occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    #region 11 01 01
    /// <summary>
    /// Base episode start date check on FK11304 alone, with no external-occurrence reset.
    /// </summary>
    public class DAD_EpisodeStartDate_11_01_01 : cEdit
    {
        public DAD_EpisodeStartDate_11_01_01(IModule module, bool externalOccurrence) : base(module, "11 01 01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartDate_11_01_01(messages, occurrenceNumber, Module.Fields["FK11304"].FieldEdits());
        }
    }
    #endregion

    #region 11 01 19a
    public class DAD_EpisodeStartDate_11_01_19_A : cEdit
    {
        public DAD_EpisodeStartDate_11_01_19_A(IModule module, bool externalOccurrence) : base(module, "11 01 19a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence sends 0 to the rule together with FK10109's FieldEdit(1).
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartDate_11_01_19_A(messages, occurrenceNumber, Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK10109"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 01 19b
    public class DAD_EpisodeStartDate_11_01_19_B : cEdit
    {
        public DAD_EpisodeStartDate_11_01_19_B(IModule module, bool externalOccurrence) : base(module, "11 01 19b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // Passes FK11304's edits with FieldEdit(1) of FK10302 and of FK10402, in that order.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartDate_11_01_19_B(messages, occurrenceNumber, Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 01 17a
    public class DAD_EpisodeStartDate_11_01_17_A : cEdit
    {
        /// <summary>
        /// This is the only constructor here with a default. new
        /// DAD_EpisodeStartDate_11_01_17_A(module) builds an edit with externalOccurrence false, so
        /// the reset to 0 in Validate is skipped.
        /// </summary>
        public DAD_EpisodeStartDate_11_01_17_A(IModule module, bool externalOccurrence = false) : base(module, "11 01 17a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // Passes two sets of edits, FK11304 then FK11305, followed by FieldEdit(1) of FK10302
            // and FK10303.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartDate_11_01_17_A(messages, occurrenceNumber, Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11305"].FieldEdits(), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 01 17b
    /// <summary>
    /// Mirrors 11 01 17a with FK10402 and FK10403 in place of FK10302 and FK10303.
    /// </summary>
    public class DAD_EpisodeStartDate_11_01_17_B : cEdit
    {
        public DAD_EpisodeStartDate_11_01_17_B(IModule module, bool externalOccurrence) : base(module, "11 01 17b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartDate_11_01_17_B(messages, occurrenceNumber, Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11305"].FieldEdits(), Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10403"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 01 55
    public class DAD_EpisodeStartDate_11_01_55 : cEdit
    {
        public DAD_EpisodeStartDate_11_01_55(IModule module, bool externalOccurrence) : base(module, "11 01 55", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes all edits of FK11304 and FK11309 together with the occurrence number.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartDate_11_01_55(messages, occurrenceNumber, Module.Fields["FK11304"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }
    #endregion

    #region 11 01 52
    /// <summary>
    /// Reads the same two fields as 11 01 55 but passes only FieldEdit(1) of each and no occurrence
    /// number.
    /// </summary>
    public class DAD_MainEpisodeStartDate_11_01_52 : cEdit
    {
        public DAD_MainEpisodeStartDate_11_01_52(IModule module, bool externalOccurrence) : base(module, "11 01 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainEpisodeStartDate_11_01_52(messages, Module.Fields["FK11304"].FieldEdit(1), Module.Fields["FK11309"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 02 04
    /// <summary>
    /// Uses the same fields as 11 01 55 in reverse order, FK11309 first and then FK11304.
    /// </summary>
    public class DAD_InterventionCode_11_02_04 : cEdit
    {
        public DAD_InterventionCode_11_02_04(IModule module, bool externalOccurrence) : base(module, "11 02 04", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionCode_11_02_04(messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11304"].FieldEdits());
        }
    }
    #endregion

    #region 11 02 51a
    /// <summary>
    /// 11 02 51a and 11 02 51b take identical inputs, FK11309's edits and FK10106's FieldEdit(1),
    /// and differ only in the rule method called.
    /// </summary>
    public class DAD_InterventionCode_11_02_51_A : cEdit
    {
        public DAD_InterventionCode_11_02_51_A(IModule module, bool externalOccurrence) : base(module, "11 02 51a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionCode_11_02_51_A(messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 02 51b
    public class DAD_InterventionCode_11_02_51_B : cEdit
    {
        public DAD_InterventionCode_11_02_51_B(IModule module, bool externalOccurrence) : base(module, "11 02 51b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionCode_11_02_51_B(messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK10106"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 02 52
    public class DAD_InterventionCode_11_02_52 : cEdit
    {
        public DAD_InterventionCode_11_02_52(IModule module, bool externalOccurrence) : base(module, "11 02 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            // The age is parsed from the AgeYears record setting on every call where Create
            // returns an implementation, and it is passed before FK11309's edits.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionCode_11_02_52(messages, occurrenceNumber, Common.cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears]), Module.Fields["FK11309"].FieldEdits());
        }
    }
    #endregion

    #region 11 02 53
    public class DAD_InterventionCode_11_02_53 : cEdit
    {
        public DAD_InterventionCode_11_02_53(IModule module, bool externalOccurrence) : base(module, "11 02 53", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
        }
    }
    #endregion
}

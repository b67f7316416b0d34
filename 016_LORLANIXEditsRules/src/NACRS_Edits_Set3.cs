using System;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region Edits moved from Nacrs_Edits_Basic.cs
    /// <summary>
    /// Edit 3506. The `?.` call skips the rule when no method set exists for the fiscal year, the
    /// same as the explicit null checks elsewhere.
    /// </summary>
    public class NACRS_VisitDisposition_3506 : cEdit
    {
        public NACRS_VisitDisposition_3506(IModule module, bool externalOccurrence) : base(module, "3506", externalOccurrence) { }
        ///<summary>
        /// To check if the visit disposition is 7 or 8, the data status is 2 or null, the Date of Death must be blank
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The report level comes from record settings, not from a field. The disposition is
            // read once, and both death related fields are passed with all their occurrences.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitDisposition_3506(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30808"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit 4456. The report level is passed so the rule can apply its report level 'C' condition.
    /// </summary>
    public class NACRS_ProblemCode_4456 : cEdit
    {
        public NACRS_ProblemCode_4456(IModule module, bool externalOccurrence) : base(module, "4456", externalOccurrence) { }
        ///<summary>
        /// To check problem code is filled when problem is priority, acuity or problem is 6, 7, 8, 9 or reportLevel is 'C'
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_4456(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit 45a53, on the same FK30704 field and report level as 4456.
    /// </summary>
    public class NACRS_ProblemCode_45a53 : cEdit
    {
        public NACRS_ProblemCode_45a53(IModule module, bool externalOccurrence) : base(module, "45a53", externalOccurrence) { }
        ///<summary>
        /// To check if Problem acuity is blank when problem is priority or problem is 6, 7, 8, 9 or reportLevel is 'C'
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a53(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit 45a54, a third rule over FK30704.
    /// </summary>
    public class NACRS_ProblemCode_45a54 : cEdit
    {
        public NACRS_ProblemCode_45a54(IModule module, bool externalOccurrence) : base(module, "45a54", externalOccurrence) { }
        ///<summary>
        /// To check the problem code is filled when the Acuity on arrival at ED is '3, 4 or 5'
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a54(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
    }
    #endregion

    #region ED Intervention
    /// <summary>
    /// The ED intervention edits pass the first reporting period so the rule can limit itself to
    /// the data years it covers.
    /// </summary>
    public class NACRS_EDInterventionValueSet_173a01 : cEdit
    {
        public NACRS_EDInterventionValueSet_173a01(IModule module, bool externalOccurrence) : base(module, "EDVS_173a01", externalOccurrence) { }
        ///<summary>
        /// EDVS_173a01 error check.
        /// When the data year is between 2024-25 to 2028-29(NACRS 4.2 Y2 to Y6) and the data status is '2' or the Data Status field is left blank(null), the ED Intervention (Value Set) field cannot be blank for value '1'.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EDInterventionValueSet_173a01(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32565"].FieldEdits());
        }
    }
    public class NACRS_EDInterventionValueSet_173b02 : cEdit
    {
        public NACRS_EDInterventionValueSet_173b02(IModule module, bool externalOccurrence) : base(module, "EDVS_173b02", externalOccurrence) { }
        ///<summary>
        /// EDVS_173b02
        /// When the data year is 20
        /// and the data status is '2' or Data Status field is left blank(null); if the Facility Type, or Facility Number are left blank and ED intervention value is 1, then ED Intervention is blank
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EDInterventionValueSet_173b02(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32565"].FieldEdits());
        }
    }
    public class NACRS_EDInterventionValueSet_173a03 : cEdit
    {
        public NACRS_EDInterventionValueSet_173a03(IModule module, bool externalOccurrence) : base(module, "EDVS_173a03", externalOccurrence) { }
        ///<summary>
        /// EDVS_173a03
        /// When the data year is between 2024-25 to 2028-29(NACRS 4.2 Y2 to Y6) and the data status is '2' or the Data Status field is left blank(null), the ED Intervention (Value Set) field cannot be blank for value '3'.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EDInterventionValueSet_173a03(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32565"].FieldEdits());
        }
    }
    public class NACRS_EDInterventionValueSet_173a04 : cEdit
    {
        public NACRS_EDInterventionValueSet_173a04(IModule module, bool externalOccurrence) : base(module, "EDVS_173a04", externalOccurrence) { }
        ///<summary>
        /// EDVS_173a04
        /// When the data year is 20 
        /// and the data status is '2' or the Data Status field is left blank(null), the ED Intervention (Value Set) field cannot be any values other than '3'.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
               EDInterventionValueSet_173a04(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32565"].FieldEdits());
        }
    }
    public class NACRS_EDInterventionValueSet_173a05 : cEdit
    {
        public NACRS_EDInterventionValueSet_173a05(IModule module, bool externalOccurrence) : base(module, "EDVS_173a05", externalOccurrence) { }
        ///<summary>
        /// EDVS_173a05
        /// When the data year is between 2024-25 to 2028-29(NACRS 4.2 Y2 to Y6) and the data status is '2' or the Data Status field is left blank(null), the ED Intervention field is '3', the EDVS Number of ED Intervention - Technologies Performed field (23.1) must be a non-zero number with the value in the ED Intervention Technologies Performed (23.0) field '1'.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Unlike its sibling edits, 173a05 gets no report level, and messages comes first in
            // the argument list.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
               EDInterventionValueSet_173a05(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], occurrenceNumber, Module.Fields["FK32565"].FieldEdits(), Module.Fields["FK32566"].FieldEdits());
        }
    }
    public class NACRS_EDInterventionValueSet_173a06 : cEdit
    {
        public NACRS_EDInterventionValueSet_173a06(IModule module, bool externalOccurrence) : base(module, "EDVS_173a06", externalOccurrence) { }
        ///<summary>
        /// EDVS_173a06
        /// For the data year between 2024-25 to 2028-29 (Y2 to Y6) and the data status is '2' or the Data Status field is left blank(null), the ED Intervention field is 3, the EDVS Number of ED Intervention - Technologies Performed field (23.1) Number must be a non-zero number with the value in the ED Intervention Technologies Performed (23.0) field is 6, 7, 8, 9, 10, 11, 12.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same signature as 173a05, with the number of technologies FK32566 checked against
            // the intervention FK32565.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
               EDInterventionValueSet_173a06(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], occurrenceNumber, Module.Fields["FK32565"].FieldEdits(), Module.Fields["FK32566"].FieldEdits());
        }
    }
    public class NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_175a01 : cEdit
    {
        public NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_175a01(IModule module, bool externalOccurrence) : base(module, "EDVS_175a01", externalOccurrence) { }
        ///<summary>
        /// EDVS_175a01 error check.
        /// For the data year between 2024-25  to 2028-29 (Y2 to Y6) or the data status is '2' or the Data Status field is left blank(null), the number of ED intervention_ technologies performed cannot be from '1 to 5' with the value in ED intervention technologies performed field =1.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EDVS_NumberEDInterventionTechnologiesPerformed_175a01(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32565"].FieldEdits(), Module.Fields["FK32566"].FieldEdits());
        }
    }
    public class NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a02 : cEdit
    {
        public NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(IModule module, bool externalOccurrence) : base(module, "EDVS_175a02", externalOccurrence) { }
        ///<summary>
        /// EDVS_175a02 error check
        /// For the data year between 2024-25 to 2028-2029 (Y2 to Y6) and the data status is '2' or the Data Status field is left blank (null), the Number of ED Investigative Technologies Performed field (24.1) must be blank with the value in the ED Technologies Performed (24.0) field is '0'.
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32566"].FieldEdits());
        }
    }
    public class NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a03 : cEdit
    {
        public NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(IModule module, bool externalOccurrence) : base(module, "EDVS_175a03", externalOccurrence) { }
        ///<summary>
        /// EDVS_175a03 error check.
        /// Startin in 2024-25, an error message '175a03' should be reported for Warning if the Number of ED Investigative Technology Performed=1 and the data status = "2" or the Data Status field is left blank(null).
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The report level is passed first and the first reporting period second, as in the
            // sibling edits.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(Module.ModuleElement.RecordElement[eRecordSettingKey.ReportLevel], Module.ModuleElement.RecordElement[eRecordSettingKey.FirstReportingPeriod], messages, occurrenceNumber, Module.Fields["FK32566"].FieldEdits());
        }
    }
    #endregion

    #region J.0 Perioperative & Cementless/Cemented Arthroplasty
    /// <summary>
    /// J02A01ErrorCodeClass
    /// When the Event Type Code is '6002 or 6003', the Implantable-Cementless Device - Model Number field  is not blank and it equals a Stickers-Model Number was selected for the given date in the J.1 tab, the fields in J.02, 'Manufacturer-Hip device', 'Manufacturer-Knee component', 'Catalogue / Product Number' and 'Manufacturers Lot Numbers', 'Manufacturer - Cement cannot be blank.
    /// Error only if J.02 not blank and all fields in J.1 are blank
    /// (except typo errors, which allow 1 of the above fields J.1 fields to be blank)
    /// </summary>
    public class NACRS_Side_J02A01 : cEdit
    {
        /// <summary>
        /// All J edits run only for module 30000 and return quietly for any other module.
        /// </summary>
        public NACRS_Side_J02A01(IModule module, bool externalOccurrence) : base(module, "J02A01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            // For an external occurrence the occurrence number is reset to 0, so the rule gets 0
            // instead of the caller's index.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Side_J02A01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK32905"].FieldEdits());
        }
    }
    /// <summary>
    /// J02B01
    /// Default J02B01 code for the rest of reporting years
    /// </summary>
    public class NACRS_Side_J02B01 : cEdit
    {
        public NACRS_Side_J02B01(IModule module, bool externalOccurrence) : base(module, "J02B01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Side_J02B01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK32905"].FieldEdits());
        }
    }
    /// <summary>
    /// J0203
    /// Print Error when J.02 Catalogue/Product Number is filled and Manufacturer - Hip Stem Product Number is filled, but brand model of them do not exist in J.1 Table
    /// </summary>
    public class NACRS_Side_J0203 : cEdit
    {
        public NACRS_Side_J0203(IModule module, bool externalOccurrence) : base(module, "J0203", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // occurrenceNumber is reset above but not passed here, so this rule gets no occurrence
            // at all. Note that FK32905 comes before FK30806, the reverse of the J02A01 and J02B01
            // order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Side_J0203(messages, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32905"].FieldEdits(), Module.Fields["FK30806"].FieldEdits());
        }
    }
    /// <summary>
    /// J02A04
    /// Added edit to warn client when J.02 is Cementless for CABG (ECT 7028)
    /// </summary>
    public class NACRS_Side_J02A04 : cEdit
    {
        public NACRS_Side_J02A04(IModule module, bool externalOccurrence) : base(module, "J02A04", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK30809 is passed in addition to the J02A01 fields. This rule also takes no
            // occurrence number.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Side_J02A04(messages, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32905"].FieldEdits(), Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30809"].FieldEdits());
        }
    }
    /// <summary>
    /// J02A05
    /// Added edit to warn client when J.02 is Cementless for TAVI (ECT 7021)
    /// </summary>
    public class NACRS_Side_J02A05 : cEdit
    {
        public NACRS_Side_J02A05(IModule module, bool externalOccurrence) : base(module, "J02A05", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Same arguments as J02A04, but it calls the J02A05 rule.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Side_J02A05(messages, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32905"].FieldEdits(), Module.Fields["FK30806"].FieldEdits(), Module.Fields["FK30809"].FieldEdits());
        }
    }
    /// <summary>
    /// J03A01
    /// Added the error for question: Error J.03 button was triggered using Event Type Code 603 perioperative info, but no /J/J.03/ Cement - Implantable-cemented device - Manufacturer information given or cement fields were blank
    /// </summary>
    public class NACRS_Cement_J03A01 : cEdit
    {
        public NACRS_Cement_J03A01(IModule module, bool externalOccurrence) : base(module, "J03A01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Cement_J03A01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32906"].FieldEdits());
        }
    }
    /// <summary>
    /// The J03A02 warning
    /// J.03 showing stickers catalogue number (the same as in J.2) though the sticker shows "ERROR: Sticker not read"
    /// </summary>
    public class NACRS_CementStickerInfo_J03A02 : cEdit
    {
        public NACRS_CementStickerInfo_J03A02(IModule module, bool externalOccurrence) : base(module, "J03A02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The sticker field FK32913 is passed first, followed by the cement fields FK32906
            // through FK32909 with all their occurrences.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                CementStickerInfo_J03A02(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32913"].FieldEdits(), Module.Fields["FK32906"].FieldEdits(), Module.Fields["FK32907"].FieldEdits(), Module.Fields["FK32908"].FieldEdits(), Module.Fields["FK32909"].FieldEdits());
        }
    }
    /// <summary>
    /// J04A01
    /// </summary>
    public class NACRS_CementOther_J04A01 : cEdit
    {
        public NACRS_CementOther_J04A01(IModule module, bool externalOccurrence) : base(module, "J04A01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                CementOther_J04A01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32907"].FieldEdits());
        }
    }
    /// <summary>
    /// J04A02
    /// </summary>
    public class NACRS_CementOther_J04A02 : cEdit
    {
        public NACRS_CementOther_J04A02(IModule module, bool externalOccurrence) : base(module, "J04A02", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK32906 is passed alongside FK32907 so the rule can judge the other cement field
            // against the cement entry.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                CementOther_J04A02(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32906"].FieldEdits(), Module.Fields["FK32907"].FieldEdits());
        }
    }
    /// <summary>
    /// J05A01
    /// </summary>
    public class NACRS_CementProductNum_J05A01 : cEdit
    {
        public NACRS_CementProductNum_J05A01(IModule module, bool externalOccurrence) : base(module, "J05A01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                CementProductNum_J05A01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32908"].FieldEdits());
        }
    }
    /// <summary>
    /// J06A01
    /// </summary>
    public class NACRS_CementLotNum_J06A01 : cEdit
    {
        public NACRS_CementLotNum_J06A01(IModule module, bool externalOccurrence) : base(module, "J06A01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                CementLotNum_J06A01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32909"].FieldEdits());
        }
    }
    /// <summary>
    /// J07A01
    /// </summary>
    public class NACRS_Component_J07A01 : cEdit
    {
        public NACRS_Component_J07A01(IModule module, bool externalOccurrence) : base(module, "J07A01", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if ((int)Module.ModuleElement.ModuleID != 30000)
            {
                return;
            }
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The sticker field FK32913 is passed first, followed by the component fields FK32910
            // through FK32912.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                Component_J07A01(messages, occurrenceNumber, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.DataStatus], Module.Fields["FK32913"].FieldEdits(), Module.Fields["FK32910"].FieldEdits(), Module.Fields["FK32911"].FieldEdits(), Module.Fields["FK32912"].FieldEdits());
        }
    }
    #endregion
}

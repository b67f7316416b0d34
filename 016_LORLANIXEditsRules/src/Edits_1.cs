/*
 * Adapts individual NACRS edit rules, each identified by a four-digit code, to the cEdit base so
 * that a module can run them through a common Validate call. Every class passes its module, its
 * code string and the externalOccurrence flag to cEdit. On Validate, each class asks
 * NACRS_EditMethodFactory for an edit-method object keyed by the record's FiscalYear and forwards
 * to the method named after the same rule and code. Arguments always go in this order: messages
 * first, then record-level values read by eRecordSettingKey, then field values read as
 * Module.Fields[key].FieldEdit(1) in a fixed order. The classes share no fields, and each Validate
 * repeats the factory lookup; when that lookup yields null, the ?. operator skips the call and
 * every argument read, so the edit reports nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utils.Logging;

#pragma warning disable CS1591
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 1305 is the only class here that reads FK30405, and it pairs that field with FK30409
    /// after both record-level values.
    /// </summary>
    public class NACRS_VisitMISFunctionalCentreAccountCode_1305 : cEdit
    {
        
        /// <summary>
        /// The constructor only forwards the module, the code "1305" and the externalOccurrence
        /// flag to cEdit, so all setup happens in the base class; the code string matches the
        /// class-name suffix and the factory method suffix.
        /// </summary>
        public NACRS_VisitMISFunctionalCentreAccountCode_1305(IModule module, bool externalOccurrence) : base(module, "1305", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Argument order is positional: messages, RecordHealthCareNumber, RecordVersionCode,
            // FK30405, FK30409. Both field reads have the same expression shape, so swapping them
            // would still compile but would hand each value to the other parameter.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitMISFunctionalCentreAccountCode_1305(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.ModuleElement.RecordElement[eRecordSettingKey.RecordVersionCode],Module.Fields["FK30405"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules 1402 and 1403 build identical argument lists (the health-care number plus FK30202) and
    /// differ only in the edit code and the factory method they reach.
    /// </summary>
    public class NACRS_AdmitViaAmbulance_1402 : cEdit
    {
        
        public NACRS_AdmitViaAmbulance_1402(IModule module, bool externalOccurrence) : base(module, "1402", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // The record's own FiscalYear, read fresh on every call, is what selects the
            // edit-method object, so no year is cached on this instance between validations.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitViaAmbulance_1402(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30202"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 1403 has the same inputs as 1402; any difference between the two rules lives in the
    /// factory-returned methods, since both wrappers gather the same values.
    /// </summary>
    public class NACRS_AdmitViaAmbulance_1403 : cEdit
    {
        
        public NACRS_AdmitViaAmbulance_1403(IModule module, bool externalOccurrence) : base(module, "1403", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // If the factory returns null for this fiscal year, neither RecordElement nor FK30202
            // is read and the messages collection is left untouched.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitViaAmbulance_1403(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30202"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 1404 widens the 1402/1403 inputs by one field, FK30203.
    /// </summary>
    public class NACRS_AdmitViaAmbulance_1404 : cEdit
    {
        
        public NACRS_AdmitViaAmbulance_1404(IModule module, bool externalOccurrence) : base(module, "1404", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // FK30202 is passed before FK30203; the same FK30203 value is the only field input of
            // rules 1505 and 1506.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmitViaAmbulance_1404(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30202"].FieldEdit(1),Module.Fields["FK30203"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 1505 passes only the health-care number and FK30203.
    /// </summary>
    public class NACRS_AmbulanceCallNumber_1505 : cEdit
    {
        
        public NACRS_AmbulanceCallNumber_1505(IModule module, bool externalOccurrence) : base(module, "1505", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Like every Validate here, this reads each field at FieldEdit(1) and hands the result
            // straight on without inspecting it, so empty or odd values are judged inside the edit
            // method.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceCallNumber_1505(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30203"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 1506 shares its exact argument list with 1505, so only the factory method name
    /// separates the two.
    /// </summary>
    public class NACRS_AmbulanceCallNumber_1506 : cEdit
    {
        
        public NACRS_AmbulanceCallNumber_1506(IModule module, bool externalOccurrence) : base(module, "1506", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Changing the field key here without changing 1505 would make the two rules check
            // different values.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceCallNumber_1506(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30203"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_LivingArrangements_1602 : cEdit
    {
        
        public NACRS_LivingArrangements_1602(IModule module, bool externalOccurrence) : base(module, "1602", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 1602 is a single-field check on FK30111, preceded by the record's health-care
            // number.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LivingArrangements_1602(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30111"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ResidenceType_1702 : cEdit
    {
        
        public NACRS_ResidenceType_1702(IModule module, bool externalOccurrence) : base(module, "1702", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 1702 passes FK30112 alone after the health-care number; rule 1705 reuses
            // FK30112 and adds a second field.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResidenceType_1702(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30112"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 1705 is the only class here that reads FK30106.
    /// </summary>
    public class NACRS_ResidenceType_1705 : cEdit
    {
        
        public NACRS_ResidenceType_1705(IModule module, bool externalOccurrence) : base(module, "1705", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // FK30112 comes first and FK30106 second; keeping this order matters because the
            // factory method receives them positionally.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResidenceType_1705(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30112"].FieldEdit(1),Module.Fields["FK30106"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryVisitStatus_1902 : cEdit
    {
        
        public NACRS_AmbulatoryVisitStatus_1902(IModule module, bool externalOccurrence) : base(module, "1902", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 1902 forwards FK30407 as its only field value.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulatoryVisitStatus_1902(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30407"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules 2001 and 2002 both read only FK30408 and differ just in the edit code and target
    /// method.
    /// </summary>
    public class NACRS_ModeofVisitContact_2001 : cEdit
    {
        
        public NACRS_ModeofVisitContact_2001(IModule module, bool externalOccurrence) : base(module, "2001", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2001 passes messages, the health-care number and FK30408 to
            // ModeofVisitContact_2001.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ModeofVisitContact_2001(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30408"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ModeofVisitContact_2002 : cEdit
    {
        
        public NACRS_ModeofVisitContact_2002(IModule module, bool externalOccurrence) : base(module, "2002", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2002 gathers the same three values as 2001 and sends them to
            // ModeofVisitContact_2002 instead.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ModeofVisitContact_2002(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30408"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_HighestLevelofEducation_2102 : cEdit
    {
        
        public NACRS_HighestLevelofEducation_2102(IModule module, bool externalOccurrence) : base(module, "2102", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2102 forwards FK30113 as its only field value.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HighestLevelofEducation_2102(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30113"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalDate_2201 : cEdit
    {
        
        public NACRS_ArrivalDate_2201(IModule module, bool externalOccurrence) : base(module, "2201", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2201 passes FK30204 followed by FK30205. Most of the 22xx rules start with this
            // same pair, and rule 2202 uses FK30204 alone.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2201(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalDate_2202 : cEdit
    {
        
        public NACRS_ArrivalDate_2202(IModule module, bool externalOccurrence) : base(module, "2202", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2202 is the only 22xx rule that reads a single field.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2202(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules 2203, 2205 and 2208 pass an identical argument list; only the factory method reached
    /// differs.
    /// </summary>
    public class NACRS_ArrivalDate_2203 : cEdit
    {
        
        public NACRS_ArrivalDate_2203(IModule module, bool externalOccurrence) : base(module, "2203", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // The four fields go in the order FK30204, FK30205, FK30210, FK30211, which reads as
            // two pairs of related keys; the called method relies on that position for each value.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2203(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1),Module.Fields["FK30210"].FieldEdit(1),Module.Fields["FK30211"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalDate_2205 : cEdit
    {
        
        public NACRS_ArrivalDate_2205(IModule module, bool externalOccurrence) : base(module, "2205", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2205 has the same inputs as 2203, so a change to the field keys here would
            // normally be mirrored there and in 2208.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2205(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1),Module.Fields["FK30210"].FieldEdit(1),Module.Fields["FK30211"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules 2206 and 2210 combine the FK30204/FK30205 pair with FK30206/FK30207, rather than the
    /// FK30210/FK30211 pair used by 2203, 2205 and 2208.
    /// </summary>
    public class NACRS_ArrivalDate_2206 : cEdit
    {
        
        public NACRS_ArrivalDate_2206(IModule module, bool externalOccurrence) : base(module, "2206", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2206 passes four field values: FK30204, FK30205, FK30206 and FK30207, in that
            // order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2206(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1),Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalDate_2208 : cEdit
    {
        
        public NACRS_ArrivalDate_2208(IModule module, bool externalOccurrence) : base(module, "2208", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2208 repeats the 2203 argument list: the health-care number, then FK30204,
            // FK30205, FK30210 and FK30211.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2208(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1),Module.Fields["FK30210"].FieldEdit(1),Module.Fields["FK30211"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalDate_2210 : cEdit
    {
        
        public NACRS_ArrivalDate_2210(IModule module, bool externalOccurrence) : base(module, "2210", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2210 repeats the 2206 argument list and differs only in calling
            // ArrivalDate_2210.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDate_2210(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1),Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2301 reverses the usual pair order: FK30205 is passed before FK30204, unlike rule 2201,
    /// which passes FK30204 first.
    /// </summary>
    public class NACRS_ArrivalTime_2301 : cEdit
    {
        
        public NACRS_ArrivalTime_2301(IModule module, bool externalOccurrence) : base(module, "2301", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // For example, a record with FK30204 set and FK30205 set reaches ArrivalTime_2301 with
            // FK30205's value as the first field parameter; copying the 2201 order here would swap
            // them.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTime_2301(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30205"].FieldEdit(1),Module.Fields["FK30204"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalTime_2302 : cEdit
    {
        
        public NACRS_ArrivalTime_2302(IModule module, bool externalOccurrence) : base(module, "2302", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2302 passes only FK30205.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTime_2302(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30205"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2401 reads FK30206 with FK30417 and FK30409. Rules 2501 and 2604 follow the same
    /// pattern, with FK30207 and FK30209 as their first field.
    /// </summary>
    public class NACRS_TriageDate_2401 : cEdit
    {
        
        public NACRS_TriageDate_2401(IModule module, bool externalOccurrence) : base(module, "2401", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Argument order is FK30206, FK30417, FK30409, after the health-care number.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2401(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDate_2402 : cEdit
    {
        
        public NACRS_TriageDate_2402(IModule module, bool externalOccurrence) : base(module, "2402", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2402 is the single-field form of the 24xx rules, passing FK30206 alone.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2402(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDate_2403 : cEdit
    {
        
        public NACRS_TriageDate_2403(IModule module, bool externalOccurrence) : base(module, "2403", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2403 passes FK30206 then FK30417, the same two-field shape that rules 2503 and
            // 2603 use with their own first field.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2403(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDate_2404 : cEdit
    {
        
        public NACRS_TriageDate_2404(IModule module, bool externalOccurrence) : base(module, "2404", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2404 pairs FK30206/FK30207 with FK30210/FK30211, in that order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2404(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30210"].FieldEdit(1),Module.Fields["FK30211"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2405 puts the FK30206/FK30207 pair ahead of the FK30204/FK30205 pair, the reverse of
    /// the pair order in rules 2206 and 2210.
    /// </summary>
    public class NACRS_TriageDate_2405 : cEdit
    {
        
        public NACRS_TriageDate_2405(IModule module, bool externalOccurrence) : base(module, "2405", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // The called method therefore receives FK30206 as its first field parameter and
            // FK30205 as its last.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2405(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30204"].FieldEdit(1),Module.Fields["FK30205"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDate_2410 : cEdit
    {
        
        public NACRS_TriageDate_2410(IModule module, bool externalOccurrence) : base(module, "2410", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2410 passes just the FK30206/FK30207 pair.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2410(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDate_2411 : cEdit
    {
        
        public NACRS_TriageDate_2411(IModule module, bool externalOccurrence) : base(module, "2411", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2411 passes FK30206 then FK30409; rule 2506 has the same shape with FK30207
            // first.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2411(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDate_2413 : cEdit
    {
        
        public NACRS_TriageDate_2413(IModule module, bool externalOccurrence) : base(module, "2413", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2413 is one of the few classes that also reads RecordVersionCode, placed
            // between the health-care number and FK30206.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2413(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.ModuleElement.RecordElement[eRecordSettingKey.RecordVersionCode],Module.Fields["FK30206"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2414 takes FK30206, FK30207 and only the first key of the FK30204/FK30205 pair.
    /// </summary>
    public class NACRS_TriageDate_2414 : cEdit
    {
        
        public NACRS_TriageDate_2414(IModule module, bool externalOccurrence) : base(module, "2414", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Three field values follow the health-care number here, and FK30205 is deliberately
            // not among them, unlike rule 2405.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2414(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30204"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2415 takes FK30206, FK30207 and FK30210 without FK30211, mirroring how rule 2414 drops
    /// FK30205.
    /// </summary>
    public class NACRS_TriageDate_2415 : cEdit
    {
        
        public NACRS_TriageDate_2415(IModule module, bool externalOccurrence) : base(module, "2415", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Field order is FK30206, FK30207, FK30210.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageDate_2415(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30206"].FieldEdit(1),Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30210"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageTime_2501 : cEdit
    {
        
        public NACRS_TriageTime_2501(IModule module, bool externalOccurrence) : base(module, "2501", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2501 has the same shape as 2401 with FK30207 in place of FK30206: FK30207,
            // FK30417, FK30409.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageTime_2501(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageTime_2502 : cEdit
    {
        
        public NACRS_TriageTime_2502(IModule module, bool externalOccurrence) : base(module, "2502", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2502 passes only FK30207.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageTime_2502(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30207"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageTime_2503 : cEdit
    {
        
        public NACRS_TriageTime_2503(IModule module, bool externalOccurrence) : base(module, "2503", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2503 passes FK30207 then FK30417, matching rule 2403 with FK30207 in place of
            // FK30206.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageTime_2503(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2505 passes FK30207 before FK30206, the reverse of rules 2404, 2405 and 2410, which
    /// list FK30206 first.
    /// </summary>
    public class NACRS_TriageTime_2505 : cEdit
    {
        
        public NACRS_TriageTime_2505(IModule module, bool externalOccurrence) : base(module, "2505", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Because the order is positional, the first field parameter of TriageTime_2505
            // receives FK30207 here.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageTime_2505(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30206"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageTime_2506 : cEdit
    {
        
        public NACRS_TriageTime_2506(IModule module, bool externalOccurrence) : base(module, "2506", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2506 passes FK30207 then FK30409.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageTime_2506(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30207"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageTime_2507 : cEdit
    {
        
        public NACRS_TriageTime_2507(IModule module, bool externalOccurrence) : base(module, "2507", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2507 reads RecordVersionCode as its second value, then FK30207.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageTime_2507(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.ModuleElement.RecordElement[eRecordSettingKey.RecordVersionCode],Module.Fields["FK30207"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2601 combines both record-level values with three field values.
    /// </summary>
    public class NACRS_TriageLevel_2601 : cEdit
    {
        
        public NACRS_TriageLevel_2601(IModule module, bool externalOccurrence) : base(module, "2601", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Order is messages, RecordHealthCareNumber, RecordVersionCode, FK30209, FK30417,
            // FK30409; rule 2604 sends the same three fields without the version code.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageLevel_2601(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.ModuleElement.RecordElement[eRecordSettingKey.RecordVersionCode],Module.Fields["FK30209"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageLevel_2602 : cEdit
    {
        
        public NACRS_TriageLevel_2602(IModule module, bool externalOccurrence) : base(module, "2602", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2602 passes only FK30209.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageLevel_2602(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30209"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageLevel_2603 : cEdit
    {
        
        public NACRS_TriageLevel_2603(IModule module, bool externalOccurrence) : base(module, "2603", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2603 passes FK30209 then FK30417.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageLevel_2603(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30209"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageLevel_2604 : cEdit
    {
        
        public NACRS_TriageLevel_2604(IModule module, bool externalOccurrence) : base(module, "2604", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2604 passes FK30209, FK30417 and FK30409 after the health-care number but,
            // unlike rule 2601, no version code.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageLevel_2604(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30209"].FieldEdit(1),Module.Fields["FK30417"].FieldEdit(1),Module.Fields["FK30409"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageLevel_2605 : cEdit
    {
        
        public NACRS_TriageLevel_2605(IModule module, bool externalOccurrence) : base(module, "2605", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2605 passes both record-level values and then only FK30209.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TriageLevel_2605(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.ModuleElement.RecordElement[eRecordSettingKey.RecordVersionCode],Module.Fields["FK30209"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules 2701 and 2702 both read only FK30210, the same key that several 22xx and 24xx rules
    /// pass alongside other fields.
    /// </summary>
    public class NACRS_RegistrationVisitDate_2701 : cEdit
    {
        
        public NACRS_RegistrationVisitDate_2701(IModule module, bool externalOccurrence) : base(module, "2701", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2701 sends messages, the health-care number and FK30210 to
            // RegistrationVisitDate_2701.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegistrationVisitDate_2701(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30210"].FieldEdit(1));
            }
    
    
            

    }
}

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule 2702 shares its exact argument list with 2701.
    /// </summary>
    public class NACRS_RegistrationVisitDate_2702 : cEdit
    {
        
        public NACRS_RegistrationVisitDate_2702(IModule module, bool externalOccurrence) : base(module, "2702", externalOccurrence)
        {
            }
        
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // Rule 2702 performs the same factory lookup as every other class here, so a null
            // result for the record's FiscalYear leaves this edit silent too.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegistrationVisitDate_2702(messages,Module.ModuleElement.RecordElement[eRecordSettingKey.RecordHealthCareNumber],Module.Fields["FK30210"].FieldEdit(1));
            }
    
    
            

    }
}

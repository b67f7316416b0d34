/*
 * Copies field values from a template record into the matching fields of the target module given
 * to the constructor. Execute opens the template as a separate module under the AutoCode owner and
 * fills it with the requested record, then walks its fields. For each field it asks
 * CheckAutoCodeField, and for repeating groups CheckAutoCodeOccurrence, whether the value may be
 * copied; both dispatch on the target's module type to per-type key exclusion lists. Allowed
 * values pass through GetAutoCodeFieldValue, which may substitute the target's visit date or a
 * fixed value, and are written to the target's Input value only where its System value is still
 * unset. Repeating-group occurrences are created in the target as needed, copied look-up values
 * are validated by CheckLookUpValue, and the template module is closed before Execute returns
 * true.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

using LORLANIX.Utils.Logging;
using System;
using System.Linq;


namespace LORLANIX.Utility
{
    /// <summary>
    /// Each instance is bound to one target module and one template module ID. Execute calls
    /// GetModule afresh and closes the template again on every call, so one instance can be run
    /// repeatedly with different record IDs.
    /// </summary>
    public class cAutoCodeVisit
    {
        /// <summary>
        /// cAutoCodeVisit constructor
        /// </summary>
        /// <param name="module"></param>
        public cAutoCodeVisit(IModule module)
        {
            // Takes the template module ID from the target module itself, so the template is
            // opened under the same module ID as the target.
            Module = module;
            ModuleID = module.ModuleElement.ModuleID;
        }


        /// <summary>
        /// Lets the caller name the template module ID apart from the target.
        /// CheckAutoCodeFieldIRRS and the CCRS key mapping both read this value. For example, an
        /// IRRS target built with eModuleID.CurrentDAD skips FK700203 and FK700204.
        /// </summary>
        public cAutoCodeVisit(IModule module, eModuleID AutoCodeModuleID)
        {
            Module = module;
            ModuleID = AutoCodeModuleID;
        }


        /// <summary>
        /// cAutoCodeVisit Module
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Module ID used to open the template in Execute and read by the IRRS and CCRS field
        /// checks. After the second constructor it can differ from the target's own ID.
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// One logger shared by all instances. It is written only when CheckLookUpValue rejects a
        /// copied look-up value.
        /// </summary>
        private static readonly ILogger Log = LORLANIX.Utils.Logging.Log.GetLogger();

        /// <summary>
        /// The Execute function copies data from the AutoCode primary module to the current module
        /// </summary>
        /// <returns></returns>
        public bool Execute(long autoCodeID)
        {
            // A record ID of 0 means no template was chosen. Nothing is opened or written, and
            // this is the only false result Execute returns.
            if (autoCodeID == 0)
            {
                return false;
            }

            // The template is a module instance distinct from Module. Every read below comes from
            // autoCodeModule and every write goes to Module.
            IModule autoCodeModule = Module.CoreController.GetModule(eModuleOwner.AutoCode, ModuleID);

            // The template has to be filled with record autoCodeID before the loop, because the
            // loop reads the template's FieldElements Input values.
            cRecordFill.Execute(autoCodeModule, autoCodeID);

            // Fields are visited in the template's order. A field missing from the target, with
            // AccessLevel None or MainDataType None, or on the target type's exclusion list, is
            // skipped by CheckAutoCodeField.
            foreach (IField autoCodeField in autoCodeModule.Fields)
            {
                if (CheckAutoCodeField(autoCodeField))
                {

                    // MultipleIndex 0 marks a field outside any repeating group. Only its element
                    // at index 1 is read from the template and written to the target.
                    if (autoCodeField.FieldDetail.MultipleIndex == 0)
                    {
                        // Only a target whose System value is empty receives the template value,
                        // so existing data stays. Unlike repeating groups, a System value of "0"
                        // counts as filled here, and the copied value is not passed to
                        // CheckLookUpValue.
                        if (Module.Fields[autoCodeField.FieldDetail.FieldKey].FieldElements[1][eFieldValueKey.System].Length == 0)
                        {
                            // The value goes to the target's Input slot and System is not touched.
                            // GetAutoCodeFieldValue may swap in the target's visit date or a fixed
                            // value for certain keys.
                            Module.Fields[autoCodeField.FieldDetail.FieldKey].FieldElements[1][eFieldValueKey.Input] = GetAutoCodeFieldValue(autoCodeField, autoCodeField.FieldElements[1]);
                        }

                    }
                    else
                    {
                        // Each template occurrence is written to the target occurrence with the
                        // same OccurrenceNumber, so template occurrence 2 fills target occurrence
                        // 2.
                        foreach (IFieldElement autoCodeFieldElement in autoCodeField.FieldElements)
                        {
                            // The per-type occurrence filter runs before the target group is
                            // grown. An occurrence it rejects neither creates a target occurrence
                            // nor writes a value.
                            if (CheckAutoCodeOccurrence(autoCodeFieldElement))
                            {
                                // The target group is looked up by the template field's
                                // MultipleIndex, so all fields of one repeating group grow the
                                // same target group.
                                IFieldGroup multipleFieldGroup = Module.Fields.GetFieldGroupMultiple(autoCodeField.FieldDetail.MultipleIndex);
                                // Adds at most one occurrence per passing template element, until
                                // the count reaches the template field's element count. Example: a
                                // template field with 3 elements and a target group with 1
                                // occurrence. Element 1 sees 1 < 3 and creates a second, element 2
                                // sees 2 < 3 and creates a third, and element 3 sees 3 < 3 and
                                // creates none. A later field in the same group then finds 3 and
                                // adds nothing.
                                if (multipleFieldGroup.GetOccurrenceCount() < autoCodeField.FieldElements.Count)
                                {
                                    multipleFieldGroup.CreateOccurrence();
                                }

                                // As with single fields, an occurrence that is already auto-coded
                                // keeps its existing DataInput. A look-up's "0" is no selection, as in
                                // cFieldElement.IsChanged: it is what a code's clearing function
                                // (SDS_ClearIntervAttributes) leaves in the attributes when the code
                                // copied just before them is written. Another field's "0" is a value.
                                string autoCodedValue = Module.Fields[autoCodeField.FieldDetail.FieldKey].FieldElements[autoCodeFieldElement.OccurrenceNumber][eFieldValueKey.System];
                                // && binds tighter than ||, so the test is: System empty, or
                                // System "0" on a field whose LookUpLayout is above 0. A "0" on a
                                // field with LookUpLayout 0 counts as data and blocks the copy.
                                if (autoCodedValue.Length == 0 || autoCodedValue == "0" && autoCodeField.FieldDetail.LookUpLayout > 0)
                                {
                                    Module.Fields[autoCodeField.FieldDetail.FieldKey].FieldElements[autoCodeFieldElement.OccurrenceNumber][eFieldValueKey.Input] = GetAutoCodeFieldValue(autoCodeField, autoCodeFieldElement);
                                    // The element checked is the target occurrence just written,
                                    // so a rejected look-up is reset in the target and the
                                    // template keeps its value.
                                    CheckLookUpValue(Module.Fields[autoCodeField.FieldDetail.FieldKey].FieldElements[autoCodeFieldElement.OccurrenceNumber]);
                                }

                            }
                        }
                    }

                }
            }

            // The template is released in two steps: Close on the module itself, then CloseModule
            // on the controller that handed it out through GetModule.
            autoCodeModule.Close();
            Module.CoreController.CloseModule(autoCodeModule);
            // True means the template was opened, filled and walked, whether or not any field was
            // actually copied.
            return true;
        }

        /// <summary>
        /// This function gets the value that should be placed within an AutoCode FieldElement and de-references certain Dates and Main SDOB to the corresponding Visit Das date
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldElement"></param>
        /// <returns></returns>
        private string GetAutoCodeFieldValue(IField field, IFieldElement fieldElement)
        {
            // Dates are tested first. A Date field whose template Input passes
            // IsDateValidOrUnknown goes to GetModuleVisitDate. A date that fails that check falls
            // to the key tests and then, for most keys, to the raw Input copy at the end.
            if (field.FieldDetail.MainDataType == eMainDataType.Date && cCommonMethods.IsDateValidOrUnknown(fieldElement[eFieldValueKey.Input]) == true)
            {
                return GetModuleVisitDate(field, fieldElement);
            }
            else if (field.FieldDetail.FieldKey == "FK30404")
            {
                // For key FK30404 the template value is ignored and the target always receives
                // "1".
                return "1";
            }
            else if (field.FieldDetail.FieldKey == "FK30403")
            {
                // For key FK30403 the template value is ignored and the target receives an empty
                // string.
                return "";
            }
            else
            {
                // Every other field copies the template occurrence's Input value unchanged. The
                // template's System value is never read here.
                return fieldElement[eFieldValueKey.Input];
            }
        }

        /// <summary>
        /// This function gets the visit das date from the designated das visit date field 
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldElement"></param>
        /// <returns></returns>
        private string GetModuleVisitDate(IField field, IFieldElement fieldElement)
        {
            // Listed date keys keep the template's own date. Any other date key is replaced by the
            // target's visit date, read from occurrence 1 of a per-type field. Example: for an SDS
            // target, an unlisted valid date yields the Input of the target's FK20007.
            switch (field.FieldDetail.FieldKey)
            {
                case "FK10109":
                case "FK20109":
                case "FK30109":
                case "FK40117":
                case "FK50117":
                case "FK100208":
                case "FK200121":
                case "FK300303":
                case "FK700252":
                    // Returned unchanged, so these date keys copy the template's date without
                    // substitution.
                    return fieldElement[eFieldValueKey.Input];
                default:
                    // The switch is on the target's type and the date is read from Module, not
                    // from the template. The copied date therefore follows the target record's own
                    // visit date, even when that is still empty.
                    switch (Module.ModuleElement.ModuleType)
                    {
                        case eModuleType.DAD:
                            return Module.Fields["FK10007"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.SDS:
                            return Module.Fields["FK20007"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.NACRS:
                            return Module.Fields["FK30007"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.CJRRH:
                            return Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.CJRRK:
                            return Module.Fields["FK50122"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.VALREFEN:
                            return Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.CCRS:
                            return Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.IRRS:
                            return Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.Input];
                        case eModuleType.MHRS:
                            return Module.Fields["FK300007"].FieldElements[1][eFieldValueKey.Input];
                        // Target types without a listed visit-date field substitute an empty
                        // string for every such date.
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// This function checks if the passed FieldElement has second Level look Up information, and if so, it enforces its validity
        /// </summary>
        /// <param name="fieldElement"></param>
        private void CheckLookUpValue(IFieldElement fieldElement)
        {
            // All four conditions must hold: a non-null element, a LookUp main type, a FieldLookUp
            // to check against, and a data type other than StandardList. Any other element is left
            // exactly as written.
            if (fieldElement != null && fieldElement.FieldDetail.MainDataType == eMainDataType.LookUp && fieldElement.FieldDetail.FieldLookUp != null && fieldElement.FieldDetail.FieldDataType != eFieldDataType.StandardList) //Combo Boxes cannot be Out Of Range
            {
                // FieldLookUp.Check judges the value Execute just wrote. Only a false result
                // triggers the reset and the log entry.
                if (fieldElement.FieldDetail.FieldLookUp.Check(fieldElement) == false)
                {
                    // The rejected value is replaced by "0", the value Execute treats as no
                    // selection on look-up fields.
                    fieldElement[eFieldValueKey.Input] = "0";
                    // The message carries the field's header, its System value and the target
                    // record key. The rejected Input is already overwritten by "0" when this runs,
                    // so it does not appear in the log.
                    Log.Error($"Failed to auto-code the look up value for ({fieldElement.FieldDetail.CIHI_Header} : {fieldElement[eFieldValueKey.System]}) because it failed the validity check. Record ID: {Module.ModuleDataAccess.RecordKey.ToString()}.");
                }
            }
        }

        /// <summary>
        /// Shared gate for every template field before any per-type list. The key must exist in the
        /// target, must not have AccessLevel None, and must have a MainDataType other than None.
        /// </summary>
        private bool CheckAutoCodeField(IField field)
        {
            if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
            {
                return false;
            }
            if (field.FieldDetail.AccessLevel == eAccessLevel.None)
            {
                return false;
            }
            if (field.FieldDetail.MainDataType == eMainDataType.None)
            {
                return false;
            }
            // Only the seven types listed have exclusion lists. Any other target type, CJRRH and
            // CJRRK among them, gets false here, so no field of any kind is copied into it.
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    return CheckAutoCodeFieldDAD(field);
                case eModuleType.SDS:
                    return CheckAutoCodeFieldSDS(field);
                case eModuleType.NACRS:
                    return CheckAutoCodeFieldNACRS(field);
                case eModuleType.VALREFEN:
                    return CheckAutoCodeFieldVALREFEN(field);
                case eModuleType.CCRS:
                    return CheckAutoCodeFieldCCRS(field);
                case eModuleType.IRRS:
                    return CheckAutoCodeFieldIRRS(field);
                case eModuleType.MHRS:
                    return CheckAutoCodeFieldMHRS(field);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Keys in the case list are refused for a DAD target. Every other key returns true when
        /// the target defines it.
        /// </summary>
        private bool CheckAutoCodeFieldDAD(IField field)
        {
            switch (field.FieldDetail.FieldKey)
            {
                case "FK19997":
                case "FK10015":
                case "FK10016":
                case "FK10017":
                case "FK10018":
                case "FK12605":
                case "FK12602":
                case "FK12603":
                case "FK12604":
                case "FK12607":
                case "FK10026":
                case "FK10027":
                case "FK10028":
                case "FK10029":
                case "FK10030":
                case "FK10019":
                case "FK10402":
                case "FK10403":
                case "FK18002":
                case "FK18003":
                case "FK18005":
                case "FK18006":
                case "FK18007":
                case "FK18008":
                case "FK18009":
                case "FK18010":
                case "FK18011":
                case "FK18012":
                case "FK18013":
                case "FK18014":
                case "FK18015":
                case "FK18016":
                case "FK18017":
                case "FK18018":
                case "FK18019":
                case "FK18020":
                case "FK18021":
                case "FK18022":
                case "FK18023":
                case "FK18024":
                case "FK18025":
                case "FK18026":
                case "FK18027":
                case "FK18030":
                case "FK18031":
                case "FK18032":
                case "FK18033":
                case "FK18057":
                case "FK18058":
                case "FK18060":
                case "FK18102":
                case "FK18103":
                case "FK18104":
                case "FK18105":
                case "FK18106":
                case "FK18107":
                case "FK18108":
                case "FK18109":
                case "FK18110":
                case "FK18111":
                case "FK18112":
                case "FK18113":
                case "FK18114":
                case "FK18115":
                case "FK18116":
                case "FK18117":
                case "FK18118":
                case "FK18119":
                case "FK18120":
                case "FK18121":
                case "FK18122":
                case "FK18123":
                case "FK18124":
                case "FK18125":
                case "FK18126":
                case "FK18127":
                case "FK18128":
                case "FK18129":
                case "FK18130":
                case "FK18131":
                case "FK18132":
                case "FK18133":
                case "FK18134":
                case "FK18135":
                case "FK18152":
                case "FK18153":
                case "FK18154":
                case "FK18155":
                case "FK18156":
                case "FK18157":
                case "FK18158":
                case "FK18159":
                case "FK18160":
                case "FK18161":
                case "FK18162":
                case "FK18163":
                case "FK18164":
                case "FK18165":
                case "FK18166":
                case "FK18167":
                case "FK18168":
                case "FK18056":
                case "FK18055":
                case "FK18054":
                case "FK18053":
                case "FK18059":
                case "FK18052":
                case "FK10038":
                case "FK10036":
                case "FK10037":
                    //Do not copy these fields
                    return false;
                default:
                    //Copy this field if it exists in the current module
                    if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Same rule for SDS targets: listed keys return false, and all others return true when the
        /// target defines them.
        /// </summary>
        private bool CheckAutoCodeFieldSDS(IField field)
        {
            switch (field.FieldDetail.FieldKey)
            {
                case "FK29997":
                case "FK20015":
                case "FK20016":
                case "FK20017":
                case "FK20018":
                case "FK22605":
                case "FK22602":
                case "FK22603":
                case "FK22604":
                case "FK22607":
                case "FK20026":
                case "FK20027":
                case "FK20028":
                case "FK20029":
                case "FK20030":
                case "FK20019":
                case "FK20402":
                case "FK20403":
                case "FK28002":
                case "FK28003":
                case "FK28005":
                case "FK28006":
                case "FK28007":
                case "FK28008":
                case "FK28009":
                case "FK28010":
                case "FK28011":
                case "FK28012":
                case "FK28013":
                case "FK28014":
                case "FK28015":
                case "FK28016":
                case "FK28017":
                case "FK28018":
                case "FK28019":
                case "FK28020":
                case "FK28021":
                case "FK28022":
                case "FK28023":
                case "FK28024":
                case "FK28025":
                case "FK28026":
                case "FK28027":
                case "FK28052":
                case "FK28053":
                case "FK28054":
                case "FK28055":
                case "FK28056":
                case "FK28057":
                case "FK28058":
                case "FK28059":
                case "FK28060":
                case "FK28061":
                case "FK28062":
                case "FK28064":
                case "FK28065":
                case "FK28066":
                case "FK28068":
                case "FK28069":
                case "FK28070":
                case "FK28102":
                case "FK28103":
                case "FK28104":
                case "FK28105":
                case "FK28106":
                case "FK28107":
                case "FK28108":
                case "FK28109":
                case "FK28110":
                case "FK28111":
                case "FK28112":
                case "FK28113":
                case "FK28114":
                case "FK28115":
                case "FK28116":
                case "FK28117":
                case "FK28118":
                case "FK28119":
                case "FK28120":
                case "FK28121":
                case "FK28122":
                case "FK28123":
                case "FK28124":
                case "FK28063":
                case "FK20038":
                case "FK20036":
                case "FK20037":
                    //Do not copy these fields
                    return false;
                default:
                    //Copy this field if it exists in the current module
                    if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Same rule for NACRS targets: listed keys are refused, and any other key is copied when
        /// present in the target.
        /// </summary>
        private bool CheckAutoCodeFieldNACRS(IField field)
        {
            switch (field.FieldDetail.FieldKey)
            {
                case "FK39997":
                case "FK30016":
                case "FK30017":
                case "FK30020":
                case "FK30019":
                case "FK30018":
                case "FK32305":
                case "FK32302":
                case "FK32303":
                case "FK32304":
                case "FK30026":
                case "FK30027":
                case "FK30028":
                case "FK30029":
                case "FK30030":
                case "FK30021":
                case "FK30305":
                case "FK30306":
                case "FK38002":
                case "FK38003":
                case "FK38004":
                case "FK38005":
                case "FK38006":
                case "FK38007":
                case "FK38008":
                case "FK38009":
                case "FK38010":
                case "FK38011":
                case "FK38012":
                case "FK38013":
                case "FK38014":
                case "FK38015":
                case "FK38016":
                case "FK38018":
                case "FK38019":
                case "FK38020":
                case "FK38052":
                case "FK38053":
                case "FK38054":
                case "FK38055":
                case "FK38056":
                case "FK38057":
                case "FK38058":
                case "FK38059":
                case "FK38060":
                case "FK38061":
                case "FK38062":
                case "FK38063":
                case "FK38064":
                case "FK38065":
                case "FK38066":
                case "FK38067":
                case "FK38068":
                case "FK38069":
                case "FK38070":
                case "FK38071":
                case "FK38072":
                case "FK38073":
                case "FK38074":
                case "FK30040":
                case "FK30041":
                case "FK30039":
                    //Do not copy these fields
                    return false;
                default:
                    //Copy this field if it exists in the current module
                    if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// For VALREFEN the listed keys are never copied. Any other key is copied when it exists in the
        /// target module. Repeating groups are limited further in CheckAutoCodeOccurrenceVALREFEN.
        /// </summary>
        private bool CheckAutoCodeFieldVALREFEN(IField field)
        {
            // FK100007, which GetModuleVisitDate reads as the VALREFEN visit date, is in this
            // list. The target keeps its own visit date, while unlisted valid dates are replaced
            // by it.
            switch (field.FieldDetail.FieldKey)
            {
                // Keys in this list are excluded for VALREFEN targets.
                case "FK100002":
                case "FK100003":
                case "FK100004":
                case "FK100006":
                case "FK100007":
                case "FK100008":
                case "FK100105":
                case "FK102402":
                case "FK102403":
                case "FK102405":
                case "FK102404":
                case "FK102406":
                case "FK102407":
                case "FK100903":
                case "FK100904":
                case "FK100905":
                case "FK100906":
                case "FK100907":
                case "FK100908":
                case "FK100909":
                case "FK100911":
                case "FK100917":
                case "FK100923":
                case "FK100924":
                case "FK100925":
                case "FK101821":
                case "FK101822":
                case "FK101826":
                case "FK101811":
                case "FK101812":
                case "FK101814":
                case "FK101816":
                case "FK101828":
                case "FK101831":
                case "FK101833":
                case "FK101827":
                case "FK101813":
                case "FK101815":
                case "FK101837":
                case "FK101838":
                case "FK101839":
                case "FK101843":
                case "FK101842":
                case "FK101841":
                case "FK101836":
                case "FK100122":
                case "FK100129":
                case "FK100130":
                case "FK100131":
                case "FK101832":
                case "FK100013":
                case "FK102302":
                case "FK102303":
                case "FK102305":
                case "FK102306":
                case "FK102307":
                case "FK102308":
                case "FK102309":
                case "FK101405":
                case "FK101406":
                case "FK101848":
                case "FK101846":
                case "FK101847":
                case "FK101852":
                case "FK101858":
                case "FK101859":
                case "FK101860":
                case "FK101861":
                case "FK101862":
                case "FK101863":
                case "FK100317":
                case "FK100316":
                case "FK100315":
                case "FK100314":
                case "FK100313":
                case "FK100312":
                case "FK100311":
                case "FK100623":
                case "FK100622":
                case "FK100621":
                case "FK100620":
                case "FK100619":
                case "FK100618":
                case "FK100617":
                case "FK100616":
                case "FK100615":
                case "FK100614":
                case "FK100613":
                case "FK100612":
                case "FK100611":
                case "FK100517":
                case "FK100516":
                case "FK100515":
                case "FK100514":
                case "FK100513":
                case "FK100512":
                case "FK100511":
                case "FK100823":
                case "FK100822":
                case "FK100821":
                case "FK100820":
                case "FK100819":
                case "FK100818":
                case "FK100817":
                case "FK100816":
                case "FK100815":
                case "FK100814":
                case "FK100813":
                case "FK100812":
                case "FK100811":
                case "FK100723":
                case "FK100722":
                case "FK100721":
                case "FK100720":
                case "FK100719":
                case "FK100718":
                case "FK100717":
                case "FK100716":
                case "FK100715":
                case "FK100714":
                case "FK100713":
                case "FK100712":
                case "FK100711":
                case "FK100417":
                case "FK100416":
                case "FK100415":
                case "FK100414":
                case "FK100413":
                case "FK100412":
                case "FK100411":
                case "FK101857":
                case "FK101856":
                case "FK101854":
                case "FK101853":
                case "FK101851":
                case "FK100219":
                case "FK100217":
                case "FK100216":
                case "FK100215":
                case "FK100206":
                case "FK101404":
                case "FK101403":
                    //Do not copy these fields
                    return false;
                default:
                    //Copy this field if it exists in the current module
                    if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Listed keys are refused for MHRS targets. FK300007, the key GetModuleVisitDate reads as
        /// the MHRS visit date, is among them, so the template never overwrites that date itself.
        /// </summary>
        private bool CheckAutoCodeFieldMHRS(IField field)
        {
            switch (field.FieldDetail.FieldKey)
            {
                case "FK300002":
                case "FK300003":
                case "FK300004":
                case "FK300006":
                case "FK300008":
                case "FK302359":
                case "FK302360":
                case "FK302361":
                case "FK302020":
                case "FK302019":
                case "FK302018":
                case "FK302112":
                case "FK302111":
                case "FK302113":
                case "FK300401":
                case "FK300327":
                case "FK300328":
                case "FK300329":
                case "FK300416":
                case "FK300417":
                case "FK300418":
                case "FK300508":
                case "FK300507":
                case "FK300509":
                case "FK300007":
                case "FK300011":
                case "FK300111":
                case "FK300112":
                case "FK300113":
                case "FK300137":
                case "FK300136":
                case "FK300212":
                case "FK300601":
                case "FK300613":
                case "FK300614":
                case "FK300615":
                case "FK300735":
                case "FK300736":
                case "FK300737":
                case "FK300815":
                case "FK300817":
                case "FK300910":
                case "FK300911":
                case "FK300912":
                case "FK301009":
                case "FK301010":
                case "FK301011":
                case "FK301111":
                case "FK301112":
                case "FK301113":
                case "FK301304":
                case "FK301305":
                case "FK301306":
                case "FK301450":
                case "FK301451":
                case "FK301452":
                case "FK301520":
                case "FK301521":
                case "FK301522":
                case "FK300216":
                case "FK300215":
                case "FK300214":
                case "FK301215":
                case "FK301607":
                case "FK301608":
                case "FK301609":
                case "FK301732":
                case "FK301733":
                case "FK301734":
                case "FK301815":
                case "FK301816":
                case "FK301911":
                case "FK301912":
                case "FK301913":
                case "FK302233":
                case "FK302234":
                case "FK302232":
                case "FK302302":
                case "FK302303":
                case "FK302304":
                case "FK302410":
                case "FK302411":
                case "FK301214":
                case "FK301814":
                case "FK301213":
                case "FK302601":
                case "FK302603":
                case "FK302607":
                case "FK302609":
                case "FK302610":
                case "FK302611":
                case "FK302608":
                case "FK302602":
                case "FK302409":
                case "FK302405":
                case "FK302503":
                case "FK302504":
                case "FK302505":
                case "FK302707":
                case "FK302706":
                case "FK302705":
                case "FK302704":
                case "FK302703":
                case "FK302702":
                case "FK302701":
                case "FK300816":
                case "FK300138":
                    //Do not copy these fields
                    return false;
                default:
                    //Copy this field if it exists in the current module
                    if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Two passes over the key. Keys in the first switch go to
        /// cCommonMethods.SetDifferentFieldKeyCCRS with the target, the template module ID and the
        /// field. Its answer is returned directly, without the exclusion list or existence test
        /// below.
        /// </summary>
        private bool CheckAutoCodeFieldCCRS(IField field)
        {
            // Below are field IDs that have number different field id - mapping
            switch(field.FieldDetail.FieldKey)
            {
                case "FK201514":
                case "FK201516":
                case "FK201517":
                case "FK201515":
                case "FK200262":
                case "FK200263":
                case "FK200264":
                case "FK200265":
                case "FK200266":
                case "FK200267":
                case "FK200268":
                case "FK200269":
                case "FK200270":
                case "FK200271":
                case "FK200272":
                case "FK200273":
                    return cCommonMethods.SetDifferentFieldKeyCCRS(Module, ModuleID, field);
            }
            // Second pass for all other keys: listed ones are refused. FK200007 is among them, the
            // key GetModuleVisitDate reads as the CCRS visit date.
            switch (field.FieldDetail.FieldKey)
            {
                case "FK200002":
                case "FK200003":
                case "FK200004":
                case "FK200006":
                case "FK200008":
                case "FK200011":
                case "FK200012":
                case "FK200150":
                case "FK200151":
                case "FK200152":
                case "FK200158":
                case "FK200302":
                case "FK200506":
                case "FK200208":
                case "FK202223":
                case "FK200007":
                case "FK200014":
                case "FK200102":
                case "FK200153":
                case "FK202409":
                case "FK202411":
                case "FK203402":
                case "FK203403":
                case "FK203507":
                case "FK200209":
                case "FK203506":
                case "FK203505":
                case "FK203504":
                case "FK202412":
                case "FK203503":
                case "FK203502":
                case "FK203508":
                case "FK200155":
                case "FK209995":
                case "FK203407":
                case "FK203408":
                case "FK203404":
                case "FK203405":
                case "FK203406":
                case "FK202502":
                case "FK202504":
                case "FK202506":
                case "FK202508":
                case "FK202510":
                case "FK202512":
                case "FK202513":
                case "FK202503":
                case "FK202505":
                case "FK202507":
                case "FK202509":
                case "FK202511":
                case "FK202602":
                case "FK202604":
                case "FK202606":
                case "FK202608":
                case "FK202610":
                case "FK202612":
                case "FK202614":
                case "FK202616":
                case "FK202618":
                case "FK202620":
                case "FK202622":
                case "FK202624":
                case "FK202626":
                case "FK202628":
                case "FK202630":
                case "FK202632":
                case "FK202634":
                case "FK202636":
                case "FK202638":
                case "FK202702":
                case "FK202704":
                case "FK202706":
                case "FK202708":
                case "FK202710":
                case "FK202712":
                case "FK202714":
                case "FK202716":
                case "FK202718":
                case "FK202720":
                case "FK202722":
                case "FK202724":
                case "FK202726":
                case "FK202728":
                case "FK202730":
                case "FK202732":
                case "FK202734":
                case "FK202736":
                case "FK202802":
                case "FK202803":
                case "FK202804":
                case "FK202805":
                case "FK202806":
                case "FK202807":
                case "FK202808":
                case "FK202809":
                case "FK202810":
                case "FK202811":
                case "FK202812":
                case "FK202813":
                case "FK202814":
                case "FK202815":
                case "FK202816":
                case "FK202817":
                case "FK202818":
                case "FK202819":
                case "FK202820":
                case "FK202821":
                case "FK202822":
                case "FK202823":
                case "FK202824":
                case "FK202902":
                case "FK202903":
                case "FK202904":
                case "FK202905":
                case "FK202906":
                case "FK202907":
                case "FK202908":
                case "FK202909":
                case "FK202910":
                case "FK202911":
                case "FK202912":
                case "FK202913":
                case "FK202914":
                case "FK202915":
                case "FK202916":
                case "FK202917":
                case "FK202918":
                case "FK202919":
                case "FK202920":
                case "FK202921":
                case "FK202922":
                case "FK202923":
                case "FK202924":
                case "FK200168":
                case "FK200166":
                case "FK200167":
                    //Do not copy these fields
                    return false;
                default:
                    //Copy this field if it exists in the current module
                    if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// For IRRS the listed keys are never copied. Two keys are skipped only when the template
        /// module ID is DAD, and anything else is copied when it exists in the target.
        /// </summary>
        private bool CheckAutoCodeFieldIRRS(IField field)
        {
            // FK700005, the key GetModuleVisitDate reads as the IRRS visit date, is among the
            // refused keys, so the target's visit date is never copied over.
            switch (field.FieldDetail.FieldKey)
            {
                case "FK700001":
                case "FK700002":
                case "FK700003":
                case "FK700103":
                case "FK700108":
                case "FK700106":
                case "FK700107":
                case "FK700110":
                case "FK700603":
                case "FK703402":
                case "FK700005":
                case "FK700006":
                case "FK700652":
                case "FK700653":
                case "FK700654":
                case "FK704502":
                case "FK704503":
                case "FK704504":
                case "FK704505":
                case "FK704506":
                case "FK704507":
                case "FK704511":
                case "FK704410":
                case "FK704411":
                case "FK704407":
                case "FK704408":
                case "FK704404":
                case "FK704405":
                case "FK704406":
                case "FK700009":
                case "FK700417":
                case "FK700418":
                case "FK700419":
                case "FK700407":
                    //Do not copy these fields
                    return false;
                // Unlike the keys above, these two fall through to the existence check unless the
                // template module ID is DAD. The test looks at ModuleID of the template, not at
                // the target's ModuleID.
                case "FK700203":
                case "FK700204":
                    // If hitting for IRRS, need to avoid copy of these two fields from DAD to IRRS during Autocode because both using the same field ids
                    if(ModuleID == eModuleID.CurrentDAD)
                    {
                        return false;
                    }
                    break;
            }
            //Copy this field if it exists in the current module
            if (Module.Fields.FieldExists(field.FieldDetail.FieldKey) == false)
            {
                return false;
            }
            return true;
        }

        private bool SetDifferentFieldKeyVALREFEN(IField field)
        {
            return true;
        }

        /// <summary>
        /// Second filter for repeating groups, called once per template occurrence after the field
        /// itself passed CheckAutoCodeField. It dispatches on the target type in the same way.
        /// </summary>
        private bool CheckAutoCodeOccurrence(IFieldElement fieldElement)
        {
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    return CheckAutoCodeOccurrenceDAD(fieldElement);
                case eModuleType.SDS:
                    return CheckAutoCodeOccurrenceSDS(fieldElement);
                case eModuleType.NACRS:
                    return CheckAutoCodeOccurrenceNACRS(fieldElement);
                case eModuleType.VALREFEN:
                    return CheckAutoCodeOccurrenceVALREFEN(fieldElement);
                case eModuleType.CCRS:
                    return CheckAutoCodeOccurrenceCCRS(fieldElement);
                case eModuleType.IRRS:
                    return CheckAutoCodeOccurrenceIRRS(fieldElement);
                case eModuleType.MHRS:
                    return CheckAutoCodeOccurrenceMHRS(fieldElement);
                // Unlisted target types get false here too, in line with CheckAutoCodeField, which
                // already refuses their fields.
                default:
                    return false;
            }
        }


        /// <summary>
        /// DAD targets accept every occurrence of a field that passed the field check. The element
        /// is not inspected.
        /// </summary>
        private bool CheckAutoCodeOccurrenceDAD(IFieldElement fieldElement)
        {
            return true;
        }

        /// <summary>
        /// SDS targets accept every occurrence as well.
        /// </summary>
        private bool CheckAutoCodeOccurrenceSDS(IFieldElement fieldElement)
        {
            return true;
        }

        /// <summary>
        /// NACRS targets place no limit on occurrences either.
        /// </summary>
        private bool CheckAutoCodeOccurrenceNACRS(IFieldElement fieldElement)
        {
            return true;
        }
        /// <summary>
        /// For VALREFEN two repeating groups are restricted by MultipleIndex. Every other group copies
        /// all of its occurrences.
        /// </summary>
        private bool CheckAutoCodeOccurrenceVALREFEN(IFieldElement fieldElement)
        {
            // Only MultipleIndex is switched on. OccurrenceNumber matters just for group 101501.
            switch (fieldElement.FieldDetail.MultipleIndex)
            {
                case 101101:
                    //Never AutoCode this group
                    return false;
                // Example: template occurrences 1, 2 and 3 of group 101501 give true, false and
                // false, so only the first is written to the target.
                case 101501:
                    //Only AutoCode Pain intervention after discharge First value
                    if (fieldElement.OccurrenceNumber == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }
            // Groups other than the two above fall through the switch, which has no default, and
            // copy every occurrence.
            return true;
        }
        /// <summary>
        /// MHRS targets accept every occurrence of a field that passed CheckAutoCodeFieldMHRS.
        /// </summary>
        private bool CheckAutoCodeOccurrenceMHRS(IFieldElement fieldElement)
        {
            return true;
        }
        /// <summary>
        /// CCRS targets accept every occurrence, including those of keys accepted through
        /// SetDifferentFieldKeyCCRS.
        /// </summary>
        private bool CheckAutoCodeOccurrenceCCRS(IFieldElement fieldElement)
        {
            return true;
        }
        /// <summary>
        /// IRRS targets accept every occurrence of a field that passed CheckAutoCodeFieldIRRS.
        /// </summary>
        private bool CheckAutoCodeOccurrenceIRRS(IFieldElement fieldElement)
        {
            return true;
        }
    }
}

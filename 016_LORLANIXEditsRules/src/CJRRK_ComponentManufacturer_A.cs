using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit CMa: Component Manufacturer 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_ComponentManufacturer_A : cEdit
    {
        public CJRRK_ComponentManufacturer_A (IModule module, bool externalOccurrence) : base(module, "CMa", externalOccurrence) { }
        /// <summary>
        /// Component Manufacturer missing and component catalogue used for all 6 procedure codes
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Passes FK50102 and five component fields, FK51004 to FK51404, as single values. The
            // rule sees one value per component, so it works at record level rather than per
            // occurrence.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ComponentManufacturer_K_A(messages, Module.Fields["FK50102"].FieldEdit(), Module.Fields["FK51004"].FieldEdit(), Module.Fields["FK51104"].FieldEdit(), Module.Fields["FK51204"].FieldEdit(), Module.Fields["FK51304"].FieldEdit(), Module.Fields["FK51404"].FieldEdit());
        }
    }
}

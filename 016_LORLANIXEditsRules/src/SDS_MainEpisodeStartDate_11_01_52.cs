using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Main Episode Start Date (11 01 52): Main care site and main episode site must be populated
    /// Error Number: 30301
    /// MED 1
    /// </summary>
    public class SDS_MainEpisodeStartDate_11_01_52 : cEdit
    {
        /// <summary>
        /// The rule ID "11 01 52" goes to the base class.
        /// </summary>
        public SDS_MainEpisodeStartDate_11_01_52(IModule module, bool externalOccurrence) :
            base(module, "11 01 52", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            
            // Only the first occurrences of FK21304 and FK21309 are passed, so this edit looks at
            // the main entry alone.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainEpisodeStartDate_11_01_52(
                messages,
                Module.Fields["FK21304"].FieldEdit(1), 
                Module.Fields["FK21309"].FieldEdit(1));
        }
    }
}

/*
 * Lists how a layout is applied: batch import, batch export, HL7 import or custom.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum LayoutApplicationType
    {
        None = 0,
        BatchImport = 1,
        BatchExport = 2,
        HL7Import = 3,
        Custom = 4,
    }
}

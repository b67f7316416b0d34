/*
 * Internal contract exposing the project number and data index keys, plus the project number and
 * project data fields 16 through 20.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    interface IProject225Keys
    {
        string ProjectNumberIndexKey { get; }
        string ProjectDataIndexKey { get; }

        string ProjectNumber { get; }
        string ProjectDataField16 { get; }
        string ProjectDataField17 { get; }
        string ProjectDataField18 { get; }
        string ProjectDataField19 { get; }
        string ProjectDataField20 { get; }
    }
}

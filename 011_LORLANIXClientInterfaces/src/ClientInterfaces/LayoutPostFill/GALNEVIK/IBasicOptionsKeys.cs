/*
 * Internal contract exposing index keys and box values for basic options 12, 13 and 14.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    interface IBasicOptionsKeys
    {
        string BasicOption12IndexKey { get; }
        string BasicOption13IndexKey { get; }
        string BasicOption14IndexKey { get; }

        string BasicOptionBox12 { get; }
        string BasicOptionBox13 { get; }
        string BasicOptionBox14 { get; }
    }
}

/*
 * Contract for an identified recode that transforms parameters and can be chained to, or stacked
 * on, other recodes.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IRecode
    {
        int Id { get; }
        string Name { get; }
        string Description { get; }
        IRecodeParameters Execute(IRecodeParameters input);
        void Chain(IRecode other);
        IRecode Stack(IRecode head);
        void SetRecodeId(int recodeId);
    }
}

/*
 * Maps a field key to the state collection that evaluates it. Only FK2060002 yields
 * LOC_TransactionType_States, built with the stored module; Create returns null for every other
 * key.
 */
namespace LORLANIX.EditsRules
{
    public class LOC_StatesFactory : IStatesFactory
    {
        public LOC_StatesFactory(ClassInterfaces.IModule module)
        {
            this.Module = module;
        }

        private ClassInterfaces.IModule Module { get; set; }

        #region IStatesFactory Members
        public ClassInterfaces.IStates Create(string fieldKey)
        {
            return DoCreate(fieldKey);
        }
        #endregion

        #region Private Methods
        private ClassInterfaces.IStates DoCreate(string fieldKey)
        {
            ClassInterfaces.IStates result = null;
            if (fieldKey == "FK2060002")
            {
                result = new LOC_TransactionType_States(Module);
            }
            return result;
        }
        #endregion
    }
}

/*
 * Collects state results in the order they are added, for one validation pass, and lets callers
 * enumerate them.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class cStateResults : IStateResults
    {
        private List<IStateResult> stateResultObjects;
        public cStateResults()
        {
            stateResultObjects = new List<IStateResult>();
        }
        #region Public Methods
        public IStateResult Include(IStateResult stateResult)
        {
            return DoInclude(stateResult);
        }
        #endregion

        #region Enumerator
        public IEnumerator<IStateResult> GetEnumerator()
        {
            return stateResultObjects.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// A null result is skipped and null is returned. Otherwise the same instance is stored and
        /// returned, so the caller can keep working with it. Duplicates are not checked, so adding
        /// the same result twice lists it twice.
        /// </summary>
        private IStateResult DoInclude(IStateResult stateResult)
        {
            if (stateResult == null)
            {
                return null;
            }
            stateResultObjects.Add(stateResult);
            return stateResult;
        }
        #endregion
    }
}

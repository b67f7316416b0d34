/*
 * Keeps field condition values in an ordered list that the operators enumerate in insertion order.
 * Include appends without any check, so duplicates and nulls are kept.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LORLANIX.ClassInterfaces;

    public class cFieldConditionValues : IFieldConditionValues
    {
        private List<IFieldConditionValue> list;

        public cFieldConditionValues()
        {
            list = new List<IFieldConditionValue>();
        }

        #region IFieldConditionValues Members

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Returns null instead of throwing when the index is outside 0 to Count-1; for example,
        /// index 3 on a two-item set gives null.
        /// </summary>
        public IFieldConditionValue this[int index]
        {
            get
            {
                IFieldConditionValue value = null;
                if (index >= 0 && index < list.Count)
                {
                    value = list[index];
                }
                return value;
            }
        }

        public void Include(IFieldConditionValue value)
        {
            list.Add(value);
        }

        #endregion

        public IEnumerator<IFieldConditionValue> GetEnumerator()
        {
            return list.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

/*
 * Collects one cFieldSelect per table name, so each table is read once however many fields come
 * from it.
 */
using System.Collections.Generic;
using System.Collections;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldSelects : IEnumerable<cFieldSelect>
    {
        private Dictionary<string, cFieldSelect> fieldSelectObjects;

        public cFieldSelects()
        {
        }

        public int Count
        {
            get
            {
                return fieldSelectObjects.Count;
            }
        }

        private cFieldSelect this[string key]
        {
            get
            {
                if (fieldSelectObjects.ContainsKey(key))
                {
                    return fieldSelectObjects[key];
                }
                return null;
            }
        }

        /// <summary>
        /// The first field seen for a table becomes that table's select, and later fields with the
        /// same TableName get that select back; the dictionary is created here, so Count and
        /// enumeration need at least one Include first.
        /// </summary>
        public cFieldSelect Include(cField field)
        {
            if(fieldSelectObjects == null)
            {
                fieldSelectObjects = new Dictionary<string, cFieldSelect>();
            }
            cFieldSelect fieldSelect = this[field.FieldDetail.TableName];
            if (fieldSelect == null)
            {
                fieldSelect = new cFieldSelect(field);
                fieldSelectObjects.Add(field.FieldDetail.TableName, fieldSelect);
            }
            return fieldSelect;
        }

        public IEnumerator<cFieldSelect> GetEnumerator()
        {
            foreach (KeyValuePair<string, cFieldSelect> keyValuePair in fieldSelectObjects)
            {
                yield return keyValuePair.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

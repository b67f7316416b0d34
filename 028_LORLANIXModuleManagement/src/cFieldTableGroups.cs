/*
 * Groups fields by the database table they map to, keeping one cFieldTableGroup per distinct table
 * name and passing each field to its table's group. Callers enumerate the groups to gather each
 * table's save commands. Dispose empties and releases the dictionary and the field collection,
 * after which the object must not be used.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.ModuleManagement
{
    internal class cFieldTableGroups : IEnumerable<IFieldTableGroup>, IDisposable
    {
        /// <summary>
        /// Keyed by TableName exactly as given, so names that differ only in case or padding form
        /// separate groups.
        /// </summary>
        private Dictionary<string, IFieldTableGroup> fieldObjects;

        internal cFieldTableGroups(IFields fields)
        {
            Fields = fields;
            fieldObjects = new Dictionary<string, IFieldTableGroup>();
        }

        bool disposed = false;

        /// <summary>
        /// The finalizer path only sets the disposed flag; references are released only by an
        /// explicit Dispose.
        /// </summary>
        ~cFieldTableGroups()
        {
            Dispose(false);
        }

        private IFields Fields { get; set; }

        /// <summary>
        /// Returns null rather than throwing for an unknown table name; Include relies on this to
        /// decide whether to create a group.
        /// </summary>
        public IFieldTableGroup this[string key]
        {
            get
            {
                if (fieldObjects.ContainsKey(key))
                    return fieldObjects[key];
                else
                    return null;
            }
        }

        public IFieldTableGroup Include(IField field) 
        {
            // A blank table name yields null and no group. Otherwise the field joins the existing
            // group for its table, or a new one, and that group is returned.
            if (field.FieldDetail.TableName.Trim().Length == 0)
                return null;

            // The cast holds because only this method adds to the dictionary, and it always adds a
            // cFieldTableGroup.
            cFieldTableGroup sqlObject = (cFieldTableGroup)this[field.FieldDetail.TableName];
            if (sqlObject == null)
            {
                sqlObject = new cFieldTableGroup(Fields, field.FieldDetail.TableName);
                fieldObjects.Add(field.FieldDetail.TableName, sqlObject);
            }
            sqlObject.Include(field);
            return sqlObject;
        }

        #region "IDisposable"

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!disposed)
            {
                // The disposed flag guards this block, so repeated Dispose calls do nothing.
                if (disposing)
                {
                    if (fieldObjects != null)
                    {
                        fieldObjects.Clear();
                        fieldObjects = null;
                    }
                    Fields = null;
                }

                // Indicate that the instance has been disposed.
                disposed = true;
            }
        }

       #endregion IDisposable

        #region IEnumerable<cFieldTable>
        public IEnumerator<IFieldTableGroup> GetEnumerator()
        {
            foreach (KeyValuePair<string, IFieldTableGroup> node in fieldObjects)
            {
                yield return node.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}

/*
 * Keeps a read-only view of the fields used for searching, taken from a key-to-field dictionary
 * when the list is built. Only fields whose FieldDetail.SearchField is above zero are copied, and
 * they are inserted in ascending SearchField order. The indexer and the enumerator both check
 * SearchField again each time they are read. Dispose empties and drops the copy, and the finalizer
 * only marks the list as disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cFieldSearchList : IFieldList
    {
        private Dictionary<string, IField> fieldObjects;
        private bool disposed;

        public cFieldSearchList(Dictionary<string, IField> list)
        {
            Fill(list);
        }

        ~cFieldSearchList()
        {
            Dispose(false);
        }

        private void Fill(Dictionary<string, IField> list)
        {
            // OrderBy is stable, so fields with equal SearchField values keep the order of
            // list.Values; a FieldKey that appears twice makes Add throw.
            IOrderedEnumerable<IField> fieldOrderedEnumerable = list.Values.Where(f => f.FieldDetail.SearchField > 0).OrderBy(f => f.FieldDetail.SearchField);
            fieldObjects = new Dictionary<string, IField>();
            foreach (IField field in fieldOrderedEnumerable)
            {
                fieldObjects.Add(field.FieldDetail.FieldKey, field);
            }
        }

        public IField this[string key]
        {
            get
            {
                if (fieldObjects.ContainsKey(key))
                {
                    // Returns null both for an unknown key and for a field whose SearchField is
                    // not above zero when read.
                    if(fieldObjects[key].FieldDetail.SearchField > 0)
                    {
                        return fieldObjects[key];
                    }
                }
                return null;
            }
        }

        public IEnumerator<IField> GetEnumerator()
        {
            foreach (KeyValuePair<string, IField> keyValue in fieldObjects)
            {
                if (keyValue.Value.FieldDetail.SearchField > 0)
                {
                    yield return keyValue.Value;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                if (fieldObjects != null)
                {
                    fieldObjects.Clear();
                    fieldObjects = null;
                }
            }
            disposed = true;
        }
    }
}

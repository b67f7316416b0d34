using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// A collection of LayoutKeyFields which share the same KeySetId.
    /// <br/>
    /// The providers field check can be performed expressed as a:<br/>
    /// "SELECT TOP 1 * FROM MyTable t WITH (NOLOCK)<br/>
    /// WHERE  t.{FieldKeyA}={SourceValueA}<br/>
    /// AND    t.{FieldKeyB}={SourceValueB}<br/>
    /// AND    t.{FieldKeyC}={SourceValueC}<br/>
    /// AND    t.{FieldKeyC} IN ({Comma delimited value set}) "<br/>
    /// </summary>
    public class LayoutKeySet : IEnumerable<LayoutKeyField>
    {
        /// <summary>
        /// Shared instance with id -1 and no fields, returned for unknown key set ids.
        /// </summary>
        public static readonly LayoutKeySet Empty = new LayoutKeySet(new LayoutKeyField[0], -1);

        private readonly List<LayoutKeyField> _keyFields;

        public LayoutKeySet(IEnumerable<LayoutKeyField> keyFields, int keySetId)
        {
            _keyFields = keyFields.ToList();
            Id = keySetId;
        }

        public int Id { get; }

        /// <summary>
        /// A single NotFiltered field makes the whole set a top-one query.
        /// </summary>
        public bool IsTopOneQuery => _keyFields.Any(f => f.Properties.IsNotFiltered);

        /// <summary>
        /// Returns a fresh copy on every call, so callers cannot change the set.
        /// </summary>
        public IReadOnlyList<LayoutKeyField> KeyFields => _keyFields.ToList();

        public LayoutKeyField GetKeyField(string indexOrFieldKey)
        {
            // Throws if the same key appears twice in this set; null if it is absent.
            return _keyFields.SingleOrDefault(kf => kf.IndexOrFieldKey == indexOrFieldKey);
        }

        public IEnumerator<LayoutKeyField> GetEnumerator()
        {
            return _keyFields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

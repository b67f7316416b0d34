/*
 * Keeps an ordered list of child tokens and reads them by 1-based position. It also carries the
 * write path for the tree. SetValue asks the subclass's Token(HPath) for the child at this level,
 * creates it through NewChild if it is missing, then passes the same path down so each level reads
 * its own coordinate. Add, Contains, Remove and CopyTo are protected here. They are reachable
 * through the explicit ICollection<HToken> members and through HContainer<T>.
 */
namespace LORLANIX.HL7
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class HContainer : HToken, ICollection<HToken>
    {
        private readonly List<HToken> tokens = new List<HToken>();

        protected HContainer(MessageSeparators separators) : base(separators)
        {
        }

        protected abstract HToken Token(HPath path);

        protected abstract HToken NewChild(HPath path);

        protected IEnumerable<HToken> Tokens => tokens;

        protected IEnumerable<T> TokensAs<T>() where T : HToken => tokens.Cast<T>();

        public int Count => tokens.Count;

        /// <summary>
        /// The answer comes from the List's ICollection view, so the container reports itself
        /// writable.
        /// </summary>
        public bool IsReadOnly => ((ICollection<HToken>)tokens).IsReadOnly;

        protected virtual HToken Token(int key)
        {
            // Keys are 1-based, so key 1 reads index 0. Key 0, a negative key or a key past Count
            // returns null through ElementAtOrDefault rather than throwing.
            return tokens.ElementAtOrDefault(key - 1);
        }

        protected virtual T TokenAs<T>(int key) where T : HToken
        {
            // Same 1-based lookup as Token(int). A stored token that is not a T throws
            // InvalidCastException.
            return (T)tokens.ElementAtOrDefault(key - 1);
        }

        protected virtual T TokenAs<T>(HPath path) where T : HToken
        {
            return (T)Token(path);
        }

        protected HToken FindToken(Predicate<HToken> match)
        {
            return tokens.Find(match);
        }

        public override bool HasData()
        {
            // A container with no children reports no data. Otherwise one child with data is
            // enough.
            return tokens.Any(t => t.HasData());
        }

        public override void SetValue(HPath path, string value)
        {
            var token = Token(path);
            // In the subclasses, NewChild appends blank children up to the requested index and
            // returns the last one added. The write then goes on at that position.
            if (token == null)
            {
                token = NewChild(path);
            }
            token.SetValue(path, value);
        }

        protected void Add(HToken item)
        {
            tokens.Add(item);
        }

        public void Clear()
        {
            tokens.Clear();
        }

        protected bool Contains(HToken item)
        {
            return tokens.Contains(item);
        }

        protected void CopyTo(HToken[] array, int arrayIndex)
        {
            tokens.CopyTo(array, arrayIndex);
        }

        protected bool Remove(HToken item)
        {
            return tokens.Remove(item);
        }

        protected IEnumerator<HToken> GetEnumerator()
        {
            return tokens.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void ICollection<HToken>.Add(HToken token)
        {
            Add(token);
        }

        void ICollection<HToken>.Clear()
        {
            Clear();
        }

        bool ICollection<HToken>.Contains(HToken token)
        {
            return Contains(token);
        }

        void ICollection<HToken>.CopyTo(HToken[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex);
        }

        bool ICollection<HToken>.Remove(HToken token)
        {
            return Remove(token);
        }

        IEnumerator<HToken> IEnumerable<HToken>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

/*
 * Gives HContainer's untyped child list a typed view, so each level of the HL7 tree holds one kind
 * of child. Lookups and enumeration cast the stored tokens to T. When SetValue finds no child at a
 * path, HContainer calls NewChild, which passes the call to the subclass's New to build the
 * missing child.
 */
namespace LORLANIX.HL7
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class HContainer<T> : HContainer, ICollection<T> where T : HToken
    {
        protected abstract T New(HPath path);

        protected HContainer(MessageSeparators separators) : base(separators)
        {
        }

        /// <summary>
        /// The container takes its separators from the first child and stores that child as
        /// position 1.
        /// </summary>
        protected HContainer(T child) : base(child.Separators)
        {
            Add(child);
        }

        public T ChildToken(int key)
        {
            return TokenAs<T>(key);
        }

        public T ChildToken(HPath path)
        {
            return TokenAs<T>(path);
        }

        public IEnumerable<T> ChildTokens()
        {
            return TokensAs<T>();
        }

        public virtual T Find(Predicate<T> match)
        {
            // Each token is cast to T before the predicate sees it. The result is null when
            // nothing matches.
            return (T)FindToken(token => match((T)token));
        }

        public virtual void Add(T item)
        {
            base.Add(item);
        }

        public bool Contains(T item)
        {
            return base.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // This assignment relies on array covariance: the T[] is passed to the base as
            // HToken[], so the list copies straight into the caller's array.
            HToken[] baseArray = array;
            base.CopyTo(baseArray, arrayIndex);
        }

        public bool Remove(T item)
        {
            return base.Remove(item);
        }

        protected override HToken NewChild(HPath path)
        {
            return New(path);
        }

        /// <summary>
        /// Each stored token is cast to T as it is enumerated.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return TokensAs<T>().GetEnumerator();
        }
    }
}

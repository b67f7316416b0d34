/*
 * Builds a read-only-style IList out of a chain of sequences, each wrapping a list that repeats a
 * set number of times or without end. Items are added to the current sequence, which is the last
 * one created, through the AddToSequence method that subclasses supply. The indexer finds an item
 * by subtracting each sequence's repeated count and wrapping the index inside the matching list.
 * Enumeration chains one repeating enumerator per sequence.
 */
using System;
using System.Collections;

namespace Xceed.DockingWindows.Layout
{
public abstract class RepeatedList : IList
{
 public RepeatedList ()
 {
  // Every list starts with one infinite sequence, so Add always has a current sequence.
  AddNewSequence ();
 }
 // --- Properties ---

 // Number of repetitions of current child collection item
 // -1 for ever
 public int NumRepetitions 
 {
  // Reads and writes the repetition count of the current sequence only.
  get
  {
   return m_currentSequence.NumRepetitions;
  }
  set
  {
   m_currentSequence.NumRepetitions = value;
  }
 }

 public void AddNewSequence ()
 {
  AddNewSequence (-1);
 }

 /// <summary>
 /// The new sequence becomes current, so later Adds go into it.
 /// </summary>
 public void AddNewSequence (int numRepetitons)
 {
  RepeatedSequence seq = CreateSequence ();
  seq.NumRepetitions = numRepetitons;
  Add (seq);
 }

 // --- IList ---
 public bool IsReadOnly
 {
  get
  {
   return true;
  }
 }
 public object this [int index]
 {
  get
  {
   // Walks the sequences, subtracting each count; inside the matching sequence the index wraps
   // modulo the list length. E.g. [a,b] twice (count 4) then [c,d,e] without end: index 5 gives
   // 5-4=1, so d; index 2 gives 2%2=0, so a. A null result throws ArgumentOutOfRangeException.
   int count;
   object avalue = null;
   foreach (RepeatedSequence sequence in m_sequences)
   {
    count = sequence.Count;
    if (index < count)
    {
     count = sequence.List.Count;
     index = index % count;
     avalue = sequence.List [index];
     break;
    }
    // -- Goto next sequence
    index -= count;
   }
   // -- Check that a value was found
   if (avalue == null)
   {
    throw new ArgumentOutOfRangeException ();
   }
   return avalue;
  }
  set
  {
  }
 }
 public void RemoveAt (int index)
 {
 }
 public void Insert (int index, object value)
 {
 }
 public void Remove (object value)
 {
 }
 public bool Contains (object value)
 {
  return false;
 }
 public void Clear()
 {
  // Restores the starting state of one empty infinite sequence.
  m_sequences.Clear ();
  AddNewSequence ();
 }
 public int IndexOf (object value)
 {
  return 0;
 }
 public int Add (object value)
 {
  return AddToSequence (value, m_currentSequence);
 }
 public bool IsFixedSize
 {
  get
  {
   return false;
  }
 }

 // --- ICollection ---
 public bool IsSynchronized
 {
  get
  {
   return false;
  }
 }
 public int Count
 {
  get
  {
   // An infinite sequence reports Int32.MaxValue; reaching such a count ends the sum and becomes
   // the total.
   int totalCount = 0;
   int sequenceCount;
   foreach (RepeatedSequence sequence in m_sequences)
   {
    // Avoid forever loops
    if ((sequenceCount = sequence.Count) >= Int32.MaxValue)
    {
     totalCount = sequenceCount;
     break;
    }
    totalCount += sequenceCount;
   }
   return totalCount;
  }
 }
 public void CopyTo (Array array, int index)
 {
 }
 public object SyncRoot
 {
  get
  {
   return null;
  }
 }
 // --- IEnumerable ---
 public IEnumerator GetEnumerator()
 {
  return new RepeatedListEnumerator (m_sequences.GetEnumerator());
 }

 protected void Add (RepeatedSequence sequence)
 {
  m_sequences.Add (sequence);
  // The appended sequence becomes current.
  m_currentSequence = sequence;
 }

 protected virtual RepeatedSequence CreateSequence ()
 {
  // The one-argument constructor makes the sequence infinite.
  return new RepeatedSequence(new ArrayList ());
 }

 protected int AddToSequence (object value)
 {
  return AddToSequence (value, m_currentSequence);
 }

 /// <summary>
 /// Subclasses store the value in the given sequence and return its index.
 /// </summary>
 protected abstract int AddToSequence (object avalue, RepeatedSequence sequence);

 protected class RepeatedListEnumerator : IEnumerator
 {
  protected IEnumerator m_sequences;
  protected IEnumerator m_enumerator;

  public RepeatedListEnumerator (IEnumerator sequences)
  {
   m_sequences = sequences;
  }
  public void Reset()
  {
   m_sequences.Reset ();
   m_enumerator = null;
  }
  public object Current
  {
   get
   {
    return m_enumerator.Current;
   }
  }
  public bool MoveNext()
  {
   bool moved;
   // Advances within the current sequence; when that sequence is exhausted, or on the first call,
   // it opens the next sequence's enumerator and positions it on its first item.
   if (m_enumerator == null || !(moved = m_enumerator.MoveNext()))
   {
    if (!(moved = m_sequences.MoveNext()))
    {
     m_sequences.Reset ();
     if (!m_sequences.MoveNext())
     {
      return false;
     }
    }
    IEnumerable enumerable = (IEnumerable)m_sequences.Current;
    m_enumerator = enumerable.GetEnumerator();
    m_enumerator.Reset();
    m_enumerator.MoveNext();
   }
   return moved;
  }
 }
 protected ArrayList m_sequences = new ArrayList (1);
 protected RepeatedSequence m_currentSequence;
}

/// <summary>
/// A negative NumRepetitions means endless repetition.
/// </summary>
public class RepeatedSequence : IEnumerable
{
 public IList List;
 public int NumRepetitions;
 public RepeatedSequence (IList list)
 {
  List = list;
  InfiniteRepetition = true;
 }
 public RepeatedSequence (IList list, int repetitions)
 {
  List = list;
  NumRepetitions = repetitions;
 }
 public IEnumerator GetEnumerator()
 {
  return new RepeatedSequenceEnumerator (this);
 }
 public int Count
 {
  get
  {
   int count;
   if (InfiniteRepetition)
   {
    // An infinite sequence counts as Int32.MaxValue; otherwise the count is items times
    // repetitions, e.g. 3 items repeated 4 times give 12.
    count = Int32.MaxValue;
   }
   else
   {
    count = List.Count;
    count *= NumRepetitions;
   }
   return count;
  }
 }
 public bool InfiniteRepetition
 {
  get
  {
   return NumRepetitions < 0;
  }
  set
  {
   NumRepetitions = -1;
  }
 }

 protected class RepeatedSequenceEnumerator : IEnumerator
 {
  protected RepeatedSequence m_sequence;
  protected IEnumerator m_enumerator;
  protected int m_repetition;

  public RepeatedSequenceEnumerator (RepeatedSequence sequence)
  {
   m_sequence = sequence;
   m_enumerator = m_sequence.List.GetEnumerator ();
   // The repetition count is copied here and again on Reset.
   m_repetition = m_sequence.NumRepetitions;
  }
  public void Reset()
  {
   m_repetition = m_sequence.NumRepetitions;
   m_enumerator.Reset ();
  }
  public object Current
  {
   get
   {
    return m_enumerator.Current;
   }
  }
  public bool MoveNext()
  {
   bool moved;
   if (!(moved = m_enumerator.MoveNext()))
   {
    // With 2 repetitions, the first end of the list drops the count to 1 and restarts, and the
    // second end drops it to 0 and stops, so the list is yielded twice; infinite sequences always
    // restart.
    if (m_repetition >= 0)
    {
     moved = (--m_repetition > 0);
    }
    else
    {
     moved = true;
    }
    if (moved)
    {
     m_enumerator.Reset ();
     m_enumerator.MoveNext();
    }
   }
   return moved;
  }
 }
}
}

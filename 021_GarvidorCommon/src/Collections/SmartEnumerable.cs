/*
 * Wraps a sequence so each element carries its zero-based index and flags marking it as first or
 * last. It reads one element ahead to know when the end has been reached.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Garvidor.Common.Collections
{
  public class SmartEnumerable<T> : IEnumerable<SmartEnumerable<T>.Entry>
  {
    private readonly IEnumerable<T> enumerable;

    public SmartEnumerable(IEnumerable<T> enumerable)
    {
      if (enumerable == null)
      {
        throw new ArgumentNullException("enumerable");
      }
      this.enumerable = enumerable;
    }

    public IEnumerator<Entry> GetEnumerator()
    {
      // The source is enumerated afresh for each GetEnumerator call and disposed when iteration
      // ends or is abandoned.
      using(IEnumerator<T> enumerator = enumerable.GetEnumerator())
      {
        // An empty source yields nothing. Otherwise the source moves forward before each yield, so
        // [a, b, c] gives (a, first, 0), (b, 1), (c, last, 2), and a single element is both first
        // and last.
        if (enumerator.MoveNext())
        {
          bool isFirst = true;
          bool isLast = false;
          int index = 0;

          while(!isLast)
          {
            T value = enumerator.Current;
            isLast = !enumerator.MoveNext();
            Entry entry = new Entry(isFirst, isLast, value, index++);
            isFirst = false;

            yield return entry;
          }
        }
      }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public class Entry
    {
      private readonly bool isFirst;
      private readonly bool isLast;
      private readonly T value;
      private readonly int index;

      internal Entry(bool isFirst, bool isLast, T value, int index)
      {
        this.isFirst = isFirst;
        this.isLast = isLast;
        this.value = value;
        this.index = index;
      }

      public T Value
      {
        get { return this.value; }
      }

      public bool IsFirst
      {
        get { return this.isFirst; }
      }

      public bool IsLast
      {
        get { return this.isLast; }
      }

      public int Index
      {
        get { return this.index; }
      }
    }
  }
}

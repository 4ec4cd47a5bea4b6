/*
 * Wraps CollectionBase's untyped List so that outlines are added, found, inserted and indexed as
 * Outline; Body and Outline each hold one of these for their nested outline elements.
 */
using System;
using System.Collections;

namespace LandaBex.Opml {

/// <summary>
/// 
/// A strongly-typed collection of OPML objects.
/// 
/// </summary>
public class OutlineCollection : CollectionBase {
    public int Add(Outline value) {
        return (List.Add(value));
    }


    public bool Contains(Outline value) {
        return (List.Contains(value));
    }

    public void CopyTo(Array array, int index) {
        List.CopyTo(array, index);
    }

    public int IndexOf(Outline value) {
        return (List.IndexOf(value));
    }

    public void Insert(int index, Outline value) {
        List.Insert(index, value);
    }

    public void Remove(Outline value) {
        List.Remove(value);
    }


    public object SyncRoot {
        get { return (this.List.SyncRoot); }
    }

    public Outline this[int index] {
        // The cast throws InvalidCastException if a non-Outline item was put in the list through
        // the base IList interface.
        get { return ((Outline) List[index]); }
        set { List[index] = value; }
    }

}

} //namespace

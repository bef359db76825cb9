/*
 * Stores MergeField objects in a typed list built on CollectionBase and serves as its own
 * enumerator: enumerating returns the collection itself, which steps one shared index starting at
 * -1.
 */
using System.Collections;

public class MergeFieldCollection : CollectionBase, IEnumerable, IEnumerator
{
    int index = -1;

    public MergeFieldCollection()
    {
        index = -1;
    }

    public void Add(MergeField mergeField)
    {
        this.List.Add(mergeField);
    }

    public void Remove(MergeField mergeField)
    {
        this.List.Remove(mergeField);
    }

    public MergeField this[int index]
    {
        get
        {
            return (MergeField)this.List[index];
        }
        set
        {
            this.List[index] = value;
        }
    }

    /// <summary>
    /// Because the index is not reset here, Reset must be called before enumerating again.
    /// </summary>
    IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return (this);
    }

    public object Current
    {
        get
        {
            return (this.List[index]);
        }
    }

    public bool MoveNext()
    {
        index++;
        // With two items, the calls give index 0 and 1 (true), then 2 (false).
        return (index < List.Count);
    }

    public void Reset()
    {
        index = -1;
    }
}

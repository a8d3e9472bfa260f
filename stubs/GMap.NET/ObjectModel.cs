// Stands in for GMap.NET's notifying collections (Overlays, Markers, Routes, Polygons).
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace GMap.NET.ObjectModel
{
  public enum NotifyCollectionChangedAction
  {
    Add,
    Remove,
    Replace,
    Reset
  }

  public class NotifyCollectionChangedEventArgs : EventArgs
  {
    public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
    {
      Action = action;
      // Absent lists become empty arrays here, whereas .NET's NotifyCollectionChangedEventArgs
      // leaves them null.
      NewItems = newItems ?? new object[0];
      OldItems = oldItems ?? new object[0];
    }

    public NotifyCollectionChangedAction Action { get; }
    public IList NewItems { get; }
    public IList OldItems { get; }
  }

  /// <summary>A list that reports every add, remove, replace and clear.</summary>
  public class NotifyingCollection<T> : Collection<T>
  {
    public event EventHandler<NotifyCollectionChangedEventArgs> CollectionChanged;

    void Raise(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
      => CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(action, newItems, oldItems));

    protected override void InsertItem(int index, T item)
    {
      base.InsertItem(index, item);
      Raise(NotifyCollectionChangedAction.Add, new[] { item }, null);
    }

    protected override void SetItem(int index, T item)
    {
      T old = this[index];
      base.SetItem(index, item);
      Raise(NotifyCollectionChangedAction.Replace, new[] { item }, new[] { old });
    }

    protected override void RemoveItem(int index)
    {
      T old = this[index];
      base.RemoveItem(index);
      Raise(NotifyCollectionChangedAction.Remove, null, new[] { old });
    }

    protected override void ClearItems()
    {
      T[] old = new T[Count];
      CopyTo(old, 0);
      base.ClearItems();
      // Reset here carries the cleared items in OldItems, while .NET's collections report Reset
      // with no items.
      Raise(NotifyCollectionChangedAction.Reset, null, old);
    }
  }
}

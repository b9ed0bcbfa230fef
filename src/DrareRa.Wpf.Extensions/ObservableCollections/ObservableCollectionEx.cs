/*
 * Subclasses ObservableCollection<T> and adds nothing, so it acts exactly like its base.
 */
using System.Collections.ObjectModel;

namespace DrareRa.Wpf.Extensions.ObservableCollections
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}

// Stand-in for DevExpress.Xpf.Core (DevExpress WPF core library): the observable collection its controls expose.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Core
{
    public class ObservableCollectionCore<T> : ObservableCollection<T>
    {
    }
}

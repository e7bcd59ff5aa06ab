/*
 * Contract that requires only an InitializeComponent method from its implementers.
 */
namespace Design.ConvertGartevel6ToGartevel7
{
    interface IUcSyncGartevelOldToNew
    {
        void InitializeComponent();
    }
}

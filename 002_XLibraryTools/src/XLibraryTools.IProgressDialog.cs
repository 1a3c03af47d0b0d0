/*
 * Contract for a loading dialog that has a message and can be shown and dismissed.
 */
namespace XLibraryTools
{
    public interface IProgressDialog
    {
        void Build(string msg);
        void LoadingShow();
        void LoadingDismiss();
    }
}

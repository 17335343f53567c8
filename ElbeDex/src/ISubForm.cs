/*
 * Screen contract: started after docking in the workspace, exited before replacement.
 */
namespace ElbeDex
{
    public interface ISubForm
    {
        void OnFormStart();
        void OnFormExit();
    }
}

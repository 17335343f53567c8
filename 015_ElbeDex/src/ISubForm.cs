namespace ElbeDex
{
    /// <summary>
    /// ISubForm describes the necessary interface points for GUI forms
    /// that appear inside the main WFSessionClient form
    /// </summary>
    public interface ISubForm
    {
        /// <summary>
        /// OnFormStart is called when the form is first made the active
        /// display area.  For proper operation, all form initialization 
        /// that uses the data model must occur here -- NOT in the constructor.
        /// </summary>
        void OnFormStart();

        /// <summary>
        /// OnFormExit is called when a new form is about to replace this form.
        /// At this time, it is advisable to release any un-used memory or data
        /// structures, as well as unhook event handlers.
        /// </summary>
        void OnFormExit();
    }
}

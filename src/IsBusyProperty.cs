namespace EvraDor
{
    /// <summary>
    /// Bool attached property with no handler; only its change notification is used.
    /// </summary>
    public class IsBusyProperty : BaseAttachedProperty<IsBusyProperty, bool>
    {
        /// <summary>
        /// We dont need to do anything here. We just need a event
        /// that fires when the value of this code changes so we
        /// can provide a handler for it.
        /// </summary>
    }
}

namespace ReviewMyCode
{
    /// <summary>
    /// Handler for custom exceptions thrown by Presenter and Model classes
    /// </summary>
    public interface IReviewMyCodeExceptionHandler
    {
        /// <summary>
        /// Handle custom exceptions with an expected message
        /// </summary>
        /// <param name="message">Message string to appear on a message box</param>
        void SetException(string message);
    }
}

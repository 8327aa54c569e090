namespace ReviewMyCode.Presenter
{
    /// <summary>
    /// Status of the review item.
    /// </summary>
    public enum Status
    {
        /// <summary>
        /// Stored by name; renaming a member breaks parsing of existing logs.
        /// </summary>
        Undefined,
        New,
        Resolved,
        Rejected,
        Closed
    }
}

namespace ReviewMyCode.Presenter
{
    /// <summary>
    /// Severity enum.
    /// Severity in the order of 1 to n, where 1 has lowest severity and
    /// n has highest severity.
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// Stored by name, so renaming a member breaks existing logs.
        /// </summary>
        Low,
        Medium,
        High,
        Critical
    }
}

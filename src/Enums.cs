namespace XMLManager
{
    /// <summary>
    ///     Event levels
    /// </summary>
    public enum EventSeverity
    {
        /// <summary>
        /// These numeric values may be stored elsewhere; reordering members changes the meaning of
        /// saved numbers.
        /// </summary>
        High = 0,
        Medium = 1,
        Low = 2
    }

    /// <summary>
    ///     List of event filters.
    /// </summary>
    public enum Fields
    {
        /// <summary>
        /// Names match the property names of the filter and manipulation classes.
        /// </summary>
        Component = 0,
        ObjectName = 1,
        ObjectType = 2,
        Who = 3,
        When = 4,
        Operation = 5,
        What = 6,
        Where = 7,
        Severity = 8,
        ServerName = 9,
        From = 10
    }

    /// <summary>
    ///     List of Associations types
    /// </summary>
    public enum AssociationLogic
    {
        /// <summary>
        /// XML holds these as strings, so the spelling must match the enum names exactly when
        /// parsed.
        /// </summary>
        AND = 0,
        OR = 1
    }

    /// <summary>
    ///     List of Comparison types
    /// </summary>
    public enum ComparisonLogic
    {
        /// <summary>
        /// Between is the only comparison that uses both values of Filter2.
        /// </summary>
        Equal = 0,
        NotEqual = 1,
        StartWith = 2,
        EndWith = 3,
        Contains = 4,
        NotContains = 5,
        Between = 6
    }
}

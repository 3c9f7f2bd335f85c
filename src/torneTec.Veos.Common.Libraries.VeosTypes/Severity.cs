namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The severity of a message. The values are ordered: every value from <see cref="Error"/> on counts as an error.
    /// </summary>
    public enum Severity
    {
        /// <summary>No severity.</summary>
        None = 0,

        /// <summary>The default severity (no severity).</summary>
        Default = None,

        /// <summary>An information.</summary>
        Info = 1,

        /// <summary>An information.</summary>
        Information = Info,

        /// <summary>A warning.</summary>
        Warning = 2,

        /// <summary>An error.</summary>
        Error = 3,

        /// <summary>An error found while writing (checking) a configuration.</summary>
        Writing = Error,

        /// <summary>A critical error.</summary>
        Critical = 4,

        /// <summary>An internal error of the application.</summary>
        InternalError = 5,

        /// <summary>A fatal error.</summary>
        FatalError = 6,

        /// <summary>An error of the application.</summary>
        ApplicationError = 7,
    }
}

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// The severity of a violated constraint, in rising order.
    /// </summary>
    public enum ConstraintSeverity
    {
        /// <summary>Not reported.</summary>
        Off,

        /// <summary>Ignored.</summary>
        Ignore,

        /// <summary>An information.</summary>
        Info,

        /// <summary>An information.</summary>
        Information = Info,

        /// <summary>Tolerable.</summary>
        Tolerable = Info + 1,

        /// <summary>A warning: the validation fails.</summary>
        Warning,

        /// <summary>An invalid value.</summary>
        Invalid,

        /// <summary>An error: the validation fails and stops.</summary>
        Error,

        /// <summary>Critical.</summary>
        Critical,

        /// <summary>Fatal.</summary>
        Fatal,
    }
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Messages
{
    /// <summary>
    /// The kind of a submitted builder message, following from its severity.
    /// </summary>
    public enum MessageContextKind
    {
        /// <summary>An information.</summary>
        Information,

        /// <summary>A warning.</summary>
        Warning,

        /// <summary>An error.</summary>
        Error,

        /// <summary>A fatal (internal) error.</summary>
        Fatal,
    }
}

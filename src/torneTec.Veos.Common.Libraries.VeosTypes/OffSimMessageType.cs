namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The kind of a message that is forwarded to the message browser.
    /// </summary>
    public enum OffSimMessageType
    {
        /// <summary>The default kind.</summary>
        Default,

        /// <summary>A plain message.</summary>
        Message,

        /// <summary>An information.</summary>
        Information,

        /// <summary>A message for the whiteboard.</summary>
        Whiteboard,

        /// <summary>A warning.</summary>
        Warning,

        /// <summary>An error.</summary>
        Error,

        /// <summary>An internal error.</summary>
        InternalError,

        /// <summary>A message that occurred during the simulation.</summary>
        InSim,

        /// <summary>An internal message.</summary>
        Internal,

        /// <summary>A message for the business log.</summary>
        BusinessLog,

        /// <summary>A message that occurred offline (outside the simulation).</summary>
        Offline,
    }
}

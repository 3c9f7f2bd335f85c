using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator
{
    /// <summary>
    /// The module view of the Com code generator: the I-PDUs with their signals.
    /// </summary>
    public interface IComConfiguration : IComItem
    {
        /// <summary>
        /// Gets the I-PDUs.
        /// </summary>
        ICollection<IComIpdu> Ipdus { get; }

        /// <summary>
        /// Gets a value indicating whether development errors are reported to the development error tracer.
        /// </summary>
        bool UseDet { get; }
    }
}

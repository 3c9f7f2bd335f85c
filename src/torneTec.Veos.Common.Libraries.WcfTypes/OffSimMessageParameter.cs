using System;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// A parameter of a message that links to an object of the simulation system or to a location (e.g. a file).
    /// </summary>
    public class OffSimMessageParameter : OffSimParameterListItem
    {
        /// <summary>
        /// Creates a parameter that links to an object.
        /// </summary>
        /// <param name="link">The identifier of the object.</param>
        /// <param name="name">The name of the object.</param>
        public OffSimMessageParameter(Guid link, string name)
            : base(name)
        {
            this.Link = link;
        }

        /// <summary>
        /// Creates a parameter that links to a location.
        /// </summary>
        /// <param name="kind">The kind of the location, e.g. "url".</param>
        /// <param name="location">The location, e.g. a file path.</param>
        public OffSimMessageParameter(string kind, string location)
            : base(location)
        {
            this.Kind = kind;
        }

        /// <summary>Gets the identifier of the linked object.</summary>
        public Guid Link { get; private set; }

        /// <summary>Gets the kind of the linked location, or null for an object.</summary>
        public string Kind { get; private set; }
    }
}

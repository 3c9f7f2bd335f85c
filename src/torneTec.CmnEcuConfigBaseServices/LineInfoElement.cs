using System.Xml;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// An XML element of a <see cref="LineInfoDocument"/> with the line it was read from.
    /// </summary>
    public class LineInfoElement : XmlElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineInfoElement"/> class.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <param name="localName">The local name.</param>
        /// <param name="namespaceURI">The namespace URI.</param>
        /// <param name="document">The owner document.</param>
        internal LineInfoElement(string prefix, string localName, string namespaceURI, XmlDocument document)
            : base(prefix, localName, namespaceURI, document)
        {
        }

        /// <summary>
        /// Gets the line the element was read from (0 if it was not read from text).
        /// </summary>
        public int LineNumber { get; internal set; }
    }
}

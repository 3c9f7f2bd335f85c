using System.Xml;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// An XML document whose elements remember the line they were read from
    /// (<see cref="LineInfoElement"/>), so that messages about a parameter definition can name it.
    /// </summary>
    public class LineInfoDocument : XmlDocument
    {
        #region Fields

        /// <summary>
        /// Line information of the reader while a document is loaded, else null.
        /// </summary>
        private IXmlLineInfo lineInfo;

        #endregion

        #region Overrides

        /// <summary>
        /// Loads the document from the reader, noting the line of each element.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Load(XmlReader reader)
        {
            this.lineInfo = reader as IXmlLineInfo;
            try
            {
                base.Load(reader);
            }
            finally
            {
                this.lineInfo = null;
            }
        }

        /// <summary>
        /// Creates an element that holds the line the reader is on.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <param name="localName">The local name.</param>
        /// <param name="namespaceURI">The namespace URI.</param>
        /// <returns>The new element.</returns>
        public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
        {
            LineInfoElement element = new LineInfoElement(prefix, localName, namespaceURI, this);
            if (this.lineInfo != null && this.lineInfo.HasLineInfo())
            {
                element.LineNumber = this.lineInfo.LineNumber;
            }

            return element;
        }

        #endregion
    }
}

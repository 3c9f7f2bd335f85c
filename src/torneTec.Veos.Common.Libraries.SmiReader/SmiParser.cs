using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using torneTec.Veos.Common.Libraries.SmiHandler.Configuration;

namespace torneTec.Veos.Common.Libraries.SmiReader
{
    /// <summary>
    /// Reads an SMI (model interface) file. The file is XML:
    /// <code>
    /// &lt;Smi Model="name"&gt;
    ///   &lt;HeaderFile&gt;model.h&lt;/HeaderFile&gt;                       (any number)
    ///   &lt;SourceFile&gt;model.c&lt;/SourceFile&gt;                       (any number)
    ///   &lt;VariableDescription&gt;model.a2l&lt;/VariableDescription&gt;    (optional; .a2l or .trc)
    ///   &lt;TimingEvent SampleTime="0.01" OutputsFunction="f" UpdateFunction="g" /&gt;   (any number; functions optional)
    ///   &lt;Port Name="p" Symbol="c_expression" Direction="In|Out|InOut" BaseType="Float"
    ///         Width="3" Pointer="false" Lsb="1" Offset="0" /&gt;       (any number; Width, Pointer, Lsb, Offset optional)
    /// &lt;/Smi&gt;
    /// </code>
    /// Header, source and variable description files are relative to the SMI file.
    /// </summary>
    public static class SmiParser
    {
        #region Public Methods

        /// <summary>
        /// Reads an SMI file.
        /// </summary>
        /// <param name="fileName">The path of the file.</param>
        /// <returns>What the file says about the model.</returns>
        /// <exception cref="XmlException">The file is not well-formed or not an SMI file; the message says where.</exception>
        public static SmiParseInfo Parse(string fileName)
        {
            // SetLineInfo is what gives CreateException real positions; without it the line and
            // column reported would be zero.
            XElement root = XDocument.Load(fileName, LoadOptions.SetLineInfo).Root;
            // Only the local name is compared, so an Smi root in any XML namespace is accepted.
            if (root.Name.LocalName != "Smi")
            {
                throw CreateException(root, "The root element is <{0}>, not <Smi>.", root.Name.LocalName);
            }

            // The lists are assigned to parseInfo before the loop and filled through these locals,
            // because SmiParseInfo exposes them only as IEnumerable.
            var headerFiles = new List<string>();
            var sourceFiles = new List<string>();
            var timingEvents = new List<SmiParseTimingEvent>();
            var ports = new List<SmiParsePort>();
            var parseInfo = new SmiParseInfo
            {
                ModelName = GetRequired(root, "Model"),
                HeaderFiles = headerFiles,
                SourceFiles = sourceFiles,
                TimingEvents = timingEvents,
                Ports = ports
            };

            // Children with any other name are skipped without error; each list keeps file order.
            foreach (XElement element in root.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "HeaderFile":
                        // Value joins all text inside the element; an empty element adds an empty
                        // string rather than failing.
                        headerFiles.Add(element.Value.Trim());
                        break;
                    case "SourceFile":
                        sourceFiles.Add(element.Value.Trim());
                        break;
                    case "VariableDescription":
                        // A second VariableDescription element overwrites the first.
                        parseInfo.VariableDescription = element.Value.Trim();
                        break;
                    case "TimingEvent":
                        timingEvents.Add(ReadTimingEvent(element));
                        break;
                    case "Port":
                        ports.Add(ReadPort(element));
                        break;
                }
            }

            return parseInfo;
        }

        #endregion

        #region Private Methods

        private static SmiParseTimingEvent ReadTimingEvent(XElement element)
        {
            // A missing OutputsFunction or UpdateFunction attribute casts to null.
            return new SmiParseTimingEvent
            {
                SampleTime = ToDouble(element, GetRequired(element, "SampleTime")),
                OutputsFunction = (string)element.Attribute("OutputsFunction"),
                UpdateFunction = (string)element.Attribute("UpdateFunction")
            };
        }

        private static SmiParsePort ReadPort(XElement element)
        {
            // Lsb 1.0 and Offset 0.0 stand whenever those attributes are absent, so a port without
            // them keeps its raw value unchanged.
            var port = new SmiParsePort
            {
                Name = GetRequired(element, "Name"),
                SymbolName = GetRequired(element, "Symbol"),
                Direction = ToEnum<VpuPortDirection>(element, GetRequired(element, "Direction")),
                BaseType = ToEnum<SmiBaseType>(element, GetRequired(element, "BaseType")),
                Lsb = 1.0,
                Offset = 0.0
            };

            string width = (string)element.Attribute("Width");
            if (width != null)
            {
                int arrayWidth;
                // NumberStyles.None rejects signs, spaces and separators: "3" passes, while "+3",
                // " 3" and "3.0" fail, and "0" fails the positive check.
                if (!int.TryParse(width, NumberStyles.None, CultureInfo.InvariantCulture, out arrayWidth) || arrayWidth < 1)
                {
                    throw CreateException(element, "Width \"{0}\" is not a positive whole number.", width);
                }

                port.ArrayWidth = arrayWidth;
            }

            string pointer = (string)element.Attribute("Pointer");
            if (pointer != null)
            {
                // The comparison is case-sensitive, so "True" is rejected.
                if (pointer != "true" && pointer != "false")
                {
                    throw CreateException(element, "Pointer \"{0}\" is neither true nor false.", pointer);
                }

                port.IsPointer = pointer == "true";
            }

            string lsb = (string)element.Attribute("Lsb");
            if (lsb != null)
            {
                port.Lsb = ToDouble(element, lsb);
            }

            string offset = (string)element.Attribute("Offset");
            if (offset != null)
            {
                port.Offset = ToDouble(element, offset);
            }

            return port;
        }

        private static string GetRequired(XElement element, string attributeName)
        {
            string value = (string)element.Attribute(attributeName);
            // A whitespace-only attribute counts as missing; a present value comes back trimmed,
            // e.g. " 0.01 " becomes "0.01".
            if (string.IsNullOrWhiteSpace(value))
            {
                throw CreateException(element, "<{0}> has no {1}.", element.Name.LocalName, attributeName);
            }

            return value.Trim();
        }

        private static double ToDouble(XElement element, string text)
        {
            double value;
            // Invariant culture with NumberStyles.Float takes "0.01", "-2" and "1e-3" but rejects
            // "0,01" and thousands separators.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                throw CreateException(element, "\"{0}\" is not a number.", text);
            }

            return value;
        }

        private static T ToEnum<T>(XElement element, string text)
            where T : struct
        {
            T value;
            // TryParse is case-sensitive and also accepts numeric text such as "7" or comma lists
            // such as "In, Out"; IsDefined rejects any result that is not a single named member.
            if (!Enum.TryParse(text, false, out value) || !Enum.IsDefined(typeof(T), value))
            {
                throw CreateException(element, "\"{0}\" is none of {1}.", text, string.Join(", ", Enum.GetNames(typeof(T))));
            }

            return value;
        }

        private static XmlException CreateException(XElement element, string format, params object[] args)
        {
            // XElement implements IXmlLineInfo, so this cast does not fail; the exception is
            // returned, and each caller throws it itself.
            var lineInfo = (IXmlLineInfo)element;
            return new XmlException(string.Format(CultureInfo.InvariantCulture, format, args), null, lineInfo.LineNumber, lineInfo.LinePosition);
        }

        #endregion
    }
}

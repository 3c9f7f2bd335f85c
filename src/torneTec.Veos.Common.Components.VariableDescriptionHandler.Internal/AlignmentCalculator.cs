/*
 * Turns a variable's chain of offsets into a text formula, parses such a formula into an XML tree
 * of Typedef elements, and computes byte offsets inside that tree. GenerateFormula builds the
 * string, and GenerateTypeInfo parses it back through GenerateComponentInfo. CalculateAdressInfo
 * walks the tree with CalculateAdress and writes an AddressOffset attribute on each Typedef it
 * reaches. GetOffsetOfMarkedElement then reads the offset of the marked component found by
 * SearchElement, so it must run after CalculateAdressInfo. Sizes and alignments come from the
 * caller's target type table, reached through TypeDict by each Typedef's BaseType name.
 */
namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;

    using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
    using torneTec.Veos.Common.Libraries.VeosCore;
    using torneTec.Veos.Common.Libraries.VeosTypes;

    /// <summary>
    /// This class makes it possible to calculate the alignment of variabledescriptors and its subelements
    /// </summary>
    internal static class AlignmentCalculator
    {
        /// <summary>
        /// The type dictionary
        /// </summary>
        private static readonly Dictionary<string, BaseType> TypeDict = new Dictionary<string, BaseType>
                                                                            {
                                                                                { "BOOL", BaseType.UByte },
                                                                                { "FLOAT32", BaseType.Float },
                                                                                { "FLOAT64", BaseType.Double },
                                                                                { "SINT8", BaseType.SByte },
                                                                                { "SINT16", BaseType.Short },
                                                                                { "SINT32", BaseType.Int },
                                                                                { "INT8", BaseType.SByte },
                                                                                { "INT16", BaseType.Short },
                                                                                { "INT32", BaseType.Int },
                                                                                { "UINT8", BaseType.Byte },
                                                                                { "UINT16", BaseType.UShort },
                                                                                { "UINT32", BaseType.UInt },
                                                                                { "STRUCT", BaseType.Struct },
                                                                            };

        /// <summary>
        /// This method generates a formula of the given variabledescriptor
        /// </summary>
        /// <param name="symbolName">The name of the variableDescriptor</param>
        /// <param name="offsets">The offsets of the variableDescriptor</param>
        /// <returns>Returns the formula of the variableDescriptor</returns>
        public static string GenerateFormula(string symbolName, IList<IOffsetItem> offsets)
        {
            string formula = symbolName;

            IOffsetItem lastOffset = null;
            foreach (var offset in offsets)
            {
                lastOffset = offset;
                // Reverse lookup that takes the first TypeDict key whose value equals the offset's
                // data type. First throws InvalidOperationException when no key maps to that type.
                // For a type shared by several keys, such as SByte for SINT8 and INT8, it yields
                // whichever entry enumerates first.
                var refAliasName = TypeDict.Where(pair => pair.Value == offset.DataType).First().Key;
                // Each offset adds a ' + NAME(count)' term, and GenerateComponentInfo later reads
                // the count as the Width attribute.
                formula += string.Format(" + {0}({1})", refAliasName, offset.Count);
            }

            // The last offset's count is appended once more in brackets, which the parser turns
            // into the Mark of the last component. Example: symbol Var with offsets (Struct, 2)
            // and (Float, 3) gives 'Var + STRUCT(2) + FLOAT32(3)[3]'. With no offsets the formula
            // is just the symbol name.
            if (lastOffset != null)
            {
                formula += string.Format("[{0}]", lastOffset.Count);
            }

            return formula;
        }

        /// <summary>
        /// This method creates an XmlTypeInformation out of a formula.
        /// </summary>
        /// <param name="formula">The formula, which describes the type.</param>
        /// <returns>The created XmlTypeInformation Document.</returns>
        public static XmlDocument GenerateTypeInfo(string formula)
        {
            XmlDocument typeInfo = new XmlDocument();
            XmlElement rootElement = typeInfo.CreateElement("Typedef");
            typeInfo.AppendChild(rootElement);

            // Group 1 is the leading symbol name. Group 2 repeats once per ' + term', and its
            // Captures hold every term, each with optional {sub-terms}, (width) and [mark] parts.
            // The brace part is greedy, so it runs to the last closing brace and keeps nested
            // braces inside one term.
            string pattern = @"(\w+)((\s*\+\s*)((\w*)(\{.*\})?(\(\d+\))?(\[\d+\])?))*";
            Match formulaMatch = Regex.Match(formula, pattern);
            string symbolName = formulaMatch.Groups[1].Value;
            // The root is always a STRUCT named after the symbol, and a formula with no terms
            // leaves it with no Components child. For 'Var + STRUCT(2) + FLOAT32(3)[3]' the root
            // gets one Components element holding two Typedefs.
            rootElement.SetAttribute("BaseType", "STRUCT");
            rootElement.SetAttribute("SymbolName", symbolName);

            if (formulaMatch.Groups[2].Success)
            {
                XmlElement component = GenerateComponentInfo(typeInfo, formulaMatch.Groups[2].Captures);
                rootElement.AppendChild(component);
            }

            return typeInfo;
        }

        public static void CalculateAdressInfo(XmlDocument typeInfo, IDictionary<BaseType, ITargetBaseType> targetBaseTypes)
        {
            // A null document, or one without a root element, throws. A root that is not Typedef
            // makes the call do nothing.
            if (typeInfo == null || typeInfo.DocumentElement == null)
            {
                throw new ArgumentException("Arguments are insufficient");
            }

            XmlNode rootNode = typeInfo.SelectSingleNode("/Typedef");
            if (rootNode == null)
            {
                return;
            }

            if (rootNode.Attributes != null)
            {
                XmlAttribute baseType = (XmlAttribute)rootNode.Attributes.GetNamedItem("BaseType");

                if (baseType != null)
                {
                    // Offsets start at 0 at the root and accumulate through the recursion by the
                    // shared ref counter. Without a BaseType attribute on the root, nothing is
                    // written.
                    uint adressOffset = 0;
                    CalculateAdress(rootNode, targetBaseTypes, ref adressOffset);
                }
            }
        }

        public static bool GetOffsetOfMarkedElement(XmlDocument typeInfo, out uint offset)
        {
            offset = 0;
            if (typeInfo == null || typeInfo.DocumentElement == null)
            {
                throw new ArgumentException("Arguments are insufficient");
            }

            XmlNode rootNode = typeInfo.SelectSingleNode("/Typedef");
            if (rootNode == null)
            {
                return false;
            }

            // Only reads what CalculateAdressInfo has written, so it returns false with offset 0
            // when no AddressOffset is stored. When no component is marked, the search returns the
            // root, whose computed offset is 0.
            XmlNode markedElement = SearchElement(rootNode);

            if (markedElement.Attributes != null)
            {
                XmlAttribute attOffset = (XmlAttribute)markedElement.Attributes.GetNamedItem("AddressOffset");

                if (attOffset != null)
                {
                    offset = Convert.ToUInt32(attOffset.Value);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds one Components element with a Typedef for each captured term. It recurses into
        /// the brace part of STRUCT terms, so nested structs become nested Components. Components
        /// get an empty SymbolName; only the root carries a name.
        /// </summary>
        private static XmlElement GenerateComponentInfo(XmlDocument doc, CaptureCollection captures)
        {
            XmlElement components = doc.CreateElement("Components");

            foreach (Capture capture in captures)
            {
                XmlElement component = doc.CreateElement("Typedef");
                component.SetAttribute("SymbolName", string.Empty);

                // The leading plus is optional because nested terms arrive without it. Group 2 is
                // the type name, 3 the braces, 4 the width and 5 the mark.
                Match componentMatch = Regex.Match(capture.Value, @"(\s*\+\s*)?(\w+)(\{.*\})?(\(\d+\))?(\[\d+\])?");
                string baseType = componentMatch.Groups[2].Value;
                component.SetAttribute("BaseType", baseType);

                // Brace contents on a type other than STRUCT are ignored.
                if (baseType.Equals("STRUCT") && componentMatch.Groups[3].Success)
                {
                    Match subComponentCaptures = Regex.Match(componentMatch.Groups[3].Value, @"\{(.*)\}");
                    // ' + ' is prepended so the first inner term matches the same repeated prefix
                    // as the rest. Group 2 then captures each inner term without its plus.
                    Match subComponents = Regex.Match(" + " + subComponentCaptures.Groups[1].Value, @"(\s*\+\s*((\w*)(\{.*\})?(\(\d+\))?(\[\d+\])?))*");

                    XmlElement subComponent = GenerateComponentInfo(doc, subComponents.Groups[2].Captures);
                    component.AppendChild(subComponent);
                }

                if (componentMatch.Groups[4].Success)
                {
                    // Only the digits are kept: '(3)' becomes Width="3", and '[3]' below becomes
                    // Mark="3".
                    Match width = Regex.Match(componentMatch.Groups[4].Value, @"\((\d+)\)");
                    component.SetAttribute("Width", width.Groups[1].Value);
                }

                if (componentMatch.Groups[5].Success)
                {
                    Match markedElement = Regex.Match(componentMatch.Groups[5].Value, @"\[(\d+)\]");
                    component.SetAttribute("Mark", markedElement.Groups[1].Value);
                }

                components.AppendChild(component);
            }

            return components;
        }

        /// <summary>
        /// Recursively assigns AddressOffset to a Typedef and its components. addressOffset is
        /// shared by reference across the whole walk and ends past this node. parentOffset is
        /// passed by value and carries mark shifts only down into this node's children.
        /// </summary>
        private static void CalculateAdress(XmlNode typedef, IDictionary<BaseType, ITargetBaseType> targetBaseTypes, ref uint addressOffset, uint parentAlignment = 0, uint parentOffset = 0)
        {
            // Any failure, such as an unknown type name, a type missing from targetBaseTypes or a
            // node without BaseType, is recorded as an Error attribute on that node and is not
            // rethrown, so the parent's loop goes on with the next sibling.
            try
            {
                // Pads the running offset up to the enclosing struct's alignment before placing
                // the node. For example, offset 5 with alignment 4 gives 5 % 4 = 1 and moves to 8.
                // Offset 0 or alignment 0 skips padding.
                if (addressOffset > 0 && parentAlignment != 0 && addressOffset % parentAlignment != 0)
                {
                    addressOffset += parentAlignment - (addressOffset % parentAlignment);
                }

                var targetBaseType = GetTargetBaseType(typedef, targetBaseTypes);

                // Element size in bytes from the target's bit count, so 32 bits gives 4; structs
                // use their summed member size instead.
                uint offsetValue = (targetBaseType.NumberOfBits / 8);

                if (targetBaseType.Type == BaseType.Struct)
                {
                    offsetValue = GetStructSize(typedef, targetBaseTypes);
                }

                if (typedef.Attributes != null)
                {
                    XmlAttribute isMarked = (XmlAttribute)typedef.Attributes.GetNamedItem("Mark");

                    // A Mark selects an element index: the stored offset moves forward by mark ×
                    // element size, so mark 2 on a 4-byte type adds 8. The same shift is passed to
                    // the children through parentOffset.
                    if (isMarked != null)
                    {
                        if (targetBaseType.Type != BaseType.Struct)
                        {
                            var markValue = Convert.ToUInt32(isMarked.Value);
                            var parentMarkValue = markValue * offsetValue;
                            ((XmlElement)typedef).SetAttribute("AddressOffset", (parentOffset + addressOffset + parentMarkValue).ToString(CultureInfo.InvariantCulture));
                            parentOffset += parentMarkValue;
                        }
                        else
                        {
                            var markValue = Convert.ToUInt32(isMarked.Value);
                            var parentMarkValue = markValue * offsetValue;
                            ((XmlElement)typedef).SetAttribute("AddressOffset", (parentOffset + addressOffset + parentMarkValue).ToString(CultureInfo.InvariantCulture));
                            parentOffset += parentMarkValue;
                        }
                    }
                    else
                    {
                        ((XmlElement)typedef).SetAttribute("AddressOffset", (parentOffset + addressOffset).ToString(CultureInfo.InvariantCulture));
                    }
                }

                XmlNodeList components = typedef.SelectNodes("Components/Typedef");

                if (components != null)
                {
                    // Children are padded to this node's alignment as computed by GetMaxAlignment.
                    uint structAlignment = GetMaxAlignment(typedef, targetBaseTypes);
                    foreach (XmlNode xn in components)
                    {
                        CalculateAdress(xn, targetBaseTypes, ref addressOffset, structAlignment, parentOffset);
                    }
                }

                uint width = 1;

                if (typedef.Attributes != null)
                {
                    XmlAttribute isWidth = (XmlAttribute)typedef.Attributes.GetNamedItem("Width");

                    if (isWidth != null)
                    {
                        width = Convert.ToUInt32(isWidth.Value);
                    }
                }

                // Scalars advance by size × width, so FLOAT32 with width 3 adds 12. For a struct,
                // the component loop has already moved the counter through its members, so only
                // the remaining width − 1 copies are added. A struct without Width adds nothing
                // here.
                if (targetBaseType.Type != BaseType.Struct)
                {
                    addressOffset += offsetValue * width;
                }
                else
                {
                    addressOffset += offsetValue * (width - 1);
                }
            }
            catch (Exception ex)
            {
                ((XmlElement)typedef).SetAttribute("Error", ex.Message);
            }
        }

        /// <summary>
        /// Descends through the first marked component at each level and returns the deepest one.
        /// If a node has no marked component it returns that node, so an unmarked tree yields the
        /// root. Null comes back only when SelectNodes yields null.
        /// </summary>
        private static XmlNode SearchElement(XmlNode typedef)
        {
            XmlNodeList components = typedef.SelectNodes("Components/Typedef");

            if (components != null)
            {
                foreach (XmlNode xnComponent in components)
                {
                    if (xnComponent.Attributes != null)
                    {
                        XmlAttribute isMarked = (XmlAttribute)xnComponent.Attributes.GetNamedItem("Mark");

                        if (isMarked != null)
                        {
                            var element = SearchElement(xnComponent);
                            return element ?? xnComponent;
                        }
                    }
                }

                return typedef;
            }

            return null;
        }

        /// <summary>
        /// Size in bytes is bits / 8 for scalars. For structs it is the sum over components of size
        /// × Width, each raised to at least the struct's alignment. Example with alignment 4: a
        /// 1-byte UINT8 counts as 4 and a 4-byte UINT32 counts as 4, giving 8.
        /// </summary>
        private static uint GetStructSize(XmlNode typedef, IDictionary<BaseType, ITargetBaseType> targetBaseTypes)
        {
            uint structSize = 0;
            var targetBaseType = GetTargetBaseType(typedef, targetBaseTypes);

            if (targetBaseType.Type == BaseType.Struct)
            {
                XmlNodeList components = typedef.SelectNodes("Components/Typedef");
                if (components != null)
                {
                    var structAlignment = GetMaxAlignment(typedef, targetBaseTypes);
                    foreach (XmlNode xn in components)
                    {
                        var widthAttribute = xn.Attributes != null ? (XmlAttribute)xn.Attributes.GetNamedItem("Width") : null;
                        var size = GetStructSize(xn, targetBaseTypes) * (widthAttribute != null ? Convert.ToUInt32(widthAttribute.Value) : 1u);
                        if (size < structAlignment)
                        {
                            size = structAlignment;
                        }
                        structSize += size;
                    }
                }
            }
            else
            {
                structSize = (targetBaseType.NumberOfBits / 8);
            }

            return structSize;
        }

        /// <summary>
        /// A struct whose target alignment is Alignment.None takes the largest alignment of its
        /// components, recursively. The start value is 1, so an empty struct gives 1. Any other
        /// node uses its own target Alignment value converted through byte.
        /// </summary>
        private static uint GetMaxAlignment(XmlNode typedef, IDictionary<BaseType, ITargetBaseType> targetBaseTypes)
        {
            uint alignment = 1;
            var targetBaseType = GetTargetBaseType(typedef, targetBaseTypes);

            if (targetBaseType.Type == BaseType.Struct && targetBaseType.Alignment == Alignment.None)
            {
                XmlNodeList components = typedef.SelectNodes("Components/Typedef");

                if (components != null)
                {
                    foreach (XmlNode xn in components)
                    {
                        var currentAlignment = GetMaxAlignment(xn, targetBaseTypes);
                        if (currentAlignment > alignment)
                        {
                            alignment = currentAlignment;
                        }
                    }
                }
            }
            else
            {
                alignment = (byte)targetBaseType.Alignment;
            }

            return alignment;
        }

        /// <summary>
        /// Returns null when the node has no BaseType attribute, and throws only when the node has
        /// no attribute collection.
        /// </summary>
        private static ITargetBaseType GetTargetBaseType(XmlNode typedef, IDictionary<BaseType, ITargetBaseType> targetBaseTypes)
        {
            if (typedef.Attributes != null)
            {
                XmlAttribute baseType = (XmlAttribute)typedef.Attributes.GetNamedItem("BaseType");

                ITargetBaseType targetBaseType = null;

                if (baseType != null)
                {
                    targetBaseType = GetTargetBaseType(baseType.Value, targetBaseTypes);
                }

                return targetBaseType;
            }

            throw new ArgumentException("Could not find Attributes in given XML node.");
        }

        private static ITargetBaseType GetTargetBaseType(string type, IDictionary<BaseType, ITargetBaseType> targetBaseTypes)
        {
            ITargetBaseType targetBaseType;

            // Names outside TypeDict throw. For a known name whose BaseType is absent from
            // targetBaseTypes, the dictionary indexer throws instead.
            if (TypeDict.ContainsKey(type))
            {
                targetBaseType = targetBaseTypes[TypeDict[type]];
            }
            else
            {
                throw new Exception(string.Format("Unsupported target type: {0}.", type));
            }

            return targetBaseType;
        }
    }
}

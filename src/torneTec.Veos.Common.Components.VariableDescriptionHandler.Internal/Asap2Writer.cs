/*
 * Builds an ASAP2 description file. It starts from the text of an existing file or, when that text
 * is blank, from a default template named after the output file, then splices generated text into
 * it through Asap2Parser and writes the result. CreateResult runs a fixed sequence: ensure MOD_PAR
 * and MOD_COMMON exist, add custom IF_DATA and A2ML text from the AddCustomVariableSection event,
 * add record layouts, byte order, alignments and memory segments, then append measurements,
 * characteristics, computation methods and groups collected by recursing over the variable
 * description tree. Last, it resolves zero addresses tagged with expression comments, using the
 * build's symbol table and the target alignments, and empties SYMBOL_LINK lines. The order matters
 * because later steps insert into or after blocks that earlier steps create.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using torneTec.Veos.Common.Components.VariableDescriptionHandler.Messages;
using torneTec.Veos.Common.Components.VariableDescriptionHandler.Templates;
using torneTec.Veos.Common.Libraries.BuilderCore;
using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
    /// <summary>
    /// Keeps one Asap2Parser whose Content is the working document; each Add step changes it in
    /// place, and CreateResult writes it out once at the end.
    /// </summary>
    internal class Asap2Writer : VariableDescriptionWriter
    {
        private Asap2Parser asap2Parser;

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="Asap2Writer"/> class.
        /// </summary>
        public Asap2Writer(ITargetPlatform targetPlatform) : base(VariableDescriptionType.AsapMcd2Mc, targetPlatform)
        {
            this.asap2Parser = new Asap2Parser(string.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Asap2Writer"/> class.
        /// </summary>
        public Asap2Writer(IVariableDescriptionFileDescriptor asap2File, ITargetPlatform targetPlatform)
            : base(VariableDescriptionType.AsapMcd2Mc, targetPlatform)
        {
            this.asap2Parser = new Asap2Parser(string.Empty);
            // Reads the existing description so that its blocks are kept and only missing entries
            // are added.
            var fileContent = File.ReadAllText(asap2File.FullPath);
            this.asap2Parser = new Asap2Parser(fileContent);
        }
        #endregion

        #region Public

        /// <summary>
        /// Creates the result.
        /// </summary>
        /// <param name="variableDescriptionType">The variable description type.</param>
        /// <param name="filename">The filename of the result.</param>
        public override void CreateResult(VariableDescriptionType variableDescriptionType, string filename)
        {
            // Only AsapMcd2Mc is accepted; the base CreateResult(string) passes the writer's own
            // type, so that path always succeeds this check.
            if (variableDescriptionType != this.VariableDescriptionType)
            {
                throw new ArgumentException("Variable description type must be AsapMcd2Mc", "variableDescriptionType");
            }
            // With no starting text, the default template supplies the MODULE block that later
            // steps need; for example 'out.a2l' gives the module name 'out'.
            if (string.IsNullOrWhiteSpace(this.asap2Parser.Content))
            {
                string moduleName = Path.GetFileNameWithoutExtension(filename);
                Asap2DefaultTemplate asap2DefaultTemplate = new Asap2DefaultTemplate(moduleName);
                this.asap2Parser.Content = asap2DefaultTemplate.TransformText();
            }

            // Every later Insert targets MODULE or a block inside it, so without MODULE the run
            // stops here and nothing is written.
            if (!this.asap2Parser.SectionExists(Asap2Parser.Section.Module))
            {
                throw new VariableDescriptionHandlerException("Could not find module in ASAP2 file.");
            }

            // MOD_PAR and MOD_COMMON must exist before the record layouts, alignments and memory
            // segments are placed in or after them.
            this.AddModPar();
            this.AddModCommon();
            this.AddIfData();
            this.AddA2Ml();
            this.AddRecordLayouts();
            this.AddModCommonContent();
            this.AddMemorySegment();
            this.AddMeasurements();
            this.AddCalibratables();
            this.AddComputationMethods();
            this.AddGroups();
            this.ReplaceMemoryAddresses();
            this.RemoveSymbolLinkEntries();
            File.WriteAllText(filename, this.asap2Parser.Content);
        }

        /// <summary>
        /// A missing MOD_PAR goes after MOD_COMMON if that block exists, otherwise directly after
        /// the MODULE header.
        /// </summary>
        private void AddModPar()
        {
            if (!this.asap2Parser.SectionExists(Asap2Parser.Section.ModPar))
            {
                if (this.asap2Parser.SectionExists(Asap2Parser.Section.ModCommon))
                {
                    this.asap2Parser.Insert(Asap2Parser.Location.After, Asap2Parser.Section.ModCommon, new Asap2ModPar().TransformText());
                }
                else
                {
                    this.asap2Parser.Insert(Asap2Parser.Location.InBeginning, Asap2Parser.Section.Module, new Asap2ModPar().TransformText());
                }
            }
        }

        private void AddModCommon()
        {
            if (!this.asap2Parser.SectionExists(Asap2Parser.Section.ModCommon))
            {
                if (this.asap2Parser.SectionExists(Asap2Parser.Section.IfDataXcp))
                {
                    this.asap2Parser.Insert(Asap2Parser.Location.After, Asap2Parser.Section.IfDataXcp, new Asap2ModCommon().TransformText());
                }
                else
                {
                    this.asap2Parser.Insert(Asap2Parser.Location.InBeginning, Asap2Parser.Section.Module, new Asap2ModCommon().TransformText());
                }
            }
        }

        /// <summary>
        /// Inserts right after the MODULE header, ahead of whatever the earlier steps placed there.
        /// For example, starting from an empty module the steps give A2ML, IF_DATA, MOD_COMMON,
        /// MOD_PAR in that order, provided the inserted texts contain those blocks.
        /// </summary>
        private void AddA2Ml()
        {
            string customA2Ml = this.PerformAddCustomVariableSection(CustomVariableSection.A2Ml);
            this.asap2Parser.Insert(Asap2Parser.Location.InBeginning, Asap2Parser.Section.Module, customA2Ml);
        }

        /// <summary>
        /// Custom IF_DATA text goes after an existing A2ML block, otherwise at the start of MODULE;
        /// this runs before AddA2Ml, so an A2ML block added in this run cannot serve as the anchor.
        /// </summary>
        private void AddIfData()
        {
            string customIfData = this.PerformAddCustomVariableSection(CustomVariableSection.IfDataXcp);
            if (this.asap2Parser.SectionExists(Asap2Parser.Section.A2Ml))
            {
                this.asap2Parser.Insert(Asap2Parser.Location.After, Asap2Parser.Section.A2Ml, customIfData);
            }
            else
            {
                this.asap2Parser.Insert(Asap2Parser.Location.InBeginning, Asap2Parser.Section.Module, customIfData);
            }
        }
        /// <summary>
        /// The Scalar_UWORD layout header, found anywhere in MODULE, decides whether the templated
        /// layouts are added; they go after MOD_PAR, which AddModPar has ensured.
        /// </summary>
        private void AddRecordLayouts()
        {
            if (!this.asap2Parser.ContentExists(Asap2Parser.Section.Module, "/begin RECORD_LAYOUT Scalar_UWORD"))
            {
                this.asap2Parser.Insert(Asap2Parser.Location.After, Asap2Parser.Section.ModPar, new Asap2RecordLayouts().TransformText());
            }
        }

        private void AddModCommonContent()
        {
            // Without a desired target platform, no byte order or alignment entries are added.
            ITsmConfiguration building = this.VariableDescriptionTree.TargetPlatform.DesiredTargetPlatform;
            if (building != null)
            {
                // Each entry is added only if its keyword is absent from MOD_COMMON, so values
                // already in the file are kept.
                if (!this.asap2Parser.ContentExists(Asap2Parser.Section.ModCommon, "BYTE_ORDER"))
                {
                    string byteOrder = "      BYTE_ORDER MSB_LAST";
                    // Byte order comes from the Boolean base type alone and is MSB_LAST unless
                    // that type is MsbFirst.
                    if (building.TargetBaseTypes[Libraries.VeosTypes.BaseType.Boolean].ByteOrder == Libraries.VeosTypes.ByteOrder.MsbFirst)
                    {
                        byteOrder = "      BYTE_ORDER MSB_FIRST";
                    }

                    this.asap2Parser.Insert(Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModCommon, byteOrder);
                }

                int byteAlignment = (int)building.TargetBaseTypes[BaseType.Int8].Alignment;
                int shortAlignment = (int)building.TargetBaseTypes[BaseType.Int16].Alignment;
                int longAlignment = (int)building.TargetBaseTypes[BaseType.Int32].Alignment;
                int float32Alignment = (int)building.TargetBaseTypes[BaseType.Single].Alignment;
                int float64Alignment = (int)building.TargetBaseTypes[BaseType.Double].Alignment;

                // Each entry goes right after the MOD_COMMON header, so the last one added comes
                // first: if none existed, the block starts with ALIGNMENT_FLOAT64_IEEE, then
                // FLOAT32_IEEE, LONG, WORD, BYTE and BYTE_ORDER.
                if (!this.asap2Parser.ContentExists(Asap2Parser.Section.ModCommon, "ALIGNMENT_BYTE"))
                {
                    this.asap2Parser.Insert(
                        Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModCommon, "      ALIGNMENT_BYTE " + byteAlignment);
                }

                if (!this.asap2Parser.ContentExists(Asap2Parser.Section.ModCommon, "ALIGNMENT_WORD"))
                {
                    this.asap2Parser.Insert(
                        Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModCommon, "      ALIGNMENT_WORD " + shortAlignment);
                }

                if (!this.asap2Parser.ContentExists(Asap2Parser.Section.ModCommon, "ALIGNMENT_LONG"))
                {
                    this.asap2Parser.Insert(
                        Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModCommon, "      ALIGNMENT_LONG " + longAlignment);
                }

                if (!this.asap2Parser.ContentExists(Asap2Parser.Section.ModCommon, "ALIGNMENT_FLOAT32_IEEE"))
                {
                    this.asap2Parser.Insert(
                        Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModCommon, "      ALIGNMENT_FLOAT32_IEEE " + float32Alignment);
                }

                if (!this.asap2Parser.ContentExists(Asap2Parser.Section.ModCommon, "ALIGNMENT_FLOAT64_IEEE"))
                {
                    this.asap2Parser.Insert(
                        Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModCommon, "      ALIGNMENT_FLOAT64_IEEE " + float64Alignment);
                }
            }
        }

        private void AddMemorySegment()
        {
            // Custom memory segment text goes to the start of MOD_PAR; empty text leaves MOD_PAR
            // unchanged.
            var customMemSegs = this.PerformAddCustomVariableSection(CustomVariableSection.MemorySegment);
            this.asap2Parser.Insert(Asap2Parser.Location.InBeginning, Asap2Parser.Section.ModPar, customMemSegs);
        }

        private void AddMeasurements()
        {
            // Appends before '/end MODULE'. The following Add calls do the same, so measurements,
            // characteristics, computation methods and groups follow each other in call order.
            this.asap2Parser.Insert(
                Asap2Parser.Location.InEnd, Asap2Parser.Section.Module, this.AddMeasurements(this.VariableDescriptionTree));
        }

        /// <summary>
        /// Walks the tree depth-first, writing a level's variables before those of its subgroups.
        /// Every variable whose write access is not ReadWrite becomes a measurement, the complement
        /// of AddCalibratables, so each variable lands in one of the two lists.
        /// </summary>
        private string AddMeasurements(IVariableDescriptorHierarchy variableDescriptions)
        {
            StringBuilder builder = new StringBuilder();
            foreach (IVariableDescriptor variableDescriptor in variableDescriptions.Variables)
            {
                if (variableDescriptor.WriteAccess != VariableWriteAccess.ReadWrite)
                {
                    builder.Append(new Asap2Measurement(variableDescriptor).TransformText());
                }
            }

            foreach (IVariableDescriptorGroup variableDescriptorGroup in variableDescriptions.Groups)
            {
                builder.Append(this.AddMeasurements(variableDescriptorGroup));
            }

            return builder.ToString();
        }

        private void AddCalibratables()
        {
            this.asap2Parser.Insert(
                Asap2Parser.Location.InEnd, Asap2Parser.Section.Module, this.AddCalibratables(this.VariableDescriptionTree));
        }

        /// <summary>
        /// Only ReadWrite variables become characteristics, visited in the same depth-first order
        /// as the measurements.
        /// </summary>
        private string AddCalibratables(IVariableDescriptorHierarchy tree)
        {
            StringBuilder builder = new StringBuilder();
            foreach (IVariableDescriptor variableDescriptor in tree.Variables)
            {
                if (variableDescriptor.WriteAccess == VariableWriteAccess.ReadWrite)
                {
                    builder.Append(new Asap2Characteristic(variableDescriptor).TransformText());
                }
            }

            foreach (IVariableDescriptorGroup variableDescriptorGroup in tree.Groups)
            {
                builder.Append(this.AddCalibratables(variableDescriptorGroup));
            }

            return builder.ToString();
        }

        private void AddComputationMethods()
        {
            this.asap2Parser.Insert(
                Asap2Parser.Location.InEnd, Asap2Parser.Section.Module, this.AddComputationMethods(this.VariableDescriptionTree, new HashSet<string>()));
        }

        /// <summary>
        /// The set of scaling names is shared through the recursion, so each named scaling is
        /// written once. The identity scaling is written first, because the top-level call adds it
        /// to the set before visiting any variable.
        /// </summary>
        private string AddComputationMethods(IVariableDescriptorHierarchy tree, ISet<string> scalings)
        {
            StringBuilder builder = new StringBuilder();
            if (!scalings.Contains(IdentityScaling.Instance.Name))
            {
                builder.Append(IdentityScaling.Instance.ToAsapMcd2McRawString() + Environment.NewLine);
                scalings.Add(IdentityScaling.Instance.Name);
            }
            string newContent;
            foreach (IVariableDescriptor variableDescriptor in tree.Variables)
            {
                if (variableDescriptor.Scaling != null && !scalings.Contains(variableDescriptor.Scaling.Name))
                {
                    // If the scaling cannot render itself, an error message is submitted and the
                    // Asap2ComputationMethod template for the variable is used instead. The name
                    // is then not recorded, so a later variable with the same scaling tries again.
                    try
                    {
                        newContent = variableDescriptor.Scaling.ToAsapMcd2McRawString();
                        scalings.Add(variableDescriptor.Scaling.Name);
                    }
                    catch (Exception ex)
                    {
                        new SymbolExportErrorMessage(variableDescriptor.SymbolName, string.Format("Export of COMPU_METHOD has failed. ({0})", ex.Message)).Submit();
                        newContent = new Asap2ComputationMethod(variableDescriptor).TransformText();
                    }

                    builder.Append(newContent);
                }
            }

            foreach (IVariableDescriptorGroup variableDescriptorGroup in tree.Groups)
            {
                builder.Append(this.AddComputationMethods(variableDescriptorGroup, scalings));
            }

            return builder.ToString();
        }

        private void AddGroups()
        {
            this.asap2Parser.Insert(
                Asap2Parser.Location.InEnd, Asap2Parser.Section.Module, this.AddGroups(this.VariableDescriptionTree));
        }

        /// <summary>
        /// Writes a GROUP for every nested group but not for the root tree, then recurses.
        /// AppendLine adds a line break after each group and after each subtree's text, so blank
        /// lines appear between levels.
        /// </summary>
        private string AddGroups(IVariableDescriptorHierarchy tree)
        {
            StringBuilder builder = new StringBuilder();
            if ((!ReferenceEquals(tree, this.VariableDescriptionTree))
                && (tree is IVariableDescriptorGroup))
            {
                builder.AppendLine(new Asap2Group((IVariableDescriptorGroup)tree).TransformText());
            }

            foreach (IVariableDescriptorGroup variableDescriptorGroup in tree.Groups)
            {
                builder.AppendLine(this.AddGroups(variableDescriptorGroup));
            }

            return builder.ToString();
        }

        private void RemoveSymbolLinkEntries()
        {
            // '.' does not match line breaks, so each line containing SYMBOL_LINK is emptied while
            // its line break stays.
            Regex expression = new Regex(".*SYMBOL_LINK.*");
            this.asap2Parser.Content = expression.Replace(this.asap2Parser.Content, string.Empty);
        }

        private void ReplaceMemoryAddresses()
        {
            // Without a build result or symbol table, the zero addresses stay as they are.
            if (this.BuildResult == null || this.BuildResult.SymbolTableFile == null)
            {
                return;
            }

            LookupTable expressionContextAdapter = LookupTable.CreateFromFile(BuildResult.SymbolTableFile.FullPath, null);
            MatchCollection expressionMatches = this.GetMatches(this.asap2Parser.Content, @"0x[0]+[\s]*\/\*[\s]*\@[\w]+\@[^\@]+\@[\s]*\*\/");

            // Iterates from the last match backwards, so replacing one match, which changes the
            // text length, does not shift the indexes of the matches still to be processed.
            for (int i = expressionMatches.Count - 1; i >= 0; i--)
            {
                Match expressionMatch = expressionMatches[i];
                int firstPos = expressionMatch.Value.IndexOf('@');
                int secondPos = expressionMatch.Value.IndexOf('@', firstPos + 1);
                int thirdPos = expressionMatch.Value.IndexOf('@', secondPos + 1);
                string variable = expressionMatch.Value.Substring(secondPos + 1, thirdPos - secondPos - 1);
                ulong address = this.GetAddress(expressionContextAdapter, variable);
                // Formats the address as uppercase hex without padding; for example, 4096 becomes
                // '0x1000'.
                string matchAddress = string.Format(CultureInfo.InvariantCulture, "0x{0:X}", address);
                this.asap2Parser.Content = this.asap2Parser.Content.Remove(expressionMatch.Index, expressionMatch.Length);
                this.asap2Parser.Content = this.asap2Parser.Content.Insert(expressionMatch.Index, matchAddress);
            }
        }

        /// <summary>
        /// Resolves an expression to the symbol's base address from the table plus the member
        /// offset that AlignmentCalculator derives from the target base types; for example, base
        /// 0x1000 and offset 8 give 0x1008.
        /// </summary>
        private ulong GetAddress(LookupTable table, string variable)
        {
            ITsmConfiguration building = this.VariableDescriptionTree.TargetPlatform.DesiredTargetPlatform;
            if (building != null)
            {
                var xmlDoc = AlignmentCalculator.GenerateTypeInfo(variable);
                AlignmentCalculator.CalculateAdressInfo(xmlDoc, building.TargetBaseTypes);
                uint offset;
                if (!AlignmentCalculator.GetOffsetOfMarkedElement(xmlDoc, out offset))
                {
                    throw new VariableDescriptionHandlerException(string.Format("Could not calculate offset for '{0}'", variable));
                }

                var symbolNameNode = xmlDoc.SelectSingleNode("/Typedef/@SymbolName");
                if (symbolNameNode == null)
                {
                    throw new VariableDescriptionHandlerException("Could not find symbol name in address expression");
                }

                string symbolName = symbolNameNode.InnerText;
                if (table.ContainsKey(symbolName))
                {
                    ulong baseAddress = table[symbolName];
                    return baseAddress + offset;
                }

                // An unknown symbol submits a message and falls through to return 0, so the
                // address becomes '0x0' rather than stopping the run.
                BuilderCore.Default.MessageForwarder.Submit(new SymbolNameNotFoundMessage(symbolName));
            }
            else
            {
                // A missing TSM configuration throws, which ends CreateResult before the file is
                // written.
                throw new VariableDescriptionHandlerException("No TSM configuration available");
            }

            return 0;
        }

        /// <summary>
        /// Gets regular expression matches for a given content.
        /// </summary>
        /// <param name="content">The content to evaluate.</param>
        /// <param name="regularExpression">The regular expression to search content.</param>
        /// <returns><see cref="MatchCollection"/> created.</returns>
        private MatchCollection GetMatches(string content, string regularExpression)
        {
            var regEx = new Regex(regularExpression);
            return regEx.Matches(content);
        }
        #endregion
    }
}

/*
 * Generates a C header and source pair named Dap_Cfg from a DAP configuration when the module is
 * saved, building the header first and then the source. The header declares the entry and exit
 * hook functions and one function per read or write port, each taking a pointer parameter named
 * value. It also defines each signal's initial value. The source defines those functions and a
 * global buffer Dap_Signal_<id> per signal, initialised from its define, plus
 * Dap_InitSignalBuffers, which restores the buffers for a VPU reset. Read functions move data from
 * an Osim VPU port through the signal buffer into the caller's pointer, and write functions go the
 * other way, with each buffer registered in the generator's SignalCodeSymbols.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
using System.Linq;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.CompileUnits
{
    public class DapConfigurationCompileUnit : GeneratedCodeModule
    {
        /// <summary>
        /// Supplies the hooks, ports and signals that both CreateHeader and CreateSource walk.
        /// </summary>
        private IDapConfiguration configuration;
        /// <summary>
        /// Kept with its concrete type so CreateSource can add each signal buffer to its
        /// SignalCodeSymbols.
        /// </summary>
        private DapCodeGenerator codeGenerator;

        /// <summary>
        /// Passes the fixed module name Dap_Cfg to the base; nothing is generated until
        /// OnFileSaving runs.
        /// </summary>
        public DapConfigurationCompileUnit(DapCodeGenerator generator, IDapConfiguration configuration)
            : base("Dap_Cfg", generator)
        {
            this.configuration = configuration;
            this.codeGenerator = generator;
        }

        /// <summary>
        /// The two passes build their pointer types and functions separately, so a port's
        /// declaration and definition match only because both use the same DataType plus Ptr type
        /// and a parameter named value.
        /// </summary>
        protected override void OnFileSaving()
        {
            CreateHeader();
            CreateSource();
        }

        private void CreateHeader()
        {
            this.GeneratedCodeFile.HeaderFile.Includes.Add(new CCodeIncludeStatement("Platform_Types.h"));

            foreach (var hook in this.configuration.EntryHooks)
            {
                this.GeneratedCodeFile.HeaderFile.AddFunction(hook.Name);
            }

            foreach (var hook in this.configuration.ExitHooks)
            {
                this.GeneratedCodeFile.HeaderFile.AddFunction(hook.Name);
            }

            foreach (var port in this.configuration.ReadFunctions)
            {
                // A port of type sint16 gets a parameter of type sint16Ptr pointing to sint16;
                // write ports below use the same shape.
                var valueType = new CCodePointerTypeDeclarationStatement(port.DataType + "Ptr");
                valueType.DestinationType = new CCodeTypeReference(port.DataType);
                var valueTypeReference = new CCodeTypeReference(valueType);
                var func = this.GeneratedCodeFile.HeaderFile.AddFunction(port.FunctionName);
                func.Parameters.Add(new CCodeVariableDeclarationStatement(valueTypeReference, "value"));
            }

            foreach (var port in this.configuration.WriteFunctions)
            {
                var valueType = new CCodePointerTypeDeclarationStatement(port.DataType + "Ptr");
                valueType.DestinationType = new CCodeTypeReference(port.DataType);
                var valueTypeReference = new CCodeTypeReference(valueType);
                var func = this.GeneratedCodeFile.HeaderFile.AddFunction(port.FunctionName);
                func.Parameters.Add(new CCodeVariableDeclarationStatement(valueTypeReference, "value"));
            }

            foreach (var signal in this.configuration.Signals)
            {
                var identifier = GetIdentifier(signal.UniqueSignalName);
                var code = new CCodeDefineStatement("Dap_Signal_InitValue_" + identifier);
                code.Comment = "Initial value for signal '" + signal.UniqueSignalName + "'";

                // ArraySize 0 marks a scalar, whose define holds the single value; otherwise the
                // comma separated initial value text is wrapped in an expression collection so the
                // define becomes an element list.
                if (signal.ArraySize == 0)
                {
                    code.Expression = signal.InitialValue.ToCodeExpression();
                }
                else
                {
                    var values = new CCodeExpressionCollection(signal.InitialValue.ToCodeExpression());
                    code.Expression = values;
                }

                this.GeneratedCodeFile.HeaderFile.Defines.Add(code);
            }
        }

        private void CreateSource()
        {
            this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeIncludeStatement("Dap_Utils.h"));
            this.GeneratedCodeFile.SourceFile.Includes.Add(new CCodeIncludeStatement("Osim_VpuPorts.h"));

            foreach (var hook in this.configuration.EntryHooks)
            {
                // Hook functions are emitted here with no statements.
                this.GeneratedCodeFile.SourceFile.AddFunction(hook.Name);
            }

            foreach (var hook in this.configuration.ExitHooks)
            {
                this.GeneratedCodeFile.SourceFile.AddFunction(hook.Name);
            }

            foreach (var port in this.configuration.ReadFunctions)
            {
                var valueType = new CCodePointerTypeDeclarationStatement(port.DataType + "Ptr");
                valueType.DestinationType = new CCodeTypeReference(port.DataType);
                var valueTypeReference = new CCodeTypeReference(valueType);
                var func = this.GeneratedCodeFile.SourceFile.AddFunction(port.FunctionName);
                var d = new CCodeVariableDeclarationStatement(valueTypeReference, "value");
                func.Parameters.Add(d);
                var valueReference = new CCodeVariableReferenceExpression(d);

                var identifier = GetIdentifier(port.ReferencedSignal.UniqueSignalName);
                var signalReference = new CCodeVariableReferenceExpression("Dap_Signal_" + identifier);

                // For a signal A/B, port P and type sint16 this emits roughly Dap_Signal_A_B =
                // (sint16)Osim_GetVpuPortValue_P(); followed by *value = Dap_Signal_A_B;.
                if (!port.ArraySize.HasValue)
                {
                    var lhs = signalReference as ICCodeExpression;
                    var rhs = CCodeDomExtensions.CreateFunctionCall("Osim_GetVpuPortValue_" + port.VpuPortReference.Name).CastTo(port.DataType);
                    var statement = lhs.Assign(rhs);
                    func.Statements.Add(statement);
                    func.Statements.Add(CCodeDomExtensions.CreateVariable("value").Dereference().Assign(signalReference));
                }
                else
                {
                    // Fills the signal buffer from the VPU port, passing the element count and an
                    // Osim_DataType_ tag, then copies the buffer into the caller's array with the
                    // matching Dap_CopyValues_ function.
                    func.AddFunctionCall("Osim_GetVpuPortValues_" + port.VpuPortReference.Name, signalReference, port.ArraySize.Value, "Osim_DataType_" + port.DataType);
                    func.AddFunctionCall("Dap_CopyValues_" + port.DataType, signalReference, valueReference, port.ArraySize.Value);
                }
            }

            foreach (var port in this.configuration.WriteFunctions)
            {
                // The Dap_Signal_ prefix is added before the slash replacement; it contains no
                // slash, so the result matches the buffer name used by the read functions.
                var identifier = GetIdentifier("Dap_Signal_" + port.ReferencedSignal.UniqueSignalName);

                var valueType = new CCodePointerTypeDeclarationStatement(port.DataType + "Ptr");
                valueType.DestinationType = new CCodeTypeReference(port.DataType);
                var valueTypeReference = new CCodeTypeReference(valueType);
                var func = this.GeneratedCodeFile.SourceFile.AddFunction(port.FunctionName);
                func.Parameters.Add(new CCodeVariableDeclarationStatement(valueTypeReference, "value"));

                var signalReference = new CCodeVariableReferenceExpression(identifier);
                if (!port.ArraySize.HasValue)
                {
                    // Stores *value in the signal buffer, then passes the same *value to the port
                    // setter.
                    func.Statements.Add(signalReference.Assign("value".ToCodeExpression().Dereference()));
                    func.AddFunctionCall("Osim_SetVpuPortValue_" + port.VpuPortReference.Name, new CCodeVariableReferenceExpression("value").Dereference());
                }
                else
                {
                    // Argument order is swapped relative to the read path, with value first and
                    // the buffer second, so the caller's data reaches the buffer before the buffer
                    // is sent to the port.
                    func.AddFunctionCall("Dap_CopyValues_" + port.DataType, "value".ToCodeExpression(), signalReference, port.ArraySize.Value);
                    func.AddFunctionCall("Osim_SetVpuPortValues_" + port.VpuPortReference.Name, signalReference, port.ArraySize.Value, "Osim_DataType_" + port.DataType);
                }
            }

            // Init signal buffers
            {
                var func = this.GeneratedCodeFile.SourceFile.AddFunction("Dap_InitSignalBuffers");
                func.AddComment("Initialize scalar signal buffers");

                foreach (var signal in this.configuration.Signals)
                {
                    var identifier = GetIdentifier(signal.UniqueSignalName);

                    // Each signal becomes a global buffer whose definition uses its init define,
                    // so it starts with that value; the reset function reassigns it.
                    var variableDeclaration = new CCodeVariableDeclarationStatement("Dap_Signal_" + identifier);
                    variableDeclaration.Type = GetTargetDataType(signal.DataType);
                    // Only a positive ArraySize adds an array dimension.
                    if (signal.ArraySize > 0)
                    {
                        variableDeclaration.ArraySizes.Add(signal.ArraySize);
                    }

                    var variableDefinition = new CCodeVariableDefinitionStatement(variableDeclaration);
                    var signalInitialValueVariableExpression = ("Dap_Signal_InitValue_" + identifier).ToCodeExpression();
                    variableDefinition.InitExpression = signalInitialValueVariableExpression;

                    this.GeneratedCodeFile.SourceFile.VariableDefinitions.Add(variableDefinition);

                    // Only scalars are reassigned from the define here, because a C array cannot
                    // be assigned as a whole; array elements are set one by one in the second
                    // loop.
                    if (signal.ArraySize == 0)
                    {
                        func.Statements.Add(new CCodeVariableReferenceExpression(variableDeclaration).Assign(signalInitialValueVariableExpression));
                    }

                    // Records the buffer declaration under the signal so later generation can
                    // resolve the signal to Dap_Signal_<id>.
                    this.codeGenerator.SignalCodeSymbols.Add(signal, new CodeItemBasedVariableDescriptor(variableDeclaration));
                }

                func.Statements.Add(new CCodeEmptyStatement());
                func.AddComment("Initialize vectorial signal buffers");

                var arraySignals = from signal in this.configuration.Signals
                                   where signal.ArraySize != 0
                                   select signal;

                foreach (var signal in arraySignals)
                {
                    var identifier = GetIdentifier(signal.UniqueSignalName);
                    var variableReference = new CCodeVariableReferenceExpression("Dap_Signal_" + identifier);
                    var valueStrings = signal.InitialValue.Split(','); // , is the custom separator in dap compiler.
                    // Each piece of the split text becomes one element assignment, in order from
                    // index 0.
                    for (var i = 0; i < valueStrings.Length; i++)
                    {
                        var valueString = valueStrings[i];

                        // Values beyond ArraySize are dropped, and fewer values leave the later
                        // elements untouched; with ArraySize 3, "1,2,3,4" sets [0]=1, [1]=2 and
                        // [2]=3, while "5,6" sets only [0] and [1].
                        if (i >= signal.ArraySize)
                        {
                            break;
                        }

                        var indexerExpression = new CCodeArrayIndexerExpression(variableReference, i);
                        // The element text is turned into an expression as it stands.
                        var rhsExpression = (valueString).ToCodeExpression();

                        var stmnt = indexerExpression.Assign(rhsExpression);
                        func.Statements.Add(stmnt);
                    }
                }

                // Set after all statements are added and becomes the generated function's comment.
                func.Comment = "Initializes the signal buffers for a VPU reset.";
            }
        }

        /// <summary>
        /// Null becomes an empty string and every '/' becomes '_', so "Model/Sub/Out" gives
        /// "Model_Sub_Out" for use in C names.
        /// </summary>
        private string GetIdentifier(string identifier) => (identifier ?? string.Empty).Replace('/', '_');

        /// <summary>
        /// DOUBLE and any value not listed fall through to Float64.
        /// </summary>
        private CCodeTypeReference GetTargetDataType(BaseType baseType)
        {
            switch (baseType)
            {
                case BaseType.BOOL:
                    return CCodeBaseType.Boolean;
                case BaseType.INT8:
                    return CCodeBaseType.SInt8;

                case BaseType.INT16:
                    return CCodeBaseType.SInt16;

                case BaseType.INT32:
                    return CCodeBaseType.SInt32;

                case BaseType.INT64:
                    return CCodeBaseType.SInt64;

                case BaseType.UINT8:
                    return CCodeBaseType.UInt8;

                case BaseType.UINT16:
                    return CCodeBaseType.UInt16;

                case BaseType.UINT32:
                    return CCodeBaseType.UInt32;

                case BaseType.UINT64:
                    return CCodeBaseType.UInt64;

                case BaseType.SINGLE:
                    return CCodeBaseType.Float32;

                case BaseType.DOUBLE:
                default:
                    return CCodeBaseType.Float64;
            }
        }

        /// <summary>
        /// Copies the mapped scalar type's name, base type, comment and prefix into a new
        /// declaration, then adds the signal's ArraySize as its dimension.
        /// </summary>
        private CCodeTypeDeclarationStatement GetArrayTargetType(IDapSignal dapSignal)
        {
            var type = GetTargetDataType(dapSignal.DataType);
            CCodeTypeDeclarationStatement codeTypeDef = new CCodeTypeDeclarationStatement(type.Name);
            codeTypeDef.BaseType = type.Declaration.BaseType;
            codeTypeDef.Comment = type.Declaration.Comment;
            codeTypeDef.TypePrefix = type.Declaration.TypePrefix;
            codeTypeDef.ArraySizes.Add(dapSignal.ArraySize);
            return codeTypeDef;
        }
    }
}

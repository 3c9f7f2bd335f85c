/*
 * Generates the C variable definitions and struct typedefs for a Com module from an
 * IComConfiguration and appends them to a CCodeSourceFile. Each Create method walks
 * moduleView.Ipdus and keeps only the entries it needs. It picks a C integer width from the
 * configured factor values, then adds one definition per match, named through NameProvider. The
 * methods share nothing but the code file, so the order in which a caller invokes them sets the
 * order of definitions in VariableDefinitions. CreateSignalBuffers also stores a buffer expression
 * on each signal and group signal, so BufferVariable is set only once it has run.
 */
using System;
using System.Linq;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities
{
    internal static class VariableUtil
    {
        /// <summary>
        /// Adds one zero-initialized delay timer per ComTxIpdu whose MinimumDelayTimeFactor is set;
        /// IPDUs of other types and unset factors produce nothing.
        /// </summary>
        public static void CreateMinimumDelayTimer(CCodeSourceFile codeFile, IComConfiguration moduleView)
        {
            CCodeTypeReference numberType;
            long value;

            foreach (var ipdu in moduleView.Ipdus.OfType<ComTxIpdu>())
            {
                if (ipdu.MinimumDelayTimeFactor != null)
                {
                    value = ipdu.MinimumDelayTimeFactor.Value;

                    // The width follows the factor: 65534 gives UInt16, while 65535 and above give
                    // UInt32.
                    numberType = value < 65535 ? CCodeBaseType.UInt16 : CCodeBaseType.UInt32;

                    codeFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(numberType, NameProvider(ipdu, VariableUtil.NameExtension.DelayTimer), 0.ToCodeExpression()));
                }
            }
        }

        /// <summary>
        /// Adds one zero-initialized cyclic timer per polled ComTxIpdu that has a TimePeriodFactor,
        /// under a TimerDefintion header comment that is written even when no IPDU qualifies.
        /// </summary>
        public static void CreateCyclicTimer(CCodeSourceFile codeFile, IComConfiguration moduleView)
        {
            codeFile.VariableDefinitions.Add(new CCodeCommentStatement(CodeComments.TimerDefintion));
            
            CCodeTypeReference numberType;
            long value;

            foreach (var ipdu in moduleView.Ipdus.OfType<ComTxIpdu>())
            {
                if (ipdu.IsPolled && ipdu.TimePeriodFactor != null)
                {
                    numberType = CCodeBaseType.UInt16;
                    value = ipdu.TimePeriodFactor.Value;

                    // A factor of 65535 stays UInt16; 65536 and above switch to UInt32.
                    if (value > 65535)
                    {
                        numberType = CCodeBaseType.UInt32;
                    }

                    codeFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(numberType, NameProvider(ipdu, VariableUtil.NameExtension.CyclicTimer), 0.ToCodeExpression()));
                }
            }
        }

        /// <summary>
        /// Adds a Boolean confirmation flag, initialized to false, for IPDUs of any type whose
        /// SignalProcessing is Deferred.
        /// </summary>
        public static void CreateConfirmationFlag(CCodeSourceFile codeFile, IComConfiguration moduleView)
        {
            CCodeVariableDefinitionStatement variable;

            foreach(var ipdu in moduleView.Ipdus)
            {
                if (ipdu.SignalProcessing != null && ipdu.SignalProcessing == EnumComIPduSignalProcessing.Deferred)
                {
                    // Non-Tx IPDUs always get the flag; a ComTxIpdu gets it only if at least one
                    // referenced signal has a non-empty Notification.
                    if (!(ipdu is ComTxIpdu) || ipdu.SignalRef.Any(signal => !String.IsNullOrEmpty(signal.Notification)))
                    {
                        codeFile.VariableDefinitions.Add(variable = new CCodeVariableDefinitionStatement(CCodeBaseType.Boolean,NameProvider(ipdu, VariableUtil.NameExtension.ConfirmFlag),
                            new CCodePrimitiveExpression(false)));
                        variable.Comment = CodeComments.TxConfirmationFlag;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Adds a deadline timer for every IPDU whose TimeOutFactor is above zero and initializes
        /// it from TimeOutInitFactor, not from TimeOutFactor.
        /// </summary>
        public static void CreateDeadlineTimer(CCodeSourceFile codeFile,IComConfiguration moduleView)
        {
            long max;
            CCodeTypeReference dataType;
            foreach (IComIpdu ipdu in moduleView.Ipdus.Where(pdu => pdu.TimeOutFactor > 0L))
            {
                max = Math.Max(ipdu.TimeOutInitFactor, ipdu.TimeOutFactor);
                // The width must hold the larger of the two factors: init 100 and timeout 40000
                // give max 40000, which is above Int16.MaxValue (32767), so UInt32; both at 30000
                // keep UInt16.
                dataType = max > Int16.MaxValue ? CCodeBaseType.UInt32 : CCodeBaseType.UInt16;

                codeFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(dataType, NameProvider(ipdu, VariableUtil.NameExtension.DeadlineTimer), new CCodePrimitiveExpression(DataTypeHelper.UIntToString(ipdu.TimeOutInitFactor))));
            }
        }

        /// <summary>
        /// For each IPDU, adds a header comment, then one uninitialized buffer per ComSignal, then
        /// a struct typedef and struct variable per ComSignalGroup; other kinds of entries in
        /// SignalRef get nothing.
        /// </summary>
        public static void CreateSignalBuffers(CCodeSourceFile codeFile, IComConfiguration moduleView)
        {
            CCodeTypeReference variableType;
            CCodeVariableDefinitionStatement variable;

            CCodeTypeReference structType;
            CCodeStructTypeDeclarationStatement typedef;
            CCodeVariableDefinitionStatement structVariable;
            CCodeVariableDeclarationStatement structElement;

            foreach (IComIpdu ipdu in moduleView.Ipdus)
            {
                //Variable Defintions
                codeFile.VariableDefinitions.Add(new CCodeCommentStatement(String.Format(CodeComments.SignalBuffers, ipdu.Identifier)));

                //Add Signal Buffers
                foreach (ComSignal signal in ipdu.SignalRef.OfType<ComSignal>())
                {
                    variableType = DataTypeHelper.GetDataType(signal);
                    variable = new CCodeVariableDefinitionStatement(variableType, NameProvider(signal, VariableUtil.NameExtension.SignalBuffer));
                    // Stores a reference to the new buffer on the signal, so code that reads
                    // BufferVariable addresses this variable.
                    signal.BufferVariable = new CCodeVariableReferenceExpression(variable);

                    codeFile.VariableDefinitions.Add(variable);
                }
                
                //Add Signal Group Buffers
                foreach (ComSignalGroup signalGroup in ipdu.SignalRef.OfType<ComSignalGroup>())
                {
                    structType = DataTypeHelper.GetDataType(signalGroup);

                    // Both names of the typedef come from the GetDataType type name. A Boolean
                    // member named by Identifier_Updated comes first, ahead of the group signal
                    // members.
                    typedef = new CCodeStructTypeDeclarationStatement(structType.Name, structType.Name);
                    typedef.Comment = String.Format(CodeComments.SignalGroupTypeDefinition, signalGroup.Identifier);
                    typedef.Members.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.Boolean, TargetCodeIdentifier.Identifier_Updated));

                    structVariable = new CCodeVariableDefinitionStatement(structType, NameProvider(signalGroup, VariableUtil.NameExtension.SignalBuffer));

                    // The typedef enters Typedefs before its group signal members are appended
                    // below. The struct variable is added to VariableDefinitions only after all
                    // members exist.
                    codeFile.Typedefs.Add(typedef);
                    
                    //Add group signal elements
                    foreach (ComGroupSignal groupSignal in signalGroup)
                    {
                        structElement = new CCodeVariableDeclarationStatement(DataTypeHelper.GetDataType(groupSignal), NameProvider(groupSignal, VariableUtil.NameExtension.Element));
                        typedef.Members.Add(structElement);

                        // Points the group signal's BufferVariable at its own member of the struct
                        // variable, i.e. member elemS of Com_SignalBuffer_G for group G and group
                        // signal S.
                        groupSignal.BufferVariable = new CCodeStructMemberSelectionExpression(new CCodeVariableReferenceExpression(structVariable), structElement.Name);
                    }

                    codeFile.VariableDefinitions.Add(structVariable);
                }
            }
        }

        #region -- name provider -- 
        /// <summary>
        /// Builds a name from a fixed prefix plus item.Identifier. For example, DelayTimer with
        /// Identifier Pdu1 gives Com_DelayTimer_Pdu1, while LocalBuffer and Element give bufferPdu1
        /// and elemPdu1 with no underscore. The name depends only on the extension and the
        /// Identifier, so two items sharing an Identifier get the same name for the same extension.
        /// </summary>
        public static string NameProvider(IComItem item, NameExtension extension)
        {
            switch (extension)
            {
                case NameExtension.TmsArray: return "Com_TmSelector_" + item.Identifier;
                case NameExtension.TmsGlobal: return "Com_TmsGlobal_" + item.Identifier;
                case NameExtension.DelayTimer: return "Com_DelayTimer_" + item.Identifier;
                case NameExtension.CyclicTimer: return "Com_CyclicTimer_" + item.Identifier;
                case NameExtension.DeadlineTimer: return "Com_DeadlineTimer_" + item.Identifier;
                case NameExtension.ConfirmFlag: return "Com_ConfirmFlag_" + item.Identifier;
                case NameExtension.SignalBuffer: return "Com_SignalBuffer_" + item.Identifier;
                case NameExtension.LocalBuffer: return "buffer" + item.Identifier;
                case NameExtension.Element: return "elem" + item.Identifier;
            }

            // Every NameExtension member has a case above, so only a value cast from outside the
            // enum reaches this line and gets the bare Identifier.
            return item.Identifier;
        }

        public enum NameExtension
        {
            TmsArray,
            TmsGlobal,
            DelayTimer,
            CyclicTimer,
            DeadlineTimer,
            ConfirmFlag,
            SignalBuffer,
            LocalBuffer,
            Element
        }
        #endregion
    }
}

/*
 * Writes preprocessor content for the generated COM module into CCodeDom header and source files.
 * It emits handle-id defines for Ipdus, signals and signal groups, the error detection switch
 * together with its report macro, and the callout and notification function names passed to
 * AddFunction. Each method appends to the file or module it is given and returns nothing. The
 * configuration is walked Ipdu by Ipdu, in the order of configuration.Ipdus and of each SignalRef
 * list.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using System.Linq;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities
{
    internal static class DeclarationUtil
    {
        public static void AddInclude(CCodeSourceFile codeFile, params string[] fileNames)
        {
            // Includes are appended in argument order, and a call with no names adds nothing.
            foreach (var file in fileNames)
            {
                codeFile.Includes.Add(new CCodeIncludeStatement(file));
            }
        }

        public static void CreateSignalDefinition(CCodeHeaderFile codeFile, IComConfiguration configuration)
        {
            var signalDefinitions = new CCodeMultiDefineStatement
            {
                Comment = CodeComments.SignalDefinition
            };
            // Every define built below goes into this single commented block.
            codeFile.Defines.Add(signalDefinitions);

            foreach (var ipdu in configuration.Ipdus)
            {
                // Ipdu
                var ipduDefinition = new CCodeDefineStatement(ipdu.Identifier,
                    new CCodeCastExpression(new CCodeTypeReference(TargetCodeIdentifier.Type_PduId), ipdu.HandleId.ToCodeExpression()));
                // Each Ipdu define casts its HandleId to the PduId type and is added before the
                // defines of that Ipdu's signals.
                signalDefinitions.Defines.Add(ipduDefinition);

                foreach (var sgExt in ipdu.SignalRef)
                {
                    // Signal
                    var signalType = new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId);
                    // signalType starts as SignalId and becomes SignalGroupId only once a group
                    // member is visited, so an empty group is still emitted with the SignalId
                    // cast.
                    var signalGroup = sgExt as ComSignalGroup;

                    // SignalGroup
                    if (signalGroup != null)
                    {
                        // Group members are defined before the group itself, each with the
                        // SignalId cast of its own HandleId.
                        foreach (var signal in signalGroup)
                        {
                            var signalDefinition = new CCodeDefineStatement(signal.Identifier,
                                new CCodeCastExpression(new CCodeTypeReference(TargetCodeIdentifier.Type_SignalId), signal.HandleId.ToCodeExpression()));
                            signalDefinitions.Defines.Add(signalDefinition);

                            signalType = new CCodeTypeReference(TargetCodeIdentifier.Type_SignalGroupId);
                        }
                    }

                    // The referenced signal or group is defined last, with whichever cast type the
                    // group loop left in signalType.
                    var signalIdDefinition = new CCodeDefineStatement(sgExt.Identifier,
                        new CCodeCastExpression(signalType, sgExt.HandleId.ToCodeExpression()));
                    signalDefinitions.Defines.Add(signalIdDefinition);
                }
            }
        }

        public static void CreateSettings(CCodeModule codeModule, IComConfiguration configuration)
        {
            // This function-like macro name is defined on both preprocessor branches, so it exists
            // whichever branch is taken.
            var reportDetError = TargetCodeIdentifier.Function_ReportError + "(serviceId, errorId)";
            // The switch value, STD_ON or STD_OFF taken from UseDet, goes to the header, while the
            // #if that tests it goes to the source file.
            codeModule.HeaderFile.Defines.Add(new CCodeDefineStatement(TargetCodeIdentifier.Identifier_ErrorDetect,
                new CCodePrimitiveExpression(configuration.UseDet ? "STD_ON" : "STD_OFF")));

            var errorDetect = new CCodePreprocessorIfStatement()
            {
                Condition = new CCodeBinaryOperatorExpression(TargetCodeIdentifier.Identifier_ErrorDetect.ToCodeExpression(), CCodeBinaryOperatorType.Equal, "STD_ON"),
            };
            // With detection on, Det.h is included and the macro forwards serviceId and errorId to
            // Det_ReportError along with the module and instance ids.
            errorDetect.TrueStatements.Add(new CCodeIncludeStatement("Det.h"));
            errorDetect.TrueStatements.Add(new CCodeDefineStatement(reportDetError,
                new CCodePrimitiveExpression("Det_ReportError(COM_MODULE_ID, COM_INSTANCE_ID, serviceId, errorId)")));

            // With detection off, the same macro name is defined without a value.
            errorDetect.FalseStatements.Add(new CCodeDefineStatement(reportDetError));

            codeModule.SourceFile.Defines.Add(errorDetect);
        }

        public static void CreateExternalDeclaration(CCodeHeaderFile codeFile, IComConfiguration configuration)
        {
            foreach (var ipdu in configuration.Ipdus)
            {
                var txIpdu = ipdu as ComTxIpdu;
                // Only transmit Ipdus carry a callout, and names that are null, empty or
                // whitespace are skipped here and for every notification below.
                if (txIpdu != null && !string.IsNullOrWhiteSpace(txIpdu.Callout))
                {
                    codeFile.AddFunction(txIpdu.Callout);
                }

                foreach (var signal in ipdu.SignalRef)
                {
                    if (!string.IsNullOrWhiteSpace(signal.Notification))
                    {
                        codeFile.AddFunction(signal.Notification);
                    }

                    if (!string.IsNullOrWhiteSpace(signal.ErrorNotification))
                    {
                        codeFile.AddFunction(signal.ErrorNotification);
                    }

                    if (!string.IsNullOrWhiteSpace(signal.InvalidNotification))
                    {
                        codeFile.AddFunction(signal.InvalidNotification);
                    }

                    if (!string.IsNullOrWhiteSpace(signal.TimeoutNotification))
                    {
                        codeFile.AddFunction(signal.TimeoutNotification);
                    }

                    // Any reference that is not a ComSignal is cast to ComSignalGroup, and its
                    // member signals contribute only their InvalidNotification names.
                    if (!(signal is ComSignal))
                    {
                        foreach (var sg in ((ComSignalGroup)signal).Where(groupSignal => !string.IsNullOrWhiteSpace(groupSignal.InvalidNotification)))
                        {
                            codeFile.AddFunction(sg.InvalidNotification);
                        }
                    }
                }
            }
        }
    }
}

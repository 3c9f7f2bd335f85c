/*
 * Static helpers that add declarations to the generated C module. The PDU and controller helpers
 * each add one define block to the header, with one define per item mapping its identifier to its
 * handle id, typed as a PDU id or a controller id. CreateFailureInjection declares uint8 variables
 * in the header and defines them with initial values in the source: one flag per controller, and a
 * flag, delay and jitter per PDU. It stores each declaration on its model object for later
 * reference.
 */
using System.Linq;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Utilities;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Utilities
{
    #region using directives
    using torneTec.Common.CCodeDom;
    using torneTec.Common.CCodeDom.CCodeMembers;
    #endregion

    internal static class DeclarationUtil
    {
        public static void CreatePduDefinition(CCodeHeaderFile codeFile, IIdIfConfiguration configuration)
        {
            var defineStatements = new CCodeMultiDefineStatement { Comment = CodeComments.PduDefinition };
            // The block is added to the header before it is filled, so a configuration with no
            // PDUs still produces an empty block.
            codeFile.Defines.Add(defineStatements);

            foreach (var pdu in configuration.Pdus)
            {
                var pduType = new CCodeTypeReference(TargetCodeIdentifier.Type_PduId);
                // The define's value is the PDU handle id taken directly from its configuration.
                defineStatements.Defines.Add(new CCodeDefineStatement(pdu.Identifier, new CCodePrimitiveExpression(pdu.HandleId, pduType)));
            }
        }

        public static void CreateControllerDefinition(CCodeHeaderFile codeFile, IIdIfConfiguration configuration)
        {
            var defineStatements = new CCodeMultiDefineStatement { Comment = CodeComments.ControllerDefinition };
            codeFile.Defines.Add(defineStatements);

            foreach (var controller in configuration.Controllers)
            {
                // The value is the handle id set during Generate, so controllers map to 0, 1, 2 in
                // configuration order.
                defineStatements.Defines.Add(new CCodeDefineStatement(controller.Identifier, new CCodePrimitiveExpression(controller.HandleId, new CCodeTypeReference(TargetCodeIdentifier.Type_ControllerId))));
            }
        }

        public static void CreateFailureInjection(CCodeModule codeFile, IIdIfConfiguration configuration)
        {
            // The same comment opens both the header declarations and the source definitions, so
            // the two sections line up.
            codeFile.HeaderFile.VariableDeclarations.Add(new CCodeCommentStatement(CodeComments.FISettings));
            codeFile.SourceFile.VariableDefinitions.Add(new CCodeCommentStatement(CodeComments.FISettings));
            // Only the concrete IdIfController type gets a variable, because the declaration is
            // stored on that class; other implementations of the interface are skipped.
            foreach (var controller in configuration.Controllers.OfType<ModuleView.IdIfController>())
            {
                // The variable name is a fixed prefix followed by the controller identifier, so it
                // is unique as long as the controller names are unique.
                controller.FiVariableDeclaration = new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, TargetCodeIdentifier.Identifier_FIController + controller.Identifier);
                codeFile.HeaderFile.VariableDeclarations.Add(controller.FiVariableDeclaration);
                // Each controller flag starts with the on value.
                codeFile.SourceFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(controller.FiVariableDeclaration, new CCodePrimitiveExpression(TargetCodeIdentifier.Result_StdOn)));
            }

            // Only the concrete IdIfPdu type is processed, for the same reason as for the
            // controllers.
            foreach (var pdu in configuration.Pdus.OfType<ModuleView.IdIfPdu>())
            {
                pdu.FiVariableDeclaration = new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, TargetCodeIdentifier.Identifier_FIMessage + pdu.Identifier);
                codeFile.HeaderFile.VariableDeclarations.Add(pdu.FiVariableDeclaration);
                codeFile.SourceFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(pdu.FiVariableDeclaration, new CCodePrimitiveExpression(TargetCodeIdentifier.Result_StdOn)));

				// The delay variable starts at 0.
				pdu.FiDelayVariableDeclaration = new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, TargetCodeIdentifier.Identifier_FIDelay + pdu.Identifier);
				codeFile.HeaderFile.VariableDeclarations.Add(pdu.FiDelayVariableDeclaration);
				codeFile.SourceFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(pdu.FiDelayVariableDeclaration, 0.ToCodeExpression()));

				// The jitter variable also starts at 0, under its own prefix, so each PDU gets
				// three distinct names.
				pdu.FiJitterVariableDeclaration = new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, TargetCodeIdentifier.Identifier_FIJitter + pdu.Identifier);
				codeFile.HeaderFile.VariableDeclarations.Add(pdu.FiJitterVariableDeclaration);
				codeFile.SourceFile.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(pdu.FiJitterVariableDeclaration, 0.ToCodeExpression()));
			}
        }
    }
}

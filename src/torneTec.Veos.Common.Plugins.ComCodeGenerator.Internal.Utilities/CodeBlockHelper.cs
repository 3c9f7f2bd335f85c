/*
 * Appends generated C statements to a caller-supplied code block for the COM module: unpack and
 * pack calls chosen by signal endianness, with sign extension for narrow signed signals; a
 * send-trigger call for a Tx IPDU; a PduR transmit call, optionally gated by a callout; and an
 * init guard that reports an error and returns. Each method adds to the block in the order it is
 * called and keeps no state between calls. AddComInitGuard builds its true branch through
 * AddDetReportError.
 */
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using System;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities
{
    internal static class CodeBlockHelper
    {
        /// <summary>
        /// Adds the dsfral unpack statement.
        /// </summary>
        /// <param name="codeBlock">The code block.</param>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="signal">The signal.</param>
        public static void AddDsfralUnpackStatement(ICCodeBlockStatementsSection codeBlock, ICCodeExpression target, ICCodeExpression source, ComBasicSignal signal)
        {
            // Unpack passes the source before the target, the reverse of AddDsfralPackStatement,
            // so the two argument lists must not be swapped.
            var functionInvokeStatement = new CCodeFunctionInvokeStatement();
            functionInvokeStatement.Parameters.Add(source);
            functionInvokeStatement.Parameters.Add(target);

            // Big-endian signals get a start bit recomputed from position and size by
            // DataTypeHelper.CorrectStartBitPosition, while little-endian signals pass BitPosition
            // unchanged.
            if (signal.Endianness == EnumComSignalEndianess.BIG_ENDIAN)
            {
                functionInvokeStatement.Name = TargetCodeIdentifier.Function_UnpackBE;
                functionInvokeStatement.Parameters.Add(DataTypeHelper.CorrectStartBitPosition(signal.BitPosition, signal.BitSize));
            }
            else
            {
                functionInvokeStatement.Name = TargetCodeIdentifier.Function_UnpackLE;
                functionInvokeStatement.Parameters.Add(signal.BitPosition);
            }
            // Bit size goes last in both branches, so the generated call reads (source, target,
            // start bit, bit size).
            functionInvokeStatement.Parameters.Add(signal.BitSize);
            codeBlock.Add(functionInvokeStatement);

            // Sign extension is only generated when the signal has fewer bits than GetLeastSize
            // reports for it, so full-width values are left alone.
            if (signal.BitSize < DataTypeHelper.GetLeastSize(signal))
            {
                // Only these three signed types are extended, and every other type keeps the
                // zero-filled upper bits from the unpack.
                if (signal.Type == EnumComSignalType.SINT8 || signal.Type == EnumComSignalType.SINT16 || signal.Type == EnumComSignalType.SINT32)
                {
                    // For BitSize 12, signBit is 2^11 = 2048, which the generated condition tests
                    // as 0x800.
                    long signBit = (long)Math.Pow(2, signal.BitSize - 1);

                    // Sign extension
                    var ifStatement = new CCodeIfStatement
                    {
                        Condition = new CCodeBinaryOperatorExpression(new CCodeBinaryOperatorExpression(target, CCodeBinaryOperatorType.BITWISE_AND, string.Format("0x{0:X}", signBit)), CCodeBinaryOperatorType.NOT_EQUAL, 0),
                        Comment = CodeComments.SignExtension
                    };

                    // The mask sets every bit from the sign bit up to the least size. With size 16
                    // and BitSize 12 it is 65536 - 2048 = 63488 (0xF800), so the emitted code is:
                    // if ((target & 0x800) != 0) target |= 0xF800.
                    long mask = (long)Math.Pow(2, DataTypeHelper.GetLeastSize(signal)) - signBit;
                    ifStatement.TrueStatements.Add(new CCodeAssignStatement(target, CCodeAssignOperatorType.BITWISE_OR, string.Format("0x{0:X}", mask)));

                    codeBlock.Add(ifStatement);
                }
            }

        }

        /// <summary>
        /// Adds the dsfral pack statement.
        /// </summary>
        /// <param name="codeBlock">The code block.</param>
        /// <param name="target">The target.</param>
        /// <param name="source">The source.</param>
        /// <param name="signal">The signal.</param>
        public static void AddDsfralPackStatement(ICCodeBlockStatementsSection codeBlock, ICCodeExpression target, ICCodeExpression source, ComBasicSignal signal)
        {
            // Pack writes into the target, so the target comes first and the source second.
            var functionInvokeStatement = new CCodeFunctionInvokeStatement();
            functionInvokeStatement.Parameters.Add(target);
            functionInvokeStatement.Parameters.Add(source);
            if (signal.Endianness == EnumComSignalEndianess.BIG_ENDIAN)
            {
                // The big-endian start bit is corrected the same way as in unpack, so packed and
                // unpacked positions agree for the same signal.
                functionInvokeStatement.Parameters.Add(DataTypeHelper.CorrectStartBitPosition(signal.BitPosition, signal.BitSize));
                functionInvokeStatement.Name = TargetCodeIdentifier.Function_PackBE;
            }
            else
            {
                functionInvokeStatement.Parameters.Add(signal.BitPosition);
                functionInvokeStatement.Name = TargetCodeIdentifier.Function_PackLE;
            }
            functionInvokeStatement.Parameters.Add(signal.BitSize);
            codeBlock.Add(functionInvokeStatement);
        }

        /// <summary>
        /// Adds the trigger statement.
        /// </summary>
        /// <param name="codeBlock">The code block.</param>
        /// <param name="ipdu">The ipdu.</param>
        public static void AddTriggerStatement(ICCodeBlockStatementsSection codeBlock, ComTxIpdu ipdu)
        {
            // The IPDU identifier is emitted as a variable reference, not as a string literal.
            var funcStatement = new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_TriggerIpduSend, new CCodeVariableReferenceExpression(ipdu.Identifier));
            codeBlock.Add(funcStatement);
        }

        /// <summary>
        /// Adds the PDUR com transmit statement.
        /// </summary>
        /// <param name="codeBlock">The code block.</param>
        /// <param name="frame">The frame.</param>
        /// <param name="ipdu">The ipdu.</param>
        public static void AddPdurComTransmitStatement(ICCodeBlockStatementsSection codeBlock, ICCodeExpression frame, ComTxIpdu ipdu)
        {
            // TargetName is set by ComTxIpdu only when its configuration holds exactly one Tx
            // IPDU, and is otherwise null when converted here.
            var pdurComTransmitCall = new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_PduRTransmit, ((object)ipdu.TargetName).ToCodeExpression(), frame);
            // An empty or whitespace callout means the transmit call is added unconditionally.
            if (String.IsNullOrWhiteSpace(ipdu.Callout))
            {
                codeBlock.Add(pdurComTransmitCall);
            }
            else
            {
                // The callout receives the IPDU Identifier, not TargetName, together with the
                // frame.
                var functionInvokeExpression = new CCodeFunctionInvokeExpression(ipdu.Callout, ((object)ipdu.Identifier).ToCodeExpression(), frame);
                CCodeIfStatement ifStatement = new CCodeIfStatement
                {
                    Comment = CodeComments.FunctionCallout,
                    Condition = new CCodeBinaryOperatorExpression(functionInvokeExpression, CCodeBinaryOperatorType.BOOLEAN_EQUALS, new CCodePrimitiveExpression(true)),
                };
                // The transmit runs only when the callout's result compares equal to true.
                ifStatement.TrueStatements.Add(pdurComTransmitCall);
                codeBlock.Add(ifStatement);
            }
        }

        /// <summary>
        /// Adds the com init guard.
        /// </summary>
        /// <param name="codeBlock">The code block.</param>
        /// <param name="comServiceId">The service id.</param>
        /// <param name="returnValue">The return value.</param>
        public static void AddComInitGuard(ICCodeBlockStatementsSection codeBlock, string comServiceId, string returnValue = null)
        {
            // The guard branch is taken whenever the status variable is not identical to the init
            // result.
            CCodeIfStatement ifCondition = new CCodeIfStatement()
                {
                    Comment = CodeComments.ComInitialized,
                    Condition = new CCodeBinaryOperatorExpression(new CCodeVariableReferenceExpression(TargetCodeIdentifier.Identifier_Status), CCodeBinaryOperatorType.IDENTITY_INEQUALITY, TargetCodeIdentifier.Result_Init)
                };

            // COM_E_UNINIT replaces the default COM_E_PARAM error code, and returnValue is passed
            // through unchanged.
            AddDetReportError(ifCondition.TrueStatements, comServiceId, returnValue, "COM_E_UNINIT");
            codeBlock.Add(ifCondition);
        }

        /// <summary>
        /// Adds the det report error.
        /// </summary>
        /// <param name="codeBlock">The code block.</param>
        /// <param name="serviceId">The service id.</param>
        /// <param name="returnValue">The return value.</param>
        /// <param name="errorCode">The error code.</param>
        public static void AddDetReportError(ICCodeBlockStatementsSection codeBlock, string serviceId, string returnValue = null, string errorCode = "COM_E_PARAM")
        {
            // The report call takes the service id and then the error code, in that order.
            var detReportError = new CCodeFunctionInvokeStatement(TargetCodeIdentifier.Function_ReportError) { Parameters = { serviceId, errorCode } };
            codeBlock.Add(detReportError);
            // A return is always appended after the report, so code following the guard never runs
            // on error. A null returnValue yields a bare return, which suits void functions.
            codeBlock.Add(new CCodeFunctionReturnStatement() { Expression = returnValue != null ? ((object)returnValue).ToCodeExpression() : null });
        }
    }
}

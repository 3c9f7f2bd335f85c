using System;
using System.IO;
using torneTec.Common.CCodeDom;
using System.Linq;
using torneTec.Common.CCodeDom.CCodeFormatters;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom;
using Xunit;
using static VpuGenerator.Tests.CodeGenerationRunner;

namespace VpuGenerator.Tests
{
    public class CCodeDomTests
    {
        [Fact]
        public void FilesBuiltLikeThePlugInsCompileWithGcc()
        {
            string folder = NewFolder();

            // Header and source of a module, as the code generators build them.
            var module = new CCodeModule("Demo_Cfg");
            CCodeHeaderFile header = module.HeaderFile;
            header.FileHeaderComment.Description = "Demo configuration.\nA comment may not end early: */";
            header.Includes.Add(new CCodeIncludeStatement("Std_Types.h"));
            header.AddDefine("DEMO_DEBUG", "STD_ON", "Debug output.");
            header.AddMultiDefine("Handle ids.").AddDefine("DEMO_FIRST_ID", 3);
            var table = new CCodeExpressionCollection { NumberOfColumns = 1 };
            foreach (int id in new[] { 3, 7 })
            {
                var row = new CCodeExpressionCollection { NumberOfColumns = 1, Comment = "Record " + id };
                row.Add(new CCodePrimitiveExpression(id, CCodeBaseType.UInt32, "Identifier."));
                row.Add(id == 3);
                table.Add(row);
            }

            header.Defines.Add(new CCodeDefineStatement("DEMO_TABLE", table));
            var record = new CCodeStructTypeDeclarationStatement("Demo_RecordType", "Demo_RecordTag") { Comment = "A record." };
            record.Members.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt32, "Id"));
            record.Members.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.Boolean, "Enabled"));
            header.Typedefs.Add(record);
            var records = new CCodeVariableDeclarationStatement(new CCodeTypeReference(record), "Demo_Records") { IsConst = true };
            records.ArraySizes.Add(2);
            header.VariableDeclarations.Add(records);
            var count = new CCodeFunctionDeclarationStatement("Demo_Count") { Comment = "Counts records.", ReturnType = CCodeBaseType.UInt8, ReturnComment = "The count." };
            count.Parameters.Add(new CCodeVariableDeclarationStatement(CCodeBaseType.UInt8, "Limit") { IsConst = true, Comment = "Upper bound." });
            count.Parameters.Add(new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8) { DestinationIsConst = true }, "Mask") { IsConst = true });
            header.FunctionDeclarations.Add(count);
            header.FunctionDeclarations.SurroundWithExternCExpression();

            CCodeSourceFile source = module.SourceFile;
            var trace = new CCodePreprocessorIfStatement { Condition = new CCodeBinaryOperatorExpression("DEMO_DEBUG".ToCodeExpression(), CCodeBinaryOperatorType.Equal, "STD_ON") };
            trace.TrueStatements.Add(new CCodeDefineStatement("DEMO_TRACE(x)", new CCodeCastExpression(CCodeBaseType.Void, new CCodeVariableReferenceExpression("x"))));
            trace.FalseStatements.Add(new CCodeDefineStatement("DEMO_TRACE(x)"));
            source.Defines.Add(trace);
            source.VariableDefinitions.Add(new CCodeVariableDefinitionStatement(records, "DEMO_TABLE".ToCodeExpression()));
            var steps = new CCodeVariableDefinitionStatement(CCodeBaseType.UInt8, "Demo_Steps", new CCodeExpressionCollection(1.ToCodeExpression(), 2.ToCodeExpression())) { IsStatic = true };
            steps.ArraySizes.Add(2);
            source.VariableDefinitions.Add(steps);

            CCodeFunctionDefinitionStatement check = source.AddFunction("Demo_Check");
            check.ReturnType = CCodeBaseType.Boolean;
            check.Parameters.Add(new CCodeVariableDeclarationStatement(new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8), "value"));
            check.Statements.Add(new CCodeFunctionReturnStatement(new CCodeBinaryOperatorExpression(check.Parameters["value"].Dereference(), CCodeBinaryOperatorType.GreaterThan, 1)));
            var body = new CCodeFunctionDefinitionStatement(count);
            var result = new CCodeVariableDefinitionStatement(CCodeBaseType.UInt8, "result", 0.ToCodeExpression());
            var index = new CCodeVariableDefinitionStatement(CCodeBaseType.UInt8, "i");
            body.Definitions.Add(result);
            body.Definitions.Add(index);
            var resultRef = new CCodeVariableReferenceExpression(result);
            var indexRef = new CCodeVariableReferenceExpression(index);
            var loop = new CCodeForStatement
            {
                InitStatement = new CCodeAssignStatement(indexRef, CCodeAssignOperatorType.Assign, 0),
                Condition = new CCodeBinaryOperatorExpression(indexRef, CCodeBinaryOperatorType.LessThan, body.Parameters["Limit"]),
                IncrementStatement = new CCodePostfixStatement(indexRef, CCodePostfixOperatorType.Increment)
            };
            var enabled = new CCodeIfStatement { Condition = new CCodeStructMemberSelectionExpression(new CCodeArrayIndexerExpression(new CCodeVariableReferenceExpression(records), new CCodeBinaryOperatorExpression(indexRef, CCodeBinaryOperatorType.BITWISE_AND, 1)), "Enabled") };
            enabled.TrueStatements.Add(new CCodePostfixStatement(resultRef, CCodePostfixOperatorType.Increment));
            enabled.FalseStatements.Add(new CCodeAssignStatement(resultRef, CCodeAssignOperatorType.LogicalOrAssign, new CCodeArrayIndexerExpression(new CCodeVariableReferenceExpression(steps), 1)));
            loop.Statements.Add(enabled);
            body.Statements.Add(loop);
            var choice = new CCodeSwitchStatement { Expression = resultRef };
            var none = new CCodeSwitchCase(choice, "DEMO_FIRST_ID");
            var flag = new CCodeVariableDefinitionStatement(CCodeBaseType.Boolean, "flag", new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.Not, new CCodeFunctionInvokeExpression("Demo_Check", new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.AddressOf, resultRef))));
            none.Definitions.Add(flag);
            none.Statements.Add(new CCodeAssignStatement(resultRef, CCodeAssignOperatorType.Assign, new CCodeConditionalExpression(new CCodeVariableReferenceExpression(flag), 1.ToCodeExpression(), 2.ToCodeExpression())));
            none.Statements.Add(new CCodeBreakStatement());
            choice.DefaultStatements.Add(new CCodeFunctionInvokeStatement("DEMO_TRACE", resultRef));
            choice.DefaultStatements.Add(new CCodeBreakStatement());
            body.Statements.Add(choice);
            body.Statements.Add(new CCodeFunctionReturnStatement(resultRef));
            source.FunctionDefinitions.Add(body);
            header.Defines.Add(new CCodeDefineStatement("DEMO_COUNT", new CCodeFunctionReferenceExpression(body)));

            // The application frame file as the SMI handler builds it.
            var frame = new CCodeSourceFile("AppFrm_generated") { CCodeFormatter = new CCodeDirectFormatter { SkipEmptySections = true }, OutputFolder = folder };
            frame.Includes.Add(new CCodeIncludeStatement("Demo_Cfg.h"));
            var task = new CCodeFunctionDefinitionStatement("Task0") { Declaration = { Style = CCodeFunctionStyle.Void } };
            task.AddComment("Model step.");
            task.AddFunctionCall("Demo_Count", CCodeDomExtensions.CreateVariable("DEMO_FIRST_ID").CastTo(CCodeBaseType.UInt8), "NULL_MASK");
            task.Statements.Add(new CCodeCustomStatement("(void)DEMO_COUNT;"));
            frame.Defines.Add(new CCodeDefineStatement("NULL_MASK", new CCodeCastExpression(new CCodePointerTypeDeclarationStatement(CCodeBaseType.UInt8) { DestinationIsConst = true }, 0.ToCodeExpression())));
            frame.FunctionDefinitions.Add(task);

            header.OutputFolder = folder;
            source.OutputFolder = folder;
            header.WriteToFile();
            source.WriteToFile();
            frame.WriteToFile();

            string headerText = File.ReadAllText(header.FileName);
            string frameText = File.ReadAllText(frame.FileName);
            Assert.Contains("#ifndef DEMO_CFG_H", headerText);
            Assert.Contains("extern const Demo_RecordType Demo_Records[2];", headerText);
            Assert.Contains("void Task0(void)", frameText);
            Assert.DoesNotContain("Type definitions", frameText);
            Assert.Equal(Path.Combine(folder, "AppFrm_generated.c"), frame.FileName);
            Compile("-c", folder, source.FileName, frame.FileName);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExpressionsKeepTheirMeaning()
        {
            ICCodeExpression scaled = CCodeDomExtensions.CreateFunctionCall("Get").Subtract(1.5).Divide(2).CastTo(CCodeBaseType.SInt16);
            ICCodeExpression element = CCodeDomExtensions.CreateVariable("p").Add(1).Dereference();
            var a = new CCodeVariableReferenceExpression("a");
            var masked = new CCodeBinaryOperatorExpression(new CCodeBinaryOperatorExpression(a, CCodeBinaryOperatorType.BITWISE_AND, "0x80"), CCodeBinaryOperatorType.NOT_EQUAL, 0);
            var difference = new CCodeBinaryOperatorExpression(a, CCodeBinaryOperatorType.Subtract, new CCodeBinaryOperatorExpression(a, CCodeBinaryOperatorType.Subtract, 1));
            var both = new CCodeBinaryOperatorExpression(a, CCodeBinaryOperatorType.LogicalAnd, a);
            var mixed = new CCodeBinaryOperatorExpression(both, CCodeBinaryOperatorType.LogicalOr, new CCodeBinaryOperatorExpression(a, CCodeBinaryOperatorType.ValueEquality, a.Multiply(2)));

            Assert.Equal("(sint16)((Get() - 1.5) / 2.0)", Render(scaled));
            Assert.Equal("*(p + 1)", Render(element));
            Assert.Equal("(a & 0x80) != 0", Render(masked));
            Assert.Equal("a - (a - 1)", Render(difference));
            Assert.Equal("(a && a) || a == a * 2.0", Render(mixed));
            Assert.Equal("!(a && a)", Render(new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.Not, both)));
            Assert.Equal("((uint8)3) /* three */", Render(3.ToCodeExpression(CCodeBaseType.UInt8, "three")));
            Assert.Equal("TRUE", Render(true.ToCodeExpression()));
            Assert.Equal("a", Render(a.CastTo(new CCodeTypeReference())));
        }

        [Fact]
        public void GetLeastPicksTheSmallestFittingPlatformType()
        {
            Assert.Equal("uint8", CCodeBaseType.GetLeast(8, false).Name);
            Assert.Equal("sint16", CCodeBaseType.GetLeast(9, true).Name);
            Assert.Equal("uint64", CCodeBaseType.GetLeast(33, false).Name);
            Assert.Throws<ArgumentOutOfRangeException>(() => CCodeBaseType.GetLeast(65, false));
        }

        private static string Render(ICCodeExpression expression)
        {
            var file = new CCodeSourceFile("Render") { CCodeFormatter = new CCodeDirectFormatter { SkipEmptySections = true } };
            file.AddFunction("Render").Statements.Add(CCodeDomExtensions.CreateVariable("x").Assign(expression));
            string line = file.GetCode().Split('\n').Single(text => text.Contains("x = ")).Trim();
            return line.Substring(4, line.Length - 5);
        }
    }
}

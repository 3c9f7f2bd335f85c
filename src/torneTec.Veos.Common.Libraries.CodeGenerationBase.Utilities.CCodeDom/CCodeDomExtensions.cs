using System;
using torneTec.Common.CCodeDom;
using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom
{
    /// <summary>
    /// Short ways to build C code with the C code DOM, as the code generators use them.
    /// </summary>
    public static class CCodeDomExtensions
    {
        #region Files

        /// <summary>
        /// Adds a macro definition to the defines of a file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="name">The macro name.</param>
        /// <param name="value">The value: an expression, a symbol or a number.</param>
        /// <param name="comment">The comment written after the value.</param>
        /// <returns>The definition.</returns>
        public static CCodeDefineStatement AddDefine(this CCodeFile file, string name, object value, string comment = null)
        {
            var define = new CCodeDefineStatement(name, value.ToCodeExpression(), comment);
            file.Defines.Add(define);
            return define;
        }

        /// <summary>
        /// Adds a group of macro definitions with a common comment to the defines of a file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="comment">The comment of the group.</param>
        /// <returns>The group.</returns>
        public static CCodeMultiDefineStatement AddMultiDefine(this CCodeFile file, string comment)
        {
            var multiDefine = new CCodeMultiDefineStatement { Comment = comment };
            file.Defines.Add(multiDefine);
            return multiDefine;
        }

        /// <summary>
        /// Adds a macro definition to a group of definitions.
        /// </summary>
        /// <param name="multiDefine">The group.</param>
        /// <param name="name">The macro name.</param>
        /// <param name="value">The value: an expression, a symbol or a number.</param>
        /// <returns>The definition.</returns>
        public static CCodeDefineStatement AddDefine(this CCodeMultiDefineStatement multiDefine, string name, object value)
        {
            var define = new CCodeDefineStatement(name, value.ToCodeExpression());
            multiDefine.Defines.Add(define);
            return define;
        }

        /// <summary>
        /// Adds a function <c>void name()</c> to a file: its prototype to a header, its definition to a source file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="name">The function name.</param>
        /// <returns>The function; in a header its <see cref="CCodeFunctionDefinitionStatement.Declaration"/> is written.</returns>
        public static CCodeFunctionDefinitionStatement AddFunction(this CCodeFile file, string name)
        {
            var function = new CCodeFunctionDefinitionStatement(name);
            if (file is CCodeHeaderFile)
            {
                file.FunctionDeclarations.Add(function.Declaration);
            }
            else
            {
                file.FunctionDefinitions.Add(function);
            }

            return function;
        }

        /// <summary>
        /// Adds a variable to a file: an <c>extern</c> declaration to a header, a definition to a source file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="name">The variable name.</param>
        /// <param name="type">The variable type.</param>
        /// <returns>The declaration, in a source file a <see cref="CCodeVariableDefinitionStatement"/>.</returns>
        public static CCodeVariableDeclarationStatement AddVariable(this CCodeFile file, string name, CCodeTypeReference type)
        {
            if (file is CCodeHeaderFile)
            {
                var declaration = new CCodeVariableDeclarationStatement(type, name);
                file.VariableDeclarations.Add(declaration);
                return declaration;
            }

            var definition = new CCodeVariableDefinitionStatement(type, name);
            file.VariableDefinitions.Add(definition);
            return definition;
        }

        /// <summary>
        /// Makes a variable constant.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <returns>The same variable.</returns>
        public static CCodeVariableDeclarationStatement MakeConst(this CCodeVariableDeclarationStatement variable)
        {
            variable.IsConst = true;
            return variable;
        }

        /// <summary>
        /// Sets the initial value of a variable definition.
        /// </summary>
        /// <param name="variable">The variable; must be a definition.</param>
        /// <param name="value">The value: an expression, a symbol or a number.</param>
        public static void SetInitValue(this CCodeVariableDeclarationStatement variable, object value)
        {
            if (!(variable is CCodeVariableDefinitionStatement definition))
            {
                throw new InvalidOperationException("The variable '" + variable.Name + "' is only declared here; an initial value needs its definition.");
            }

            definition.InitExpression = value.ToCodeExpression();
        }

        /// <summary>
        /// Wraps the statements of a section in <c>extern "C" { ... }</c> for C++ compilers.
        /// </summary>
        /// <param name="statements">The statements.</param>
        public static void SurroundWithExternCExpression(this ICCodeStatementCollection statements)
        {
            statements.Insert(0, new CCodeCustomStatement("#ifdef __cplusplus\nextern \"C\" {\n#endif"));
            statements.Add(new CCodeCustomStatement("#ifdef __cplusplus\n}\n#endif"));
        }

        #endregion

        #region Expressions

        /// <summary>
        /// Turns a value into an expression: strings are written verbatim (symbols such as <c>STD_ON</c>),
        /// booleans as <c>TRUE</c>/<c>FALSE</c>, numbers invariantly, enumerations by name.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The expression.</returns>
        public static ICCodeExpression ToCodeExpression(this object value)
        {
            return CCodeExpressionFormatter.ToExpression(value);
        }

        /// <summary>
        /// Turns a value into an expression followed by a comment.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="comment">The comment.</param>
        /// <returns>The expression.</returns>
        public static ICCodeExpression ToCodeExpression(this object value, string comment)
        {
            return new CCodePrimitiveExpression(value, comment);
        }

        /// <summary>
        /// Turns a value into an expression of a type, followed by a comment.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="type">The type.</param>
        /// <param name="comment">The comment.</param>
        /// <returns>The expression.</returns>
        public static ICCodeExpression ToCodeExpression(this object value, CCodeTypeReference type, string comment)
        {
            return new CCodePrimitiveExpression(value, type, comment);
        }

        /// <summary>
        /// Creates a reference to a variable.
        /// </summary>
        /// <param name="name">The variable name.</param>
        /// <returns>The expression.</returns>
        public static ICCodeExpression CreateVariable(string name)
        {
            return new CCodeVariableReferenceExpression(name);
        }

        /// <summary>
        /// Creates a call of a function without arguments.
        /// </summary>
        /// <param name="name">The function name.</param>
        /// <returns>The expression.</returns>
        public static ICCodeExpression CreateFunctionCall(string name)
        {
            return new CCodeFunctionInvokeExpression(name);
        }

        /// <summary>
        /// Casts an expression, <c>(type)expression</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="type">The type.</param>
        /// <returns>The cast.</returns>
        public static ICCodeExpression CastTo(this ICCodeExpression expression, CCodeTypeReference type)
        {
            return new CCodeCastExpression(type, expression);
        }

        /// <summary>
        /// Casts an expression, <c>(typeName)expression</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="typeName">The type name.</param>
        /// <returns>The cast.</returns>
        public static ICCodeExpression CastTo(this ICCodeExpression expression, string typeName)
        {
            return new CCodeCastExpression(new CCodeTypeReference(typeName), expression);
        }

        /// <summary>
        /// Dereferences a pointer, <c>*expression</c>.
        /// </summary>
        /// <param name="expression">The pointer.</param>
        /// <returns>The dereference.</returns>
        public static ICCodeExpression Dereference(this ICCodeExpression expression)
        {
            return new CCodeUnaryOperatorExpression(CCodeUnaryOperatorType.IndirectionPrefix, expression);
        }

        /// <summary>
        /// Adds an integer, e.g. an element offset to a pointer, <c>expression + value</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="value">The integer.</param>
        /// <returns>The sum.</returns>
        public static ICCodeExpression Add(this ICCodeExpression expression, int value)
        {
            return new CCodeBinaryOperatorExpression(expression, CCodeBinaryOperatorType.Add, value);
        }

        /// <summary>
        /// Adds a floating point number, <c>expression + value</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="value">The number.</param>
        /// <returns>The sum.</returns>
        public static ICCodeExpression Add(this ICCodeExpression expression, double value)
        {
            return new CCodeBinaryOperatorExpression(expression, CCodeBinaryOperatorType.Add, value);
        }

        /// <summary>
        /// Subtracts a floating point number, <c>expression - value</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="value">The number.</param>
        /// <returns>The difference.</returns>
        public static ICCodeExpression Subtract(this ICCodeExpression expression, double value)
        {
            return new CCodeBinaryOperatorExpression(expression, CCodeBinaryOperatorType.Subtract, value);
        }

        /// <summary>
        /// Multiplies by a floating point number, <c>expression * value</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="value">The number.</param>
        /// <returns>The product.</returns>
        public static ICCodeExpression Multiply(this ICCodeExpression expression, double value)
        {
            return new CCodeBinaryOperatorExpression(expression, CCodeBinaryOperatorType.Multiply, value);
        }

        /// <summary>
        /// Divides by a floating point number, <c>expression / value</c>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="value">The number.</param>
        /// <returns>The quotient.</returns>
        public static ICCodeExpression Divide(this ICCodeExpression expression, double value)
        {
            return new CCodeBinaryOperatorExpression(expression, CCodeBinaryOperatorType.Divide, value);
        }

        /// <summary>
        /// Assigns a value, <c>target = value;</c>.
        /// </summary>
        /// <param name="target">The assigned expression.</param>
        /// <param name="value">The value.</param>
        /// <returns>The assignment statement.</returns>
        public static ICCodeStatement Assign(this ICCodeExpression target, ICCodeExpression value)
        {
            return new CCodeAssignStatement(target, CCodeAssignOperatorType.Assign, value);
        }

        #endregion
    }
}

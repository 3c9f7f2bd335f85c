using System;
using System.Globalization;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription
{
    /// <summary>
    /// A variable given by its declaration in the generated code: the symbol and readable name are the variable's
    /// name, the data type follows its platform type, the array size its dimensions.
    /// </summary>
    public class CodeItemBasedVariableDescriptor : VariableDescriptorBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new descriptor.
        /// </summary>
        /// <param name="declaration">The declaration of the variable.</param>
        public CodeItemBasedVariableDescriptor(CCodeVariableDeclarationStatement declaration)
            : base(declaration.Name, GetDataType(declaration.Name, declaration.Type), declaration.Name, GetArraySize(declaration))
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the data type of a platform type, following type definitions.
        /// </summary>
        /// <param name="variableName">The name of the variable, for the error message.</param>
        /// <param name="type">The type.</param>
        /// <returns>The data type.</returns>
        private static BaseType GetDataType(string variableName, CCodeTypeReference type)
        {
            for (CCodeTypeReference current = type; current != null; current = current.Declaration != null ? current.Declaration.BaseType : null)
            {
                switch (current.Name)
                {
                    case "boolean":
                        return BaseType.Boolean;
                    case "uint8":
                        return BaseType.UInt8;
                    case "uint16":
                        return BaseType.UInt16;
                    case "uint32":
                        return BaseType.UInt32;
                    case "uint64":
                        return BaseType.UInt64;
                    case "sint8":
                        return BaseType.Int8;
                    case "sint16":
                        return BaseType.Int16;
                    case "sint32":
                        return BaseType.Int32;
                    case "sint64":
                        return BaseType.Int64;
                    case "float32":
                        return BaseType.Float;
                    case "float64":
                        return BaseType.Double;
                }
            }

            throw new CodeGeneratorException(string.Format(
                CultureInfo.InvariantCulture,
                "The variable '{0}' has the type '{1}', which is no platform type.",
                variableName,
                type != null ? type.Name : string.Empty));
        }

        /// <summary>
        /// Gets the number of elements of a variable: the product of its dimensions.
        /// </summary>
        /// <param name="declaration">The declaration of the variable.</param>
        /// <returns>The number of elements; 1 for a scalar.</returns>
        private static uint GetArraySize(CCodeVariableDeclarationStatement declaration)
        {
            uint size = 1;
            foreach (object dimension in declaration.ArraySizes)
            {
                size *= Convert.ToUInt32(dimension, CultureInfo.InvariantCulture);
            }

            return size;
        }

        #endregion
    }
}

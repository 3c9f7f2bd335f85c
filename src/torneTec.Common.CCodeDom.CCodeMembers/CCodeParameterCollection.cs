using System.Collections.Generic;
using System.Linq;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// The parameters of a function.
    /// </summary>
    public class CCodeParameterCollection : List<CCodeVariableDeclarationStatement>
    {
        #region Properties

        /// <summary>
        /// Gets a reference to the parameter of the given name, to be used in the function body.
        /// </summary>
        /// <param name="name">The parameter name.</param>
        /// <returns>The reference expression.</returns>
        public ICCodeExpression this[string name]
        {
            get
            {
                CCodeVariableDeclarationStatement parameter = this.FirstOrDefault(item => item.Name == name);
                if (parameter == null)
                {
                    throw new KeyNotFoundException("The function has no parameter '" + name + "'.");
                }

                return new CCodeVariableReferenceExpression(parameter);
            }
        }

        #endregion
    }
}

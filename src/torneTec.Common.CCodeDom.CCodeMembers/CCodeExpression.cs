namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// Base class of the C code expressions.
    /// </summary>
    public abstract class CCodeExpression : ICCodeExpression
    {
        #region Properties

        /// <summary>
        /// Gets the precedence of the expression (higher binds tighter).
        /// </summary>
        internal abstract int Precedence { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Renders the expression as C text.
        /// </summary>
        /// <returns>The C text; lines are separated by <c>\n</c>.</returns>
        internal abstract string Render();

        #endregion
    }
}

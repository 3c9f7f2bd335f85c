using torneTec.Common.CCodeDom.CCodeFormatters;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// Base class of all C code statements.
    /// </summary>
    public abstract class CCodeStatement : ICCodeStatement
    {
        #region Properties

        /// <summary>
        /// Gets or sets the comment of the statement, written as comment line above it.
        /// </summary>
        public virtual string Comment { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the statement.
        /// </summary>
        /// <param name="writer">The writer.</param>
        internal abstract void Write(CCodeWriter writer);

        /// <summary>
        /// Renders the statement without its terminating semicolon, as used in the header of a <c>for</c> loop.
        /// </summary>
        /// <returns>The C text.</returns>
        internal virtual string RenderInline()
        {
            throw new System.NotSupportedException(this.GetType().Name + " cannot be written inside an expression context.");
        }

        #endregion
    }
}

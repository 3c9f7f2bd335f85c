using torneTec.Common.CCodeDom.CCodeExpressions;

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A structure member <c>s.m</c> or <c>p-&gt;m</c>.
    /// </summary>
    public class CCodeStructMemberSelectionExpression : CCodeExpression
    {
        #region Fields

        /// <summary>
        /// The structure (or pointer to it).
        /// </summary>
        private readonly ICCodeExpression structure;

        /// <summary>
        /// The member name.
        /// </summary>
        private readonly string member;

        /// <summary>
        /// The selection operator.
        /// </summary>
        private readonly CCodeSelectionOperatorType operatorType;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeStructMemberSelectionExpression"/> class selecting with <c>.</c>.
        /// </summary>
        /// <param name="structure">The structure.</param>
        /// <param name="member">The member name.</param>
        public CCodeStructMemberSelectionExpression(ICCodeExpression structure, string member)
            : this(structure, member, CCodeSelectionOperatorType.Direct)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CCodeStructMemberSelectionExpression"/> class.
        /// </summary>
        /// <param name="structure">The structure or pointer to it.</param>
        /// <param name="member">The member name.</param>
        /// <param name="operatorType">The selection operator.</param>
        public CCodeStructMemberSelectionExpression(ICCodeExpression structure, string member, CCodeSelectionOperatorType operatorType)
        {
            this.structure = structure;
            this.member = member;
            this.operatorType = operatorType;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        internal override int Precedence
        {
            get { return CCodeExpressionFormatter.Postfix; }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        internal override string Render()
        {
            string selection = this.operatorType == CCodeSelectionOperatorType.Pointer ? "->" : ".";
            return CCodeExpressionFormatter.Operand(this.structure, CCodeExpressionFormatter.Postfix) + selection + this.member;
        }

        #endregion
    }
}

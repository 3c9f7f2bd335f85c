using System.Collections.ObjectModel;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// The list behind file sections and statement blocks.
    /// </summary>
    internal class CCodeStatementCollection : Collection<ICCodeStatement>, ICCodeBlockStatementsSection
    {
    }
}

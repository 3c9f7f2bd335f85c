using System.Collections.Generic;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// An ordered list of statements, e.g. a section of a C file.
    /// </summary>
    public interface ICCodeStatementCollection : IList<ICCodeStatement>
    {
    }
}

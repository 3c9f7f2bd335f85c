namespace torneTec.Common.CCodeDom
{
    /// <summary>
    /// The statements of a block: a function body, a branch, a loop body or a switch case.
    /// </summary>
    public interface ICCodeBlockStatementsSection : ICCodeStatementCollection
    {
    }
}

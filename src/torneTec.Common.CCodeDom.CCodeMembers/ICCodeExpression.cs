namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// An expression of C code.
    /// </summary>
    public interface ICCodeExpression
    {
    }
}

namespace torneTec.Common.CCodeDom.CCodeMembers
{
    /// <summary>
    /// A statement of a C file: a preprocessor directive, declaration, definition, comment or a statement of a function body.
    /// </summary>
    public interface ICCodeStatement
    {
    }
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Make
{
    /// <summary>
    /// A named group of files of one format in a makefile.
    /// </summary>
    public interface IFileGroup
    {
        /// <summary>Gets the name of the group, as the makefile names it.</summary>
        string Name { get; }

        /// <summary>Gets the files of the group.</summary>
        ILimitedCodeFileSet Files { get; }
    }
}

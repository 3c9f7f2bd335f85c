using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.IO
{
    /// <summary>
    /// A collection of file descriptors.
    /// </summary>
    /// <typeparam name="T">The type of the file descriptors.</typeparam>
    public interface IFileCollection<T> : ICollection<T>
        where T : IFileDescriptor
    {
    }
}

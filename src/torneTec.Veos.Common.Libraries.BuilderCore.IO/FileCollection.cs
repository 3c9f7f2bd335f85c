using System.Collections.ObjectModel;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;

namespace torneTec.Veos.Common.Libraries.BuilderCore.IO
{
    /// <summary>
    /// A collection of file descriptors.
    /// </summary>
    /// <typeparam name="T">The type of the file descriptors.</typeparam>
    public class FileCollection<T> : Collection<T>, IFileCollection<T>
        where T : IFileDescriptor
    {
    }
}

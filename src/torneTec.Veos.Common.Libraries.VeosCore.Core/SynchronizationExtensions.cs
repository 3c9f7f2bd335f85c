using System;

namespace torneTec.Veos.Common.Libraries.VeosCore.Core
{
    /// <summary>
    /// Runs code under the lock of a synchronization root.
    /// </summary>
    public static class SynchronizationExtensions
    {
        /// <summary>
        /// Runs an action under the lock of a synchronization root.
        /// </summary>
        /// <param name="root">The synchronization root.</param>
        /// <param name="action">The action.</param>
        public static void ExecuteSynchronized(this object root, Action action)
        {
            lock (root)
            {
                action();
            }
        }

        /// <summary>
        /// Runs a function under the lock of a synchronization root.
        /// </summary>
        /// <typeparam name="T">The type of the result.</typeparam>
        /// <param name="root">The synchronization root.</param>
        /// <param name="function">The function.</param>
        /// <returns>The result of the function.</returns>
        public static T ExecuteSynchronized<T>(this object root, Func<T> function)
        {
            lock (root)
            {
                return function();
            }
        }
    }
}

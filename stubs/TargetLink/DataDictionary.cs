// Stand-in for TargetLink's Data Dictionary (DD): the object tree of a DD workspace held in memory, with the DD file
// the workspace belongs to and the DD message stack. Written from the calls of 002 (container import/export) and of
// the example that plays TargetLink's part; it is not TargetLink's code.
using System.Collections.Generic;

namespace torneTec.TargetLink
{
    /// <summary>
    /// A data dictionary workspace held in memory.
    /// </summary>
    public class DataDictionary
    {
        #region Fields

        /// <summary>The open workspaces by name.</summary>
        private static readonly Dictionary<string, DataDictionary> workspaces = new Dictionary<string, DataDictionary>();

        /// <summary>The objects of this workspace; the handle of an object is its index plus one.</summary>
        private readonly List<DdObject> objects = new List<DdObject>();

        /// <summary>The messages held back while the DD messages are suppressed.</summary>
        private readonly List<string> heldMessages = new List<string>();

        /// <summary>How many suppressions of the DD messages are in force.</summary>
        private int suppressions;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an empty workspace and opens it under its name (replacing an open one of that name).
        /// </summary>
        /// <param name="name">The name of the workspace, e.g. "DD0".</param>
        public DataDictionary(string name)
        {
            this.Name = name;
            this.MessageStack = new List<string>();
            this.Root = new DdObject(this, string.Empty, null);
            workspaces[name] = this;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the workspace the DD API works on (TargetLink's DD0).</summary>
        public static DataDictionary Current { get; set; } = new DataDictionary("DD0");

        /// <summary>Gets the name of the workspace.</summary>
        public string Name { get; private set; }

        /// <summary>Gets or sets the DD file the workspace was loaded from or is saved to; null if none.</summary>
        public string FilePath { get; set; }

        /// <summary>Gets the root object ("/").</summary>
        public DdObject Root { get; private set; }

        /// <summary>Gets the visible messages of the DD message stack, oldest first.</summary>
        public List<string> MessageStack { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the open workspace of the given name, opening an empty one if there is none.
        /// </summary>
        /// <param name="name">The name of the workspace.</param>
        /// <returns>The workspace.</returns>
        public static DataDictionary Get(string name)
        {
            DataDictionary workspace;
            return workspaces.TryGetValue(name, out workspace) ? workspace : new DataDictionary(name);
        }

        /// <summary>
        /// Finds an object by its DD path.
        /// </summary>
        /// <param name="path">The path, e.g. "/SubjectArea/ContainerExchange/Controller".</param>
        /// <returns>The object, or null if the path names none.</returns>
        public DdObject Find(string path)
        {
            DdObject current = this.Root;
            foreach (string name in path.Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                current = current.GetChild(name);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        /// <summary>
        /// Gets the object at a DD path, creating it and the missing objects above it.
        /// </summary>
        /// <param name="path">The path of the object.</param>
        /// <returns>The object.</returns>
        public DdObject Create(string path)
        {
            DdObject current = this.Root;
            foreach (string name in path.Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                DdObject child = current.GetChild(name);
                if (child == null)
                {
                    child = new DdObject(this, name, current);
                    current.Children.Add(child);
                }
                current = child;
            }
            return current;
        }

        /// <summary>
        /// Gets the object of a handle.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns>The object, or null if the handle is not valid.</returns>
        internal DdObject FromHandle(uint handle)
        {
            return handle >= 1 && handle <= this.objects.Count ? this.objects[(int)handle - 1] : null;
        }

        /// <summary>
        /// Registers a new object.
        /// </summary>
        /// <param name="ddObject">The object.</param>
        /// <returns>The handle of the object.</returns>
        internal uint Register(DdObject ddObject)
        {
            this.objects.Add(ddObject);
            return (uint)this.objects.Count;
        }

        /// <summary>
        /// Puts a message on the message stack, or holds it back while the messages are suppressed.
        /// </summary>
        /// <param name="message">The message line.</param>
        internal void AddMessage(string message)
        {
            (this.suppressions > 0 ? this.heldMessages : this.MessageStack).Add(message);
        }

        /// <summary>
        /// Starts holding back the messages.
        /// </summary>
        /// <returns>The number of messages held back so far, where this suppression starts.</returns>
        internal int SuppressMessages()
        {
            this.suppressions++;
            return this.heldMessages.Count;
        }

        /// <summary>
        /// Ends a suppression and shows the messages held back since it started.
        /// </summary>
        /// <param name="firstHeldMessage">Where the suppression started in the held-back messages.</param>
        internal void ShowMessages(int firstHeldMessage)
        {
            this.suppressions = System.Math.Max(0, this.suppressions - 1);
            if (firstHeldMessage < this.heldMessages.Count)
            {
                this.MessageStack.AddRange(this.heldMessages.GetRange(firstHeldMessage, this.heldMessages.Count - firstHeldMessage));
                this.heldMessages.RemoveRange(firstHeldMessage, this.heldMessages.Count - firstHeldMessage);
            }
        }

        #endregion
    }
}

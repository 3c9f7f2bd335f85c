// Stand-in for SystemDesk's Container Manager API (ContainerApi.ContainerCatalog.V3): the classes of a container
// catalog (a container's name, category, creator, UUID and its files grouped in ablocks). Written from the calls of
// TargetLink's container import/export handler (002); it is not SystemDesk's code.
using System.Collections.Generic;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3
{
    /// <summary>
    /// A container catalog.
    /// </summary>
    public class Catalog
    {
        /// <summary>Gets the categories of the container.</summary>
        public List<Category> Categories { get; } = new List<Category>();

        /// <summary>Gets or sets the tool that created the container.</summary>
        public string Creator { get; set; }

        /// <summary>Gets or sets the name of the container.</summary>
        public ShortName ShortName { get; set; }

        /// <summary>Gets or sets the UUID of what the container holds.</summary>
        public string S { get; set; }

        /// <summary>Gets the ablocks, null until <see cref="AddNewAblocks"/>.</summary>
        public Ablocks Ablocks { get; private set; }

        /// <summary>Gets or sets the signature of the catalog (base64), null if unsigned.</summary>
        public string Signature { get; set; }

        /// <summary>
        /// Adds a category.
        /// </summary>
        /// <returns>The new category.</returns>
        public Category AddNewCategory()
        {
            Category category = new Category();
            this.Categories.Add(category);
            return category;
        }

        /// <summary>
        /// Creates the (empty) ablocks of the catalog.
        /// </summary>
        /// <returns>The ablocks.</returns>
        public Ablocks AddNewAblocks()
        {
            this.Ablocks = new Ablocks();
            return this.Ablocks;
        }
    }

    /// <summary>
    /// The category of a container.
    /// </summary>
    public class Category
    {
        /// <summary>Gets or sets the category.</summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// The name of a catalog or ablock.
    /// </summary>
    public class ShortName
    {
        /// <summary>Gets or sets the name.</summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// The ablocks of a catalog.
    /// </summary>
    public class Ablocks
    {
        /// <summary>Gets the ablocks.</summary>
        public AblockCollection AblockCollection { get; } = new AblockCollection();
    }

    /// <summary>
    /// A list of ablocks.
    /// </summary>
    public class AblockCollection : List<Ablock>
    {
        /// <summary>
        /// Adds a new ablock.
        /// </summary>
        /// <returns>The ablock.</returns>
        public Ablock AddNew()
        {
            Ablock ablock = new Ablock();
            this.Add(ablock);
            return ablock;
        }
    }

    /// <summary>
    /// An ablock: a named group of the container's files.
    /// </summary>
    public class Ablock
    {
        /// <summary>Gets or sets the name of the ablock.</summary>
        public ShortName ShortName { get; set; }

        /// <summary>Gets the files, null until <see cref="AddNewFiles"/>.</summary>
        public Files Files { get; private set; }

        /// <summary>
        /// Creates the (empty) files of the ablock.
        /// </summary>
        /// <returns>The files.</returns>
        public Files AddNewFiles()
        {
            this.Files = new Files();
            return this.Files;
        }
    }

    /// <summary>
    /// The files of an ablock.
    /// </summary>
    public class Files
    {
        /// <summary>Gets the files.</summary>
        public List<File> FileCollection { get; } = new List<File>();
    }

    /// <summary>
    /// A file of a container.
    /// </summary>
    public class File
    {
        /// <summary>Gets or sets the MIME type.</summary>
        public string MimeType { get; set; }

        /// <summary>Gets or sets the kind of the file in the creator's terms.</summary>
        public string Type { get; set; }

        /// <summary>Gets or sets the path of the file, relative to the catalog file or rooted.</summary>
        public string Value { get; set; }

        /// <summary>Gets or sets the tool that created the file.</summary>
        public string Creator { get; set; }
    }
}

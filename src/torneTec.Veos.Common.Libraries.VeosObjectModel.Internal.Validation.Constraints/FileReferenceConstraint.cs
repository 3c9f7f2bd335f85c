namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System.Collections;
    using System.IO;
    using Internal.Validation.Base;
    using Messages;
    using Properties;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Checks if the referenced file exists.
    /// </summary>
    internal sealed class FileReferenceConstraint : ValidationConstraintBase
    {
        public FileReferenceConstraint()
            : base(ConstraintSeverity.Warning)
        {
        }

        protected override bool ExecuteInternal()
        {
            // A null value fails without any message.
            object value = GetValueToCheck();
            if (null != value)
            {
                string fileName = null;

                // fileName names the file examined last. For a collection this is the first
                // failing item, because later checks are short-circuited and leave it unchanged.
                if (!this.ValidateInternal(value, out fileName))
                {
                    var FileNotFoundMessage = new FileNotFoundMessage(fileName);
                    AppendMessage(FileNotFoundMessage);

                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Internal validation logic that does the checking.
        /// </summary>
        /// <param name="value">The value that shall be validated.</param>
        /// <param name="fileName">Absolut path of the file that has been validated last.</param>
        private bool ValidateInternal(object value, out string fileName)
        {
            // The order of the type checks matters. A type that is both an IFileReference and an
            // IEnumerable is validated as a single reference.
            fileName = string.Empty;

            // The two supported types are either single file references ...
            if (value is IFileReference)
            {
                return this.ValidateFileReference((IFileReference)value, out fileName);
            }

            // ... or simple FileInfo objects ...
            if (value is FileInfo)
            {
                return this.ValidateFileInformationObject((FileInfo)value, out fileName);
            }

            // ... or we need to iteratate a collection of object references
            if (value is IEnumerable)
            {
                return this.ValidateCollection((IEnumerable)value, out fileName);
            }

            // An unsupported value type throws ValidationException instead of returning false.
            throw new ValidationException(string.Format(Properties.ObjectModelResources.UnsupportedObjectType, value.GetType().FullName));
        }

        /// <summary>
        /// Validates a collection of file reference objects.
        /// </summary>
        /// <param name="value">The collection with the references to inspect.</param>
        /// <param name="fileName">Absolut path of the file that has been validated last.</param>
        /// <returns>True if all file reference exist on the file system, otherwise false.</returns>
        private bool ValidateCollection(IEnumerable value, out string fileName)
        {
            // An empty collection passes and leaves fileName empty.
            fileName = string.Empty;
            if (null == value)
            {
                return false;
            }

            // Since this is an inner validation, we can assume all references are valid.
            bool retVal = true;

            // Iterate over the collection and check each item wether it'is a file info
            // or a file reference.
            foreach (object obj in value)
            {
                // Items that are neither FileInfo nor IFileReference, including null items, are
                // skipped and do not change the result.
                if (obj is FileInfo)
                {
                    // Once retVal is false, && skips the call. The out argument then keeps the
                    // name of the failing file.
                    retVal = retVal && this.ValidateFileInformationObject((FileInfo)obj, out fileName);
                }
                else if (obj is IFileReference)
                {
                    retVal = retVal && this.ValidateFileReference((IFileReference)obj, out fileName);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Validates that the file which is referenced by the file info object exists on the file system.
        /// </summary>
        /// <param name="value">The file file info that references the file to check.</param>
        /// <param name="fileName">Absolut path of the file that has been validated last.</param>
        private bool ValidateFileInformationObject(FileInfo value, out string fileName)
        {
            fileName = string.Empty;
            if (value != null)
            {
                fileName = value.FullName;
                // FileInfo caches Exists from its first query. Without Refresh, a file created or
                // deleted since then would be misreported.
                value.Refresh();

                return value.Exists;
            }

            return false;
        }

        /// <summary>
        /// Validates that the file which is referenced by the file reference object exists on the file system.
        /// </summary>
        /// <param name="value">The file file reference that references the file to check.</param>
        /// <param name="fileName">Absolut path of the file that has been validated last.</param>
        private bool ValidateFileReference(IFileReference value, out string fileName)
        {
            fileName = string.Empty;

            if (null != value && null != value.Reference)
            {
                // The name is taken before the IsValid test, so a reference rejected as invalid is
                // still named in the message.
                fileName = value.Reference.FullName;
            }

            return null != value && value.IsValid && null != value.Reference && File.Exists(value.Reference.FullName);
        }
    }
}

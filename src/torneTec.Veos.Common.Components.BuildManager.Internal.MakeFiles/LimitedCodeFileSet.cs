/*
 * Holds code file descriptors and accepts only those whose FileFormat equals the format fixed at
 * construction. Add, Insert and the indexer all pass through the overrides below, and a null or
 * mismatching item is dropped silently rather than raising an exception.
 */
using System.Collections.ObjectModel;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Make;

namespace torneTec.Veos.Common.Components.BuildManager.Internal.MakeFiles
{
    internal class LimitedCodeFileSet: Collection<ICodeFileDescriptor>, ILimitedCodeFileSet
    {
        /// <summary>
        /// Fixed for the lifetime of the set, so every stored item has this format.
        /// </summary>
        private readonly CodeFileFormat fileFormat;

        public CodeFileFormat FileFormat
        {
            get
            {
                return this.fileFormat;
            }
        }

        public LimitedCodeFileSet(CodeFileFormat fileFormat)
        {
            this.fileFormat = fileFormat;
        }

        protected override void InsertItem(int index, ICodeFileDescriptor item)
        {
            if (null == item || item.FileFormat != this.fileFormat)
            {
                // A rejected item removes the entry at that index only when that exact reference
                // is already stored there; otherwise the set is left unchanged.
                if (this.Count > index && base[index] == item)
                {
                    this.RemoveItem(index);
                }

                return;
            }

            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ICodeFileDescriptor item)
        {
            if (null == item || item.FileFormat != this.fileFormat)
            {
                // On a rejected assignment the existing entry stays, unless that same reference
                // already sits at the index, in which case the slot is removed instead.
                if (this.Count > index && base[index] == item)
                {
                    this.RemoveItem(index);
                }

                return;
            }

            base.SetItem(index, item);
        }
    }
}

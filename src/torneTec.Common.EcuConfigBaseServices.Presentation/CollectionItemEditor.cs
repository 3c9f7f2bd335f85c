using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.Common.EcuConfigBaseServices.Presentation
{
    /// <summary>
    /// Edits a list of custom attributes (<see cref="ApplyCancelList{T}"/>); a new item is joined
    /// to the list's module.
    /// </summary>
    public class CollectionItemEditor : CollectionEditor
    {
        /// <summary>
        /// The list being edited.
        /// </summary>
        private IApplyCancelList list;

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionItemEditor"/> class.
        /// </summary>
        /// <param name="type">The list type.</param>
        public CollectionItemEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Edits the list.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The service provider.</param>
        /// <param name="value">The list.</param>
        /// <returns>The edited list.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            this.list = value as IApplyCancelList;
            return base.EditValue(context, provider, value);
        }

        /// <summary>
        /// Creates a new item and joins it to the list's module.
        /// </summary>
        /// <param name="itemType">The item type.</param>
        /// <returns>The new item.</returns>
        protected override object CreateInstance(Type itemType)
        {
            object item = base.CreateInstance(itemType);
            ISynchronizable synchronizable = item as ISynchronizable;
            if (synchronizable != null && this.list != null)
            {
                synchronizable.Init(this.list.Root);
            }

            return item;
        }
    }
}

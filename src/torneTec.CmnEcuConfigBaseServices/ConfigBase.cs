/*
 * Holds the shared state for configuration elements and custom attributes. ConfigBase keeps an
 * element name and the module manager it works through. ContainerList keeps two index-aligned
 * lists, container homes and their names, and every mutator updates both so that position i refers
 * to the same entry in each. CustomAttribute keeps a name/value pair twice, as a live copy and a
 * shadow copy. Reads and writes pick a copy by the root module's operation mode, and changes are
 * reported to that root. Apply and Cancel then move values between the two copies.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing.Design;

namespace torneTec.CmnEcuConfigBaseServices
{
	#region ConfigBase
	/// <summary>
	/// This is the base class of all configurabel elements in the ConfigurationModel.
	/// It provides some common methodes for all elements.
	/// </summary>
	public class ConfigBase : IConfigBase
	{
		/// <summary>
		/// Protected constructor for derived classes.
		/// Establish link to owner of current elements, required for
		/// parent<->child collaboration or back reference.
		/// </summary>
		/// <param name="moduleManager">The moduleManager ist the access logic for
		/// the "AutosarModule"-Contel, e.g. to the "EcucConfigurableObject"-Container.</param>
		public ConfigBase( ModuleManager moduleManager )
		{
			// The manager may be replaced later through SetModuleManager, so callers should read
			// it through GetModuleManager rather than cache it.
			this.moduleManager = moduleManager; 
		}

		/// <summary>
		/// Returns the name of the element.
		/// </summary>
		/// <returns>The name of the element.</returns>
		public string GetName()
		{
            // Returns an empty string until a name is assigned through _Name.
            return name; 
		}

		/// <summary>
		/// Returns the moduleManager.
		/// </summary>
		/// <returns>The ModuleManager.</returns>
		public ModuleManager GetModuleManager()
		{
			return moduleManager;
		}

		/// <summary>
		/// Set new module manager.
		/// </summary>
		/// <param name="moduleManager">New module manager.</param>
		public  void SetModuleManager( ModuleManager moduleManager )
		{
			this.moduleManager = moduleManager;
		}

        /// <summary>
        /// protected name property
        /// </summary>
        public string _Name
        {
            // Reads and writes the same backing field that GetName returns.
            get { return name; }
            set { name = value; }
        }

		/// <summary>
		/// This field holds the link to the "ModuleManager".
		/// It is the access logic for the "AutosarModule"-Contel.
		/// </summary>
		protected ModuleManager moduleManager;
        /// <summary>
        /// Starts as an empty string, so GetName has a non-null result before any assignment.
        /// </summary>
        private string name = "";
    }

	#endregion

    /// <summary>
    /// One store is exposed through two list views. Name-based members work on containerNameList,
    /// and IContainerHome-based members work on containerHomeList.
    /// </summary>
    public class ContainerList : IList<IContainerHome>, IList<string>
    {
        public ContainerList(Module module)
        {
            this.module = module;
            containerHomeList = new List<IContainerHome>();
            containerNameList = new List<string>();
        }

        /// <summary>
        /// Builds both lists from the given list, so the new instance starts with the same names
        /// and homes in the same order.
        /// </summary>
        public ContainerList(Module module, ContainerList initList)
        {
            this.module = module;
            // Copy ConatinerHomeList
            containerHomeList = new List<IContainerHome>(initList);
            // Copy ConatinerNameList
            containerNameList = new List<string>(initList);
        }

        #region IList<string> Members

        public int IndexOf(string item)
        {
            return containerNameList.IndexOf(item);
        }

        public void Insert(int index, string item)
        {
            containerNameList.Insert(index, item);
            // A name-only insert puts a null home at the same index so both lists keep the same
            // length. For example, with two entries, Insert(1, "X") gives three names, and
            // homes[1] becomes null.
            if (containerHomeList.Count != containerNameList.Count)
                containerHomeList.Insert(index, null);

        }

        /// <summary>
        /// Removes from both lists at the same index to keep them aligned.
        /// </summary>
        public void RemoveAt(int index)
        {
            containerNameList.RemoveAt(index);
            containerHomeList.RemoveAt(index);
        }

        public string this[int index]
        {
            get { return containerNameList[index]; }
            // Replaces only the name. The container home at this index is left unchanged.
            set { containerNameList[index] = value; }
        }

        #endregion

        #region ICollection<string> Members

        public void Add(string item)
        {
            containerNameList.Add(item);
            // Appends a null home so the counts stay equal after a name-only add.
            if (containerHomeList.Count != containerNameList.Count)
                containerHomeList.Add(null);
        }

        public void Clear()
        {
            containerNameList.Clear();
            containerHomeList.Clear();
        }

        public bool Contains(string item)
        {
            return containerNameList.Contains(item);
        }

        public void CopyTo(string[] array, int arrayIndex)
        {
            containerNameList.CopyTo(array, arrayIndex); 
        }

        /// <summary>
        /// Counts names, which equals the number of homes as long as the lists stay aligned.
        /// </summary>
        public int Count
        {
            get { return containerNameList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(string item)
        {
            bool result = false;
            // Only the first matching name is removed, together with the home at that index. Later
            // duplicates stay in the list.
            int ind = containerNameList.IndexOf(item);
            if (ind >= 0)
            {
                containerNameList.RemoveAt(ind);
                containerHomeList.RemoveAt(ind); 
                result = true;
            }
            return result; 
        }
        #endregion

        #region IEnumerable<string> Members

        /// <summary>
        /// Enumerating as strings yields names.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            return containerNameList.GetEnumerator(); 
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic enumerator yields container homes, not names.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return containerHomeList.GetEnumerator();
        }

        #endregion

        #region IList<IContainerHome> Members

        public int IndexOf(IContainerHome item)
        {
            return containerHomeList.IndexOf(item);
        }

        public void Insert(int index, IContainerHome item)
        {
            containerHomeList.Insert(index, item);
            // The stored name is the container's Name string at insert time. A later rename of the
            // container does not change this entry.
            containerNameList.Insert(index, (item as ContainerBase).Name); 
        }

        IContainerHome IList<IContainerHome>.this[int index]
        {
            get
            {
                return containerHomeList[index]; 
            }
            set
            {
                // Both entries at the index are replaced, so the name follows the new container.
                containerHomeList[index] = value;
                containerNameList[index] = (value as ContainerBase).Name;
            }
        }

        #endregion

        #region ICollection<IContainerHome> Members

        public void Add(IContainerHome item)
        {
            containerHomeList.Add(item);
            containerNameList.Add((item as ContainerBase).Name); 
        }

        public bool Contains(IContainerHome item)
        {
            return containerHomeList.Contains(item); 
        }

        public void CopyTo(IContainerHome[] array, int arrayIndex)
        {
            containerHomeList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Uses SetValue so the destination can be any array type that can hold the homes. It fills
        /// Count slots starting at arrayIndex.
        /// </summary>
        public void CopyTo(Array array, int arrayIndex)
        {
            for (int i = 0; i < containerHomeList.Count; i++)
                array.SetValue(containerHomeList[i], arrayIndex + i);
        }

        /// <summary>
        /// Each home is cast with "as T", so entries that are not of type T end up as null in the
        /// array.
        /// </summary>
        public void CopyTo<I,T>(I[] array, int arrayIndex)
            where T: class, I
        {
            for (int i = 0; i < containerHomeList.Count; i++)
                array[arrayIndex + i] = containerHomeList[i] as T; 
        }

        /// <summary>
        /// Looks up the home rather than the name, then removes the name at the same index.
        /// </summary>
        public bool Remove(IContainerHome item)
        {
            bool result = false;
            int ind = containerHomeList.IndexOf(item);
            if (ind >= 0)
            {
                containerHomeList.RemoveAt(ind);
                containerNameList.RemoveAt(ind);
                result = true;
            }
            return result; 
        }

        #endregion

        #region IEnumerable<IContainerHome> Members

        IEnumerator<IContainerHome> IEnumerable<IContainerHome>.GetEnumerator()
        {
            return containerHomeList.GetEnumerator(); 
        }

        #endregion

        private Module module;
        /// <summary>
        /// Can hold null entries created by name-only Insert or Add.
        /// </summary>
        private List<IContainerHome> containerHomeList;
        private List<string> containerNameList;
    }

    /// <summary>
    /// Common interface for Autosar custom attributes, e. g. ADMIN-DATA, DOC-REVISIONS, etc.
    /// </summary>
    public abstract class CustomAttribute : ISynchronizable
    {
        /// <summary>
        /// The root stays null until Init is called, so until then reads and writes behave as in
        /// offline mode. The value stays empty.
        /// </summary>
        protected CustomAttribute(string initialName)
        {
            attributeName = attributeShadowName = initialName; 
        }

        /// <summary>
        /// After this call, property access follows the root module's CurrentOperationMode, and
        /// changes are reported to it.
        /// </summary>
        public void Init(Module root)
        {
            this.root = root; 
        }

        protected CustomAttribute(Module root, string attributeName, string attributeValue)
        {
            Init(root);
            this.attributeName = attributeShadowName = attributeName;
            this.attributeValue = attributeShadowValue = attributeValue;
        }

        protected CustomAttribute(ContainerBase container, string attributeName, string attributeValue)
        {
            // Takes the root from the owning container, so the attribute reports changes to that
            // container's module.
            Init(container.Root); 
            this.attributeName = attributeShadowName = attributeName;
            this.attributeValue = attributeShadowValue = attributeValue;
        }

        #region IApplyCancel Members

        /// <summary>
        /// Called if the modell is running offline. The modell able to notify children's of this
        /// method. Children's may accept a valid value.
        /// </summary>
        public void Apply()
        {
            // Commits pending shadow edits to the live copy.
            attributeName = attributeShadowName;
            attributeValue = attributeShadowValue;
        }

        /// <summary>
        /// Called if the modell is running offline. The modell able to notify children's of this
        /// method. Children's declined previous made value insertions and restores its last valid value.
        /// </summary>
        public void Cancel()
        {
            // Discards pending edits by copying the live values back into the shadow copy.
            attributeShadowName = attributeName; 
            attributeShadowValue = attributeValue;
        }

        #endregion

        #region ISynchronizable Members

        [System.ComponentModel.Browsable(false)]
        public string AttributeName
        {
            get
            {
                // Readers outside offline mode see the pending shadow value, so an edit is visible
                // before Apply.
                if ((root == null) || (root.CurrentOperationMode == EnumOperationModeType.Offline))
                    return attributeName;
                else
                    return attributeShadowName;
            }
            set
            {
                // The new value is compared against the shadow copy. Assigning the value that is
                // already pending does nothing and reports no change.
                if (!attributeShadowName.Equals(value))
                {
                    // With no root, or in offline mode, both copies are written at once, so no
                    // Apply is needed. Otherwise only the shadow changes until Apply.
                    if ((root == null) || (root.CurrentOperationMode == EnumOperationModeType.Offline))
                    {
                        attributeName = value;
                        attributeShadowName = value;
                    }
                    else
                        attributeShadowName = value; 
                    // Every real change is registered with the root in either mode, unless there
                    // is no root.
                    if (root != null)
                        root.AddChangedParameters(this);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string AttributeValue
        {
            get
            {
                if ((root == null) || (root.CurrentOperationMode == EnumOperationModeType.Offline))
                    return attributeValue;
                else
                    return attributeShadowValue; 
            }
            set
            {
                // For example, online with live "A": setting "B" makes the shadow "B", and the
                // getter returns "B" while live stays "A". Apply makes live "B", whereas Cancel
                // resets the shadow to "A".
                if (!attributeShadowValue.Equals(value))
                {
                    if ((root == null) || (root.CurrentOperationMode == EnumOperationModeType.Offline))
                    {
                        attributeShadowValue = value;
                        attributeValue = value; 
                    }
                    else
                        attributeShadowValue = value;
                    if (root != null)
                        root.AddChangedParameters(this); 
                }
            }
        }

        #endregion

        /// <summary>
        /// The displayed text follows the same mode rule as the AttributeName getter.
        /// </summary>
        public override string ToString()
        {
            return AttributeName; 
        }
        #region IEquatable<ISynchronizable> Members

        /// <summary>
        /// Equality here is decided only by comparing GetHashCode results.
        /// </summary>
        public bool Equals(ISynchronizable other)
        {
            return GetHashCode() == other.GetHashCode();
        }

        #endregion
        
        private Module root;

        /// <summary>
        /// All four strings start empty, so the setters' Equals calls have a receiver even before
        /// any constructor assignment.
        /// </summary>
        private string attributeName = string.Empty;
        private string attributeShadowName = string.Empty;
        private string attributeValue = string.Empty;
        private string attributeShadowValue = string.Empty;
    }
}

using System;
using System.Collections.Generic;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Manager of all modules.
    /// </summary>
    public class ModuleManager
    {
        /// <summary>
        /// Dictionary with module name as key and the reference addresses of all module. This 
        /// table is used for all reference handling.
        /// </summary>
        private Dictionary<string, List<string>> refTable;
        /// <summary>
        /// list with all modules available in a <see cref="ModuleManager"/>.
        /// </summary>
        private Dictionary<string, Module> modules;
        /// <summary>
        /// dictionary with reference name variable pairs
        /// </summary>
        private Dictionary<string, object> instanceRefTable;
        /// <summary>
        /// ref resolver for external references.
        /// </summary>
        private IModuleManagerExternalRefResolver externalRefResolver;
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleManager"/> class without external ref resolver.
        /// </summary>
        public ModuleManager()
        {
            // This constructor leaves externalRefResolver null, so GetRefTargetObjects then
            // answers every definition reference from refTable, including ones that do not belong
            // to the module.
            this.modules = new Dictionary<string, Module>();
            this.refTable = new Dictionary<string, List<string>>();
            this.instanceRefTable = new Dictionary<string, object>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleManager"/> class with an external ref resolver.
        /// </summary>
        /// <param name="externalRefResolver">External reference resolver.</param>
        public ModuleManager(IModuleManagerExternalRefResolver externalRefResolver)
        {
            // The resolver is consulted only for definition references that start with neither the
            // module's refined definition nor its own definition reference.
            this.externalRefResolver = externalRefResolver;
            this.modules = new Dictionary<string, Module>();
            this.refTable = new Dictionary<string, List<string>>();
            this.instanceRefTable = new Dictionary<string, object>();
        }

        /// <summary>
        /// Gets all modules of this <see cref="ModuleManager"/> object.
        /// </summary>
        /// <returns>An array with all modules.</returns>
        public Module[] GetAllModules()
        {
            // The values are copied into a new array, so callers may add, rename or remove modules
            // while walking the result.
            return new List<Module>(this.modules.Values).ToArray();
        }

        /// <summary>
        /// Renaming a module name.
        /// </summary>
        /// <param name="module">module</param>
        public string RenameModule(Module module)
        {
            // The lookup is by object, not by name, because module.QualifiedName may already hold
            // the new name. An empty old key counts as "not registered".
            string oldKey = string.Empty;
            foreach (KeyValuePair<string, Module> pair in this.modules)
            {
                if (pair.Value == module)
                {
                    oldKey = pair.Key;
                    break;
                }
            }
            if (string.IsNullOrEmpty(oldKey))
            {
                // For a module that is not registered, nothing changes. Both paths return an empty
                // string.
                return string.Empty;
            }
            else
            {
                string key = module.QualifiedName;
                // If the name is unchanged, neither table is touched.
                if (oldKey != key)
                {
                    // The old entry is removed before the clash check, so the module's own old key
                    // never counts as taken.
                    this.modules.Remove(oldKey);
                    if (this.modules.ContainsKey(key))
                    {
                        // key is already taken on other position, so rename own key and get the new key
                        module.QualifiedName = CreateUnifiedName(this.modules.Keys, key);
                        key = module.QualifiedName;
                    }
                    this.modules.Add(key, module);

                    // refTable is keyed by lowercased definition reference. Each list holds the
                    // referencing names, which are paths below module keys.
                    IEnumerable<string> keyList = this.refTable.Keys;
                    // refTable might be changed, so we should not run over the values and change the
                    // key names at the same time
                    // first collect entries and then update the keys in refTable
                    Dictionary<string, List<string>> affectedItems = new Dictionary<string, List<string>>();
                    foreach (string mainKey in keyList)
                    {
                        foreach (string subKey in this.refTable[mainKey])
                        {
                            // The "/" guard keeps a module "Mod1" from matching names under
                            // "Mod10/".
                            if (subKey == oldKey || subKey.StartsWith(oldKey + "/"))
                            {
                                if (!affectedItems.ContainsKey(mainKey))
                                {
                                    affectedItems.Add(mainKey, new List<string>());
                                }
                                affectedItems[mainKey].Add(subKey);
                            }
                        }
                    }
                    foreach (string mainKey in affectedItems.Keys)
                    {
                        foreach (string subKey in affectedItems[mainKey])
                        {
                            // Only the old key prefix is replaced, so "A/X/c" becomes "A/Y/c" when
                            // "A/X" is renamed to "A/Y". RenameRefTableItem also rewrites every
                            // REF parameter equal to the exact old name.
                            this.RenameRefTableItem(module,
                                mainKey,
                                subKey,
                                key + subKey.Substring(oldKey.Length));
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Add a module to this object.
        /// </summary>
        /// <param name="module">A new module to insert in this module manager.</param>
        /// <returns>true if the module has been added.</returns>
        public bool AddModule(Module module)
        {
            bool isOk = false;
            // This is a linear scan by value. A module that is already present returns false and
            // is left unchanged.
            if (!this.modules.ContainsValue(module))
            {
                string name = module.GetName();
                string key = module.QualifiedName;
                if (string.IsNullOrEmpty(name))
                {
                    // A nameless module takes its type name, which is also appended to
                    // QualifiedName to form the candidate key.
                    name = module.GetType().Name;
                    key += name;
                }
                key = CreateUnifiedName(this.modules.Keys, key);
                // The last path segment of the unique key becomes the module name, for example
                // "X/Can_1_" gives "Can_1_".
                name = key.Substring(key.LastIndexOf('/') + 1);
                module.SetName(name);
                // The entry is keyed by QualifiedName as read after SetName, not by the local key.
                this.modules.Add(module.QualifiedName, module);
                isOk = true;
            }
            return isOk;
        }

        /// <summary>
        /// Removes a module from this instance of <see cref="ModuleManager"/>.
        /// </summary>
        /// <param name="module">A module from this instance of <see cref="ModuleManager"/>.</param>
        /// <returns>if module could be removed successful.</returns>
        public bool RemoveModule(Module module)
        {
            bool result = false;
            // The module is found only under its current QualifiedName. One whose name changed
            // without RenameModule is not found, and the method returns false.
            if (modules.ContainsKey(module.QualifiedName))
            {
                modules.Remove(module.QualifiedName);
                // Builds the lowercased refTable key prefix. When a refined definition exists, the
                // module's definition prefix is swapped for it, as in AddNewRefTableItem.
                string definitionRef = module.DefinitionReference.ToLower();
                if (!string.IsNullOrEmpty(module.RefinedModuleDefinition))
                {
                    string moddefPart = definitionRef.Remove(0, module.DefinitionReference.Length);
                    definitionRef = module.RefinedModuleDefinition + moddefPart;
                }
                definitionRef = definitionRef.ToLower();
                // Only list contents change inside this loop, never keys. Items are collected
                // first so that no list is modified during its own enumeration.
                foreach (string key in refTable.Keys)
                {
                    List<string> removeItems = new List<string>();
                    if (key.StartsWith(definitionRef))
                    {
                        foreach (string item in refTable[key])
                        {
                            // Only names below "QualifiedName/" are removed. An entry equal to the
                            // module key itself stays.
                            if (item.StartsWith(module.QualifiedName + "/"))
                            {
                                removeItems.Add(item);
                            }
                        }
                    }
                    // but we need to remove at module state! problem maybe with references to
                    // another module...
                    foreach (string itemForRemove in removeItems)
                    {
                        refTable[key].Remove(itemForRemove);
                    }
                }
                result = true;
            }
            return result;
        }

        public Module GetModule(string name)
        {
            // An unknown name throws KeyNotFoundException. Use ContainsModule first.
            return modules[name];
        }

        /// <summary>
        /// Check if a module named moduleName is available in this <see cref="ModuleManager"/> object.
        /// </summary>
        /// <param name="moduleName">The module Name that will be proven.</param>
        /// <returns>true if module of moduleName is available.</returns>
        public bool ContainsModule(string moduleName)
        {
            return modules.ContainsKey(moduleName);
        }

        /// <summary>
        /// Check if a module is available by name in this <see cref="ModuleManager"/> object.
        /// </summary>
        /// <param name="module">A module object that will be proven.</param>
        /// <returns>true if module is available.</returns>
        public bool ContainsModule(Module module)
        {
            return modules.ContainsKey(module.QualifiedName);
        }

        /// <summary>
        /// add a container to reference table.
        /// </summary>
        /// <param name="module">The module, in which the container should be added to ref table.</param>
        /// <param name="definitionRef">definition reference name</param>
        /// <param name="name">name of the container</param>
        public void AddNewRefTableItem(Module module, string definitionRef, string name)
        {
            // An empty definition reference or name is ignored without error.
            if (string.IsNullOrEmpty(definitionRef) || string.IsNullOrEmpty(name))
            {
                return;
            }

            // check if references of refined module definition are available and replace
            // if necessary:
            if (!string.IsNullOrEmpty(module.RefinedModuleDefinition) && !definitionRef.StartsWith(module.RefinedModuleDefinition, StringComparison.OrdinalIgnoreCase))
            {
                // This needs definitionRef to be at least as long as module.DefinitionReference,
                // otherwise Remove throws. Its first DefinitionReference.Length characters are
                // replaced by RefinedModuleDefinition.
                string moddefPart = definitionRef.Remove(0, module.DefinitionReference.Length);
                definitionRef = module.RefinedModuleDefinition + moddefPart;
            }

            // Keys are always lowercased, so key lookup is case-insensitive. Names keep their case
            // and are deduplicated case-sensitively.
            if (!this.refTable.ContainsKey(definitionRef.ToLower()))
            {
                List<string> list = new List<string>();
                if (!list.Contains(name))
                {
                    list.Add(name);
                }
                this.refTable.Add(definitionRef.ToLower(), list);
            }
            else
            {
                List<string> list = refTable[definitionRef.ToLower()];
                if (list != null)
                {
                    if (!list.Contains(name))
                    {
                        list.Add(name);
                        this.refTable[definitionRef.ToLower()] = list;
                    }
                }
            }
        }

        /// <summary>
        /// Remove container from table.
        /// </summary>
        /// <param name="module">The module, in which the container should be removed from ref table.</param>
        /// <param name="definitionRef">definition reference name</param>
        /// <param name="name">name of the container</param>
        public void RemoveRefTableItem(Module module, string definitionRef, string name)
        {
            if (string.IsNullOrEmpty(definitionRef) || string.IsNullOrEmpty(name))
            {
                return;
            }

            // check if references of refined module definition are available and replace
            // if necessary:
            if (!string.IsNullOrEmpty(module.RefinedModuleDefinition) && !definitionRef.StartsWith(module.RefinedModuleDefinition, StringComparison.OrdinalIgnoreCase))
            {
                string moddefPart = definitionRef.Remove(0, module.DefinitionReference.Length);
                definitionRef = module.RefinedModuleDefinition + moddefPart;
            }
            // This uses the same normalisation as AddNewRefTableItem, so a removal hits the key
            // the add produced. A list left empty stays in the table.
            string key = definitionRef.ToLower();
            if (this.refTable.ContainsKey(key) && this.refTable[key].Contains(name))
            {
                refTable[key].Remove(name);
            }
        }

        public void RenameRefTableItem(Module module, string definitionRef, string oldName, string newName)
        {
            // Applies remove then add for the table entry. After that, every container of every
            // module is scanned by reflection for REF values equal to oldName.
            RemoveRefTableItem(module, definitionRef, oldName);

            AddNewRefTableItem(module, definitionRef, newName);

            foreach (Module mod in this.modules.Values)
            {
                Dictionary<string, IContainerHome> containers = mod.GetAllModuleContainers();
                foreach (IContainerHome item in containers.Values)
                {
                    System.Reflection.PropertyInfo[] pi = item.GetType().GetProperties();
                    foreach (System.Reflection.PropertyInfo prop in pi)
                    {
                        object[] attributes = prop.GetCustomAttributes(typeof(ParameterTypeAttribute), false);
                        // Only properties that carry exactly one ParameterTypeAttribute are
                        // examined.
                        if (attributes != null && attributes.Length == 1)
                        {
                            ParameterTypeAttribute pDef = attributes[0] as ParameterTypeAttribute;
                            if (pDef.ParameterType == EnumParameterType.REF)
                            {
                                if (prop.PropertyType.IsGenericType)
                                {
                                    // Generic REF properties are treated as parameter lists.
                                    // Entries match by object.Equals, so only an exact,
                                    // case-sensitive equal value is replaced.
                                    IParametersInternal ml = prop.GetValue(item, null) as IParametersInternal;
                                    if (ml != null)
                                    {
                                        foreach (ParameterBase p in ml.GetParameterValues())
                                        {
                                            object val = p.GetParameterValue();
                                            if (object.Equals(val, oldName))
                                            {
                                                p.SetParameterValue(newName);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    object val = prop.GetValue(item, null);
                                    if (val != null && string.Equals(val.ToString(), oldName))
                                    {
                                        // Writes newName as a string, so the property must accept
                                        // a string value.
                                        prop.SetValue(item, newName, null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get all references to the source referenceFrom from this module.
        /// </summary>
        /// <param name="module">The module the reference belongs to.</param>
        /// <param name="definitionRef">definition reference name</param>
        /// <returns>The list of destination references.</returns>
        public List<string> GetRefTargetObjects(IModule module, string definitionRef)
        {
            // A non-Module IModule becomes null here, and the overload then throws
            // NullReferenceException.
            return GetRefTargetObjects(module as Module, definitionRef);
        }

        public List<string> GetRefTargetObjects(Module module, string definitionRef)
        {
            List<string> referenceList = new List<string>();
            // first check reference is internal or external
            // internal reference: module.DefinitionReference is similar to DefinitionReference
            // or module.RefinedModuleDefinition is similar to DefinitionReference
            bool internalReference = false;
            // This prefix test is case-sensitive, while the later refTable lookup is
            // case-insensitive.
            if (!string.IsNullOrEmpty(module.RefinedModuleDefinition) && definitionRef.StartsWith(module.RefinedModuleDefinition, StringComparison.InvariantCulture))
            {
                internalReference = true;
            }
            else if (definitionRef.StartsWith(module.DefinitionReference, StringComparison.InvariantCulture))
            {
                internalReference = true;
            }

            if (internalReference || this.externalRefResolver == null)
            {
                string compValue = definitionRef.ToLower();
                if (refTable.ContainsKey(compValue))
                {
                    // A copy is returned, so callers may change it without touching refTable.
                    referenceList.AddRange(refTable[compValue]);
                }
            }
            else
            {
                List<string> externalRefList = this.externalRefResolver.GetDestinationReferences(definitionRef);
                // A null result from the resolver yields an empty list.
                if (externalRefList != null)
                {
                    referenceList.AddRange(externalRefList);
                }
            }
            return referenceList;
        }

        public object GetReferenceTarget(string reference)
        {
            Module[] allmodules = this.GetAllModules();

            // The first module in dictionary order that matches wins. An exact match returns the
            // module itself, and a path below it is delegated to that module. null means no module
            // matched.
            for (int i = 0; i < allmodules.Length; i++)
            {
                string moduleQN = allmodules[i].QualifiedName;
                if (moduleQN == reference)
                {
                    return allmodules[i];
                }
                else if (reference.StartsWith(moduleQN + "/"))
                {
                    return allmodules[i].GetReferenceTarget(reference);
                }
            }

            return null;
        }

        /// <summary>
        /// Creates a uniquefied name, if there is a conflict with other names.
        /// </summary>
        /// <param name="listOfNames">The collection with all names to check.</param>
        /// <param name="name">The name to verify.</param>
        /// <returns>Return a uniquefied name.</returns>
        public static string CreateUnifiedName(ICollection<string> listOfNames, string name)
        {
            // The base name is reused each round. If "Can" and "Can_1_" are both taken, the result
            // is "Can_2_". A free name is returned unchanged.
            int num = 0;
            string uName = name;
            while (listOfNames.Contains(uName))
            {
                uName = name + "_" + ++num + "_";
            }
            return uName;
        }

        /// <summary>
        /// get instance by the reference value "qualifiedName"
        /// </summary>
        /// <param name="qualifiedName">string name of container</param>
        /// <returns>The instance that corresponds to the reference.</returns>
        public object GetRefTargetObject(string qualifiedName)
        {
            object target = null;
            if (!string.IsNullOrEmpty(qualifiedName))
            {
                // Returns null for an empty name or an unknown name.
                this.instanceRefTable.TryGetValue(qualifiedName, out target);
            }
            return target;
        }

        /// <summary>
        /// add instance to container
        /// </summary>
        /// <param name="qualifiedName">string name of container</param>
        /// <param name="targetObject">instance of target</param>
        public void AddInstanceRefTargetObject(string qualifiedName, object targetObject)
        {
            if (!string.IsNullOrEmpty(qualifiedName))
            {
                // Adds or overwrites the entry. null targets are stored as well.
                if (!instanceRefTable.ContainsKey(qualifiedName))
                {
                    this.instanceRefTable.Add(qualifiedName, targetObject);
                }
                else
                {
                    this.instanceRefTable[qualifiedName] = targetObject;
                }
            }
        }
    }
}

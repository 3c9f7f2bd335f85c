using System;
using System.Collections.Generic;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Module class that implements the <see cref="IContainerHome"/>, <see cref="IContainerSource"/>, 
    /// <see cref="IApplyCancel"/>, <see cref="IUserAttributeProvider"/> and <see cref="IModule"/> interfaces.
    /// </summary>
    public abstract class Module : IContainerHome, IContainerSource, IApplyCancel, IUserAttributeProvider, IModule
    {
        /// <summary>
        /// Delegate for the ModuleChanged event.
        /// </summary>
        private ModuleChangedEventHandler ModuleChangedReceiver;
        /// <summary>
        /// Receiver for the ParameterChanged event.
        /// </summary>
        private ParameterChangedEventHandler ParameterChangedReceiver;
        /// <summary>
        /// Container list for all module containers.
        /// </summary>
        private List<IContainerHome> containers;
        /// <summary>
        /// Module manager object.
        /// </summary>
        private ModuleManager moduleManager;
        /// <summary>
        /// Module name identifier.
        /// </summary>
        private string name;
        /// <summary>
        /// Module description text.
        /// </summary>
        private string description;
        /// <summary>
        /// Import/export result.
        /// </summary>
        private ImportExportResult importExportResult;
        /// <summary>
        /// all containers in module according to qualifiedName
        /// </summary>
        private Dictionary<string, IContainerHome> allModuleContainers;
        /// <summary>
        /// changed containers.
        /// </summary>
        private List<IApplyCancel> changedContainers;
        /// <summary>
        /// changed parameters in container.
        /// </summary>
        private List<IApplyCancel> changedParameters;
        /// <summary>
        /// Module configuration variant.
        /// </summary>
        private EnumModuleSupportedConfigVariants configurationVariant = EnumModuleSupportedConfigVariants.VARIANT_PRE_COMPILE;
        /// <summary>
        /// list of user attributes
        /// </summary>
        private ApplyCancelList<CustomFileAttribute> customFileAttributes;
        /// <summary>
        /// list of user string attributes
        /// </summary>
        private ApplyCancelList<CustomStringAttribute> customStringAttributes;
        /// <summary>
        /// current operation mode
        /// </summary>
        private OperationMode operationMode;
        /// <summary>
        /// source guid
        /// </summary>
        private Guid sourceGuid;
        /// <summary>
        /// Author information
        /// </summary>
        private string author = string.Empty;
        /// <summary>
        /// Autosar Uuid
        /// </summary>
        private string autosarUuid = string.Empty;
        /// <summary>
        /// definition reference.
        /// </summary>
        private string definitionReference = string.Empty;
        /// <summary>
        /// refined module definition reference.
        /// </summary>
        private string refinedModuleDefinition = string.Empty;
        /// <summary>
        /// AR Path
        /// </summary>
        private string arPath = string.Empty;
        /// <summary>
        /// Qualified name identifier.
        /// </summary>
        private string qualifiedName = string.Empty;
        /// <summary>
        /// Xml namespace URI.
        /// </summary>
        private string namespaceURI = string.Empty;
        /// <summary>
        /// Xml schema instance namespace.
        /// </summary>
        private string schemaInstanceNamespace = string.Empty;
        /// <summary>
        /// Xml schema location.
        /// </summary>
        private string schemaLocation = string.Empty;
        /// <summary>
        /// Determines if the Module will be imported fully, without any omitted value.
        /// </summary>
        private bool fullImport = true;
        /// <summary>
        /// Field counter variable for changed operation start check.
        /// </summary>
        private int moduleChangedCounter;
        /// <summary>
        /// Module has been changed flag.
        /// </summary>
        private bool moduleHasChanged;

        /// <summary>
        /// Initializes a new instance of <see cref="Module"/> class with its own <see cref="ModuleManager"/> object.
        /// </summary>
        protected Module()
            : this((ModuleManager)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Module"/> class and adds this module to the <paramref name="moduleManager"/> list.
        /// </summary>
        /// <param name="moduleManager">A <see cref="ModuleManager"/> object.</param>
        /// <remarks>
        /// If <value>null</value> is passed to the constructor, then the new module will be added to its own <see cref="ModuleManager"/>
        /// object.
        /// </remarks>
        protected Module(ModuleManager moduleManager)
        {
            if (moduleManager == null)
            {
                this.moduleManager = new ModuleManager();
            }
            else
            {
                this.moduleManager = moduleManager;
            }
            this.containers = new List<IContainerHome>();
            this.allModuleContainers = new Dictionary<string, IContainerHome>();

            // AddModule receives the module before the change lists and custom attribute lists
            // below exist, so those fields are still null during that call.
            if (this.moduleManager != null)
            {
                this.moduleManager.AddModule(this);
            }
            this.changedContainers = new List<IApplyCancel>();
            this.changedParameters = new List<IApplyCancel>();
            this.customFileAttributes = new ApplyCancelList<CustomFileAttribute>(this);
            this.customStringAttributes = new ApplyCancelList<CustomStringAttribute>(this);
        }

        /// <summary>
        /// Gets or sets the source guid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Guid SourceGuid
        {
            get { return this.sourceGuid; }
            set { this.sourceGuid = value; }
        }

        /// <summary>
        /// Event that is raised when a module is apply-cancel relevant changed.
        /// </summary>
        public event ModuleChangedEventHandler ModuleChanged
        {
            add { this.ModuleChangedReceiver += value; }
            remove { this.ModuleChangedReceiver -= value; }
        }

        /// <summary>
        /// Event that is raised for each changed parameter or container of the module.
        /// </summary>
        public event ParameterChangedEventHandler ParameterChanged
        {
            add { this.ParameterChangedReceiver += value; }
            remove { this.ParameterChangedReceiver -= value; }
        }

        /// <summary>
        /// Gets a value indicating which kind of interface is implemented from a generated module.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public abstract Type ImplementedInterface { get; }
        
        /// <summary>
        /// Gets the operation mode.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public OperationMode CurrentOperationMode
        {
            get { return operationMode; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the module will be imported fully.
        /// </summary>
        /// <value><value>True</value> to determine a full import, otherwise <value>false</value>.</value>
        [System.ComponentModel.Browsable(false)]
        public bool FullImport
        {
            get { return fullImport; }
            set { fullImport = value; }
        }

        /// <summary>
        /// Enters the apply-cancel edit mode.
        /// </summary>
        public void EnterApplyCancelEditMode()
        {
            operationMode = OperationMode.APPLY_CANCEL;
        }

        /// <summary>
        /// Leaves the apply-cancel edit mode.
        /// </summary>
        /// <param name="applyNotCancel">
        /// If <c>true</c> then the apply mode will be active, otherwise the cancel mode is active.
        /// </param>
        public void LeaveApplyCancelEditMode(bool applyNotCancel)
        {
            // Apply or Cancel runs while the mode is still APPLY_CANCEL, so the queued items get
            // their own Apply or Cancel. If the mode were switched to NORMAL first, they would
            // only be reported.
            if (applyNotCancel == true)
            {
                this.Apply();
            }
            else
            {
                this.Cancel();
            }
            operationMode = OperationMode.NORMAL;
        }

        /// <summary>
        /// Is called at start of a module changed operation. Many atomic changed operations (operationCounter++) belongs 
        /// to one module changed operation.
        /// </summary>
        public void BeginModuleChangedOperation()
        {
            // Only the outermost Begin clears the changed flag, so changes recorded in nested
            // operations add up until the matching outermost End. Example: Begin, Begin, change,
            // End, End moves the counter 1, 2, 1, 0 and gives one event, at the last End.
            if (this.moduleChangedCounter == 0)
            {
                this.moduleHasChanged = false;
            }
            this.moduleChangedCounter++;
        }

        /// <summary>
        /// Is called at end of a module changed operation. Module changed operation means several changed operations
        /// are packed in this operation and all atomic changed operations gets only one user notification.
        /// </summary>
        public void EndModuleChangedOperation()
        {
            // Only the outermost End raises ModuleChanged, and it raises it once for all nested
            // changes, provided something changed and a receiver is attached. An End without a
            // matching Begin drives the counter to -1, which skips the raise; the counter is then
            // reset to 0 below.
            this.moduleChangedCounter--;
            if (this.moduleChangedCounter == 0)
            {
                // Without a receiver the flag stays set; the next outermost Begin clears it.
                if (this.ModuleChangedReceiver != null)
                {
                    if (moduleHasChanged == true)
                    {
                        ModuleChangedReceiver(this, new ModuleChangedArgs(this));
                        moduleHasChanged = false;
                    }
                }
            }

            if (this.moduleChangedCounter < 0)
            {
                this.moduleChangedCounter = 0;
            }
        }

        /// <summary>
        /// Adds a parameter to a changed container list ( This container source has changed a parameter so that
        /// the parameter is added to this container for apply-cancel edit mode.
        /// </summary>
        /// <param name="item">The changed container.</param>
        public void AddChangedContainers(IApplyCancel item)
        {
            // In apply-cancel mode every change is queued. In NORMAL mode a change is queued only
            // when someone listens, and it is then applied and reported at once. With no listener
            // nothing is recorded. An item is queued only once.
            if (this.CurrentOperationMode != OperationMode.NORMAL || this.CanNotifyChanges == true)
            {
                if (!this.changedContainers.Contains(item))
                {
                    this.changedContainers.Add(item);
                }
            }
            if (this.CurrentOperationMode == OperationMode.NORMAL && this.CanNotifyChanges == true)
            {
                this.Apply();
            }
        }

        public void RemoveChangedContainers(IApplyCancel item)
        {
            if (this.changedContainers.Contains(item))
            {
                this.changedContainers.Remove(item);
            }
        }

        public void AddChangedParameters(IApplyCancel item)
        {
            // Same rule as AddChangedContainers, applied to parameters.
            if (this.CurrentOperationMode != OperationMode.NORMAL || this.CanNotifyChanges == true)
            {
                if (!this.changedParameters.Contains(item))
                {
                    this.changedParameters.Add(item);
                }
            }
            if (this.CurrentOperationMode == OperationMode.NORMAL && this.CanNotifyChanges == true)
            {
                this.Apply();
            }
        }

        public void RemoveChangedParameters(IApplyCancel item)
        {
            if (this.changedParameters.Contains(item))
            {
                this.changedParameters.Remove(item);
            }
        }

        public void Apply()
        {
            // The Begin/End pair makes all notifications of this apply end in a single
            // ModuleChanged event, raised by the End call.
            this.BeginModuleChangedOperation();

            ApplyCancel(false);

            this.EndModuleChangedOperation();
        }

        public void Cancel()
        {
            BeginModuleChangedOperation();
            ApplyCancel(true);
            this.EndModuleChangedOperation();
        }

        internal void ApplyCancel(bool cancel)
        {
            // Containers are drained before parameters, so their ParameterChanged notifications
            // come first. The |= keeps a change recorded earlier in the same outer operation.
            moduleHasChanged |= ApplyCancelChangedContainers(cancel);
            moduleHasChanged |= ApplyCancelChangedParameters(cancel);

            // When called through Apply or Cancel the counter is at least 1 here, so the event is
            // left to EndModuleChangedOperation. It is raised here only when ApplyCancel runs
            // outside any module changed operation.
            if ((moduleChangedCounter == 0) && moduleHasChanged == true)
            {
                if (ModuleChangedReceiver != null)
                {
                    ModuleChangedReceiver(this, new ModuleChangedArgs(this));
                }
            }
        }

        internal bool ApplyCancelChangedContainers(bool cancel)
        {
            bool moduleContainerHasChanged = false;
            // Items are taken from the end, so the most recently queued one is handled first.
            // Count is read again on every pass, so items queued by an item's Apply or Cancel, or
            // by a ParameterChanged handler, are drained in this same call.
            while (this.changedContainers.Count > 0)
            {
                IApplyCancel changedContainer = changedContainers[changedContainers.Count - 1];
                if (changedContainer != null)
                {
                    // In NORMAL mode the change is already in effect and is only reported. The
                    // item's own Apply or Cancel runs only while the module is not in NORMAL mode.
                    if (this.CurrentOperationMode != OperationMode.NORMAL)
                    {
                        if (cancel == true)
                        {
                            changedContainer.Cancel();
                        }
                        else
                        {
                            changedContainer.Apply();
                        }
                    }
                    if (ParameterChangedReceiver != null)
                    {
                        // Handler exceptions are swallowed so that one failing subscriber cannot
                        // stop the rest of the list from being applied or cancelled and reported.
                        try
                        {
                            ParameterChangedReceiver(this, new ParameterChangedEventArgs(changedContainer));
                        }
                        catch
                        {
                            /* User may be incompetent */
                        }
                    }
                    moduleContainerHasChanged = true;
                    // The item's Apply or Cancel, or a handler, may already have removed it
                    // through RemoveChangedContainers, hence the check.
                    if (changedContainers.Contains(changedContainer))
                    {
                        this.changedContainers.Remove(changedContainer);
                    }
                }
            }

            changedContainers.Clear();

            return moduleContainerHasChanged;
        }

        internal bool ApplyCancelChangedParameters(bool cancel)
        {
            // This local shadows the field; ApplyCancel ORs the returned value into the field.
            bool moduleHasChanged = false;
            while (this.changedParameters.Count > 0)
            {
                // Same order and rules as for changed containers: last queued first, and items
                // added during the loop are handled in this call.
                IApplyCancel changedContainer = changedParameters[changedParameters.Count - 1];
                if (this.CurrentOperationMode != OperationMode.NORMAL)
                {
                    if (cancel == true)
                    {
                        changedContainer.Cancel();
                    }
                    else
                    {
                        changedContainer.Apply();
                    }
                }
                if (ParameterChangedReceiver != null)
                {
                    try
                    {
                        ParameterChangedReceiver(this, new ParameterChangedEventArgs(changedContainer));
                    }
                    catch 
                    {
                        /* User may be incompetent */
                    }
                }
                moduleHasChanged = true;
                if (changedParameters.Contains(changedContainer))
                {
                    this.changedParameters.Remove(changedContainer);
                }
            }

            changedParameters.Clear();

            return moduleHasChanged;
        }

        /// <summary>
        /// No changed operation must occur, because module itself is parent.
        /// </summary>
        /// <param name="parent">parent may be only null.</param>
        public void SetParent(IContainerHome parent)
        {
            // Only for internal use; no functionality should be added here
        }

        /// <summary>
        /// No changed operation must occur, because module itself is root.
        /// </summary>
        /// <param name="root">root may be only null or himself.</param>
        public void SetRoot(Module root)
        {
            // Only for internal use; no functionality should be added here
        }

        /// <summary>
        /// Check if name is unique in module.
        /// </summary>
        /// <param name="name">package name</param>
        public bool IsUniqueName(string name)
        {
            // A null or empty name is reported as not unique. Names are compared with keys made by
            // GetQualifiedName(true), so the argument must be in that form.
            if (string.IsNullOrEmpty(name) || this.allModuleContainers == null)
            {
                return false;
            }

            return !this.allModuleContainers.ContainsKey(name);
        }

        /// <summary>
        /// changes the name of the item inside the directory
        /// </summary>
        /// <param name="container">container</param>
        /// <param name="oldPathName">old qualified name</param>
        /// <returns>true if the item has been renamed</returns>
        internal bool ChangeItemName(ContainerBase container, string oldPathName)
        {
            if(string.IsNullOrEmpty(oldPathName) || this.allModuleContainers == null || container == null)
            {
                return false;
            }

            // The container must already carry its new name. The new key is read from it, while
            // oldPathName is the key it was indexed under.
            string path = container.GetQualifiedName(true); //new path

            // If the old key is not indexed, nothing changes, not even the reference table, and
            // false is returned.
            if (this.allModuleContainers.ContainsKey(oldPathName))
            {
                this.allModuleContainers.Remove(oldPathName);
                
                // An entry already stored under the new path is replaced by this container.
                if (this.allModuleContainers.ContainsKey(path))
                {
                    this.allModuleContainers.Remove(path);
                }

                this.allModuleContainers.Add(path, (IContainerHome)container);
                if (this.moduleManager != null)
                {
                    // Rebuilds the full reference under the old path by swapping the trailing new
                    // path for oldPathName. Example: "/A/B/C" with path "B/C" and oldPathName
                    // "B/X" gives pos 3 and "/A/B/X". The full reference must contain the new
                    // path; otherwise LastIndexOf returns -1 and Remove throws
                    // ArgumentOutOfRangeException.
                    string destinationRef = container.GetQualifiedName(false);
                    int pos = destinationRef.LastIndexOf(path);
                    string destinationRefNew = destinationRef.Remove(pos) + oldPathName;
                    this.moduleManager.RenameRefTableItem(this, container.DefinitionReference, destinationRefNew, destinationRef);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// adds the container to the total container list (all container in module).
        /// </summary>
        /// <param name="container">list of containers</param>
        internal void AddInTotalContainers(IContainerHome container)
        {
            // Multi-value containers are not indexed themselves; only ContainerBase items are. The
            // key is the qualified name at call time, so the container's name and place must be
            // set first. The first container added under a name keeps the key.
            ContainerBase containerAsContainer = container as ContainerBase;
            bool isPackage = container is IMultiValueContainer;

            if (containerAsContainer != null && isPackage == false)
            {
                string qualifiedName = containerAsContainer.GetQualifiedName(true);
                if (!this.allModuleContainers.ContainsKey(qualifiedName))
                {
                    this.allModuleContainers.Add(qualifiedName, container);
                }
            }
        }

        /// <summary>
        /// removes the container from total container list (all container in module).
        /// </summary>
        /// <param name="container">container</param>
        internal void RemoveInTotalContainers(IContainerHome container)
        {
            ContainerBase containerAsContainer = container as ContainerBase;
            bool isPackage = container is IMultiValueContainer;

            // The key is computed again from the current name, so this must run before the
            // container is renamed. Otherwise the entry stays under the old key.
            if (containerAsContainer != null && isPackage == false)
            {
                string qualifiedName = containerAsContainer.GetQualifiedName(true);
                if (this.allModuleContainers.ContainsKey(qualifiedName))
                {
                    this.allModuleContainers.Remove(qualifiedName);
                }
            }
        }

        /// <summary>
        /// returns the total container list (all container in module).
        /// </summary>
        /// <returns>list of containers</returns>
        internal Dictionary<string, IContainerHome> GetAllModuleContainers()
        {
            // Returns the live dictionary; changes made by the caller alter the module's index.
            return this.allModuleContainers;
        }

        public void AddContainer(IContainerHome container)
        {
            // A container already in the list is not added again and gets no new reference table
            // entry. It is still passed to the name index below, which keeps an existing key.
            if (!this.containers.Contains(container))
            {
                this.containers.Add(container);

                if (moduleManager != null)
                {
                    ContainerBase containerAsContainer = container as ContainerBase;
                    // Multi-value containers get no reference table entry, which matches their
                    // absence from the name index.
                    if (containerAsContainer != null && !(container is IMultiValueContainer))
                    {
                        moduleManager.AddNewRefTableItem(this, containerAsContainer.DefinitionReference, containerAsContainer.GetQualifiedName(false));
                    }
                }
            }
            
            this.AddInTotalContainers(container);
        }

        public void RemoveContainer(IContainerHome container)
        {
            // The index entry is removed even when the container was not a direct child.
            if (this.containers.Contains(container))
            {
                this.containers.Remove(container);
            }
            this.RemoveInTotalContainers(container);
        }

        public void SetName(string newName)
        {
            bool changed = false;
            
            // The first assignment, while name is still null, does not call RenameModule. Later
            // changes call it after the new name is stored. Setting the same name again does
            // nothing.
            if (name != null)
            {
                if (name != newName)
                {
                    name = newName;
                    changed = true;

                    if (this.moduleManager != null)
                    {
                        this.moduleManager.RenameModule(this);
                    }
                }
            }
            else
            {
                name = newName;
                changed = true;
            }

            // The event is raised only in NORMAL mode. At the outermost level, Begin clears the
            // changed flag, so End raises no second event. Inside an already open operation, the
            // event is still raised at once.
            if (changed && this.operationMode == OperationMode.NORMAL)
            {
                this.BeginModuleChangedOperation();
                if (ModuleChangedReceiver != null)
                {
                    ModuleChangedReceiver(this, new ModuleChangedArgs(this));
                }
                this.EndModuleChangedOperation();
            }
        }

        public string GetName()
        {
            return name;
        }

        public ModuleManager GetModuleManager()
        {
            return moduleManager;
        }

        public string[] GetConfigVariants()
        {
            List<string> configVariantList = new List<string>();
            // Only attributes declared on the concrete module type are read, because inherit is
            // false. With none, an empty array is returned.
            SupportedConfigVariantAttribute[] attributes = (SupportedConfigVariantAttribute[])this.GetType().GetCustomAttributes(typeof(SupportedConfigVariantAttribute), false);
            foreach (SupportedConfigVariantAttribute attribute in attributes)
            {
                configVariantList.Add(attribute.ConfigVariant);
            }
            return configVariantList.ToArray();
        }

        public object GetReferenceTarget(string reference)
        {
            object target = null;

            if (!string.IsNullOrEmpty(reference))
            {
                // Lookup order: this module itself, then its own containers, then the manager's
                // reference table, then every module of the manager. A null or empty reference
                // gives null.
                if (this.Root.QualifiedName == reference)
                {
                    target = this.Root;
                }
                else if (reference.StartsWith(this.Root.QualifiedName + "/"))
                {
                    // The prefix check includes the "/" so that a module "/ECUC/Can" does not
                    // claim "/ECUC/CanIf/x".
                    target = this.Root.GetContainerByRef(reference, this.Root.Containers);
                }
                else
                {
                    ModuleManager mgr = this.GetModuleManager();
                    target = mgr.GetRefTargetObject(reference);
                    if (target == null)
                    {
                        Module[] allmodules = mgr.GetAllModules();

                        foreach (Module module in allmodules)
                        {
                            if (module.QualifiedName == reference)
                            {
                                target = module;
                                break;
                            }
                            else if (reference.StartsWith(module.QualifiedName + "/"))
                            {
                                // The first module whose name prefixes the reference ends the
                                // search, even when none of its containers matches; the result is
                                // then null.
                                target = module.GetContainerByRef(reference, module.Containers);
                                break;
                            }
                        }
                    }
                }
            }

            return target;
        }

        /// <summary>
        /// returns the container, which is referenced by paramter reference.
        /// </summary>
        /// <param name="reference">reference to a container</param>
        /// <param name="containers">containers list</param>
        /// <returns>container object</returns>
        internal IContainerHome GetContainerByRef(string reference, IContainerHome[] containers)
        {
            IContainerHome container = null;
            foreach (IContainerHome childContainer in containers)
            {
                // Multi-value containers are passed through. Their children are searched without
                // comparing the container's own name, and empty ones are skipped.
                if (childContainer is IMultiValueContainer)
                {
                    if (childContainer.Containers.Length == 0)
                    {
                        continue;
                    }
                    container = GetContainerByRef(reference, childContainer.Containers);
                }
                else
                {
                    string containerRef = childContainer.ToString();
                    if (reference == containerRef)
                    {
                        container = childContainer;
                    }
                    else if (reference.StartsWith(containerRef))
                    {
                        // This prefix test has no "/", so for "A/B1/x" a child "A/B" also matches.
                        // A failed descent leaves container null, and the loop goes on with the
                        // next child.
                        container = GetContainerByRef(reference, childContainer.Containers);
                    }
                }
                if (container != null)
                {
                    break;
                }
            }
            return container;
        }

        public override string ToString()
        {
            return this.QualifiedName;
        }
        
        
        // ---------------------------------------------------------
        // Properties
        // ---------------------------------------------------------

        [System.ComponentModel.Browsable(false)]
        public Module Root
        {
            // A module is its own root and has no parent.
            get { return this; }
        }

        [System.ComponentModel.Browsable(false)]
        public bool CanNotifyChanges
        {
            // True while anyone subscribes to either event. In NORMAL mode, changes are recorded
            // and applied only then.
            get { return (this.ModuleChangedReceiver != null || this.ParameterChangedReceiver != null); }
        }

        [System.ComponentModel.Browsable(false)]
        public IContainerHome Parent
        {
            get { return null; }
        }

        [System.ComponentModel.Browsable(false)]
        public IContainerHome[] Containers
        {
            // Returns a copy, so callers cannot alter the module's list through it.
            get { return containers.ToArray(); }
        }

        [System.ComponentModel.Browsable(false)]
        public string QualifiedName
        {
            get
            {
                // An explicit qualified name wins, then ARPath, then "/ECUC/" plus the module
                // name. For example, the name "Can" gives "/ECUC/Can".
                return CreateQualifiedName(name);
            }

            set
            {
                // Compares with the stored field, not with the value the getter computes from
                // ARPath or the name.
                if (qualifiedName != value)
                {
                    this.qualifiedName = value;
                    // The module name becomes the last segment, so "/ECUC/Can" sets the name
                    // "Can"; a trailing "/" leaves it empty. Unlike SetName, this raises no
                    // ModuleChanged event.
                    string[] parts = this.qualifiedName.Split('/');
                    this.name = parts[parts.Length - 1];

                    if (this.moduleManager != null)
                    {
                        this.moduleManager.RenameModule(this);
                    }
                }
            }
        }

        /// <summary>
        /// Create a qualified name using the module name.
        /// </summary>
        /// <param name="moduleName">The name of a module.</param>
        /// <returns>A qualified name string.</returns>
        public string CreateQualifiedName(string moduleName)
        {
            if (string.IsNullOrEmpty(qualifiedName))
            {
                if (!string.IsNullOrEmpty(arPath))
                {
                    return arPath;
                }
                return "/ECUC/" + moduleName;
            }
            return qualifiedName;
        }

        /// <summary>
        /// Gets the element path, uniquely identifying an element within the AUTOSAR model.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ARPath
        {
            get
            {
                return arPath;
            }

            set
            {
                // ARPath feeds the qualified name when none is set explicitly, so the manager is
                // told of the rename.
                if (this.arPath != value)
                {
                    this.arPath = value;
                    if (this.moduleManager != null)
                    {
                        this.moduleManager.RenameModule(this);
                    }
                }
            }
        }

        [System.ComponentModel.Description("Custom String Attributes.")]
        [System.ComponentModel.Category(" Advanced")]
        [System.ComponentModel.Editor(typeof(torneTec.Common.EcuConfigBaseServices.Presentation.CollectionItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        public ApplyCancelList<CustomStringAttribute> CustomStringAttributes
        {
            get
            {
                return customStringAttributes;
            }
        }

        [System.ComponentModel.Category(" Advanced")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Specifies the ConfigurationVariant used for this ModuleConfiguration.")]
        public EnumModuleSupportedConfigVariants ConfigurationVariant
        {
            get { return configurationVariant; }
            set { configurationVariant = value; }
        }

        [System.ComponentModel.Description("Custom File Attributes.")]
        [System.ComponentModel.Category(" Advanced")]
        [System.ComponentModel.Editor(typeof(torneTec.Common.EcuConfigBaseServices.Presentation.CollectionItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        public ApplyCancelList<CustomFileAttribute> CustomFileAttributes
        {
            get
            {
                return customFileAttributes;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category(" Advanced")]
        [System.ComponentModel.Description("Represents a brief description.")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        
        [System.ComponentModel.Description("Represents the author name.")]
        [System.ComponentModel.Category(" Advanced")]
        [System.ComponentModel.Browsable(true)]
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category(" Advanced")]
        [System.ComponentModel.Description("Represents the AUTOSAR UUID.")]
        [System.ComponentModel.ReadOnly(true)]        
        public string AutosarUuid
        {
            get { return autosarUuid; }
            set { autosarUuid = value; }
        }

        /// <summary>
        /// Vendor specific implementation reference.
        /// </summary>
        public string ImplementationRef
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Reference of the Module Definition.")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Module")]
        public string DefinitionReference
        {
            get { return definitionReference; }
            set { definitionReference = value; }
        }

        [System.ComponentModel.Category("Module")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Optional reference from the Vendor Specific Module Definition to the Standardized Module Definition it refines.")]
        public string RefinedModuleDefinition
        {
            get { return refinedModuleDefinition; }
            set { refinedModuleDefinition = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public ImportExportResult ImportExportResult
        {
            get { return importExportResult; }
            set { importExportResult = value; }
        }

        /// <summary>
        /// Gets or sets the namespace URI.
        /// </summary>
        [System.ComponentModel.Category("Module")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        public string NamespaceURI
        {
            get { return namespaceURI; }
            set { namespaceURI = value; }
        }

        /// <summary>
        /// Gets or sets the schema instance namespace.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SchemaInstanceNamespace
        {
            get { return schemaInstanceNamespace; }
            set { schemaInstanceNamespace = value; }
        }

        /// <summary>
        /// Gets or sets the schema location.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SchemaLocation
        {
            get { return schemaLocation; }
            set { schemaLocation = value; }
        }
    }

}

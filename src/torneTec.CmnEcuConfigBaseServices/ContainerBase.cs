using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using torneTec.Common.EcuConfigBaseServices.Presentation;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// The base class for all containers.
  /// </summary>
  public class ContainerBase : IContainerHome, IContainerSource, IApplyCancel,
    IUserAttributeProvider, System.ComponentModel.ICustomTypeDescriptor
  {
    #region private fields
    /// <summary>
    /// The parent container.
    /// </summary>
    protected IContainerHome parent;

    /// <summary>
    /// Reference to the root container within the whole hierarchical structure.
    /// </summary>
    protected Module root;

    /// <summary>
    ///Name of the actual container.
    /// </summary>
    private string name = string.Empty;

    /// <summary>
    ///Temporary name of the actual container to handle name changes which can
    ///be undone.
    /// </summary>
    private string tempName = string.Empty;

    /// <summary>
    ///Description string of all containers.
    /// </summary>
    private string description = string.Empty;

    /// <summary>
    ///Temporary description string to handle changes which can
    ///be undone.
    /// </summary>
    private string tempDescription = string.Empty;

    ///<summary>
    ///Author of the container
    /// </summary>
    private string author = string.Empty;

    /// <summary>
    ///Unique id of the container corresponding to the auto id in the xml file.
    /// </summary>
    private Guid sourceGuid;

    /// <summary>
    /// AUTOSAR UUID of the autosar instance.
    /// </summary>
    private string autosarUuid = string.Empty;

    #endregion
    /// <summary>
    /// Stores the sub containers of the actual container.
    /// </summary>
    private ContainerList subContainers;

    /// <summary>
    /// Temporary list of sub containers to handle changes which can be undone.
    /// </summary>
    private ContainerList tempSubContainers;

    /// <summary>
    /// List of custom file attributes.
    /// </summary>
    
    protected ApplyCancelList<CustomFileAttribute> customFileAttributes;

    /// <summary>
    /// List of custom string attributes.
    /// </summary>
    protected ApplyCancelList<CustomStringAttribute> customStringAttributes;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parentContainer">Reference to the parent container</param>
    public ContainerBase(IContainerHome parentContainer)
      : this() 
    {
      // The parameterless constructor has already run with root still null, so both attribute
      // lists are created again here with the parent's root.
      parent = parentContainer;
      // Without a parent there is no root; names, descriptions and sub-containers are then written
      // directly and no change is reported.
      root = parentContainer != null ? parentContainer.Root : null;
      customFileAttributes = new ApplyCancelList<CustomFileAttribute>(root);
      customStringAttributes = new ApplyCancelList<CustomStringAttribute>(root);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public ContainerBase()
    {
      subContainers = new ContainerList(root);
      customFileAttributes = new ApplyCancelList<CustomFileAttribute>(root);
      customStringAttributes = new ApplyCancelList<CustomStringAttribute>(root);
    }

    /// <summary>
    ///  Performs the apply functions for all items.  
    /// </summary>
    public void Apply()
    {
      // Order matters: containers missing from the pending list are unregistered from the root
      // first, then the pending list becomes the committed one, and only then are children
      // applied, so newly added children are applied too.
      IList<IContainerHome> containers = null;
      if (tempSubContainers != null)
      {
        containers = subContainers;
        foreach (IContainerHome container in containers)
        {
          if (tempSubContainers == null || !tempSubContainers.Contains(container))
          {
            if (container.Root != null)
            {
              container.Root.RemoveInTotalContainers(container);
            }
          }
        }
        // The committed list is a fresh copy and the pending list is dropped, so the next edit
        // outside Experiment mode starts a new shadow from it.
        subContainers = new ContainerList(root, tempSubContainers);
        tempSubContainers = null;
      }
      containers = subContainers;
      foreach (IContainerHome container in containers)
      {
        container.Apply();
      }

      // Loop here and search for ApplyCancel items.
      FieldInfo[] childItems = GetType().GetFields(
       BindingFlags.Instance | BindingFlags.NonPublic);
      // GetFields with NonPublic returns the private fields of the runtime type and the protected
      // or internal fields of its base classes, but not private fields declared in a base class,
      // so parameters held there are not reached by this loop.
      foreach (FieldInfo childItem in childItems)
      {
        IApplyCancel isApplyCancel = childItem.GetValue(this) as IApplyCancel;
        // Only ParameterBase fields are handled here; the attribute lists are applied explicitly
        // below.
        if (isApplyCancel != null && isApplyCancel is ParameterBase)
        {
          isApplyCancel.Apply();
        }
      }

      customFileAttributes.Apply();
      customStringAttributes.Apply();

      // An empty temporary name means no rename is pending.
      if (!string.IsNullOrEmpty(tempName))
      {
        name = tempName;
        tempName = string.Empty;
      }
      // An empty pending description is treated as no change.
      if (!string.IsNullOrEmpty(tempDescription))
        description = tempDescription;
    }

    /// <summary>
    /// Performs the cancel functions for all parameters.
    /// </summary>
    public void Cancel()
    {
      // Containers found only in the pending list were added since the last Apply and are
      // unregistered from the root; the committed list is left as it was.
      IList<IContainerHome> containers = null;
      if (tempSubContainers != null)
      {
        containers = tempSubContainers;
        foreach (IContainerHome container in containers)
        {
          if (subContainers == null || !subContainers.Contains(container))
          {
            if (container.Root != null)
            {
              container.Root.RemoveInTotalContainers(container);
            }
          }
        }
      }
      // Only committed children are cancelled; children that were only pending are dropped without
      // a call.
      containers = subContainers;
      foreach (IContainerHome container in containers)
      {
        container.Cancel();
      }

      // Loop here and search for ApplyCancel items.
      FieldInfo[] childItems = GetType().GetFields(
        BindingFlags.Instance | BindingFlags.NonPublic);
      foreach (FieldInfo childItem in childItems)
      {
        IApplyCancel isApplyCancel = childItem.GetValue(this) as IApplyCancel;
        if (isApplyCancel != null && isApplyCancel is ParameterBase)
        {
          isApplyCancel.Cancel();
        }
      }

      customFileAttributes.Cancel();
      customStringAttributes.Cancel();
      tempSubContainers = null;
      // GetFocusedDescription treats null like empty, as no pending description.
      tempDescription = null;

      if (!string.IsNullOrEmpty(tempName))
      {
        
        if (!string.Equals(tempName, name))
        {
          // The path is read while tempName still holds the pending name, so the root receives the
          // path being undone; clearing tempName first would give the committed path instead.
          string oldName = GetQualifiedName(true);
          tempName = string.Empty;
          if (root != null)
            root.ChangeItemName(this, oldName);
        }
      }
    }

    /// <summary>
    /// Adds a container to the parent container.
    /// </summary>
    /// <param name="container">The container to be added.</param>
    public void AddContainer(IContainerHome container)
    {
      // Goes through the focused list, so outside Experiment mode the addition stays pending until
      // Apply.
      SubContainers.Add(container);
      NotifyChanges();
    }
    /// <summary>
    /// Removes a container from the parent container.
    /// </summary>
    /// <param name="container">The container to be removed.</param>
    public void RemoveContainer(IContainerHome container)
    {
      SubContainers.Remove(container);
      NotifyChanges();
    }

    /// <summary>
    /// 	Gets or sets a GUID of the element.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Guid SourceGuid
    {
      get
      {
        return sourceGuid;
      }
      set
      {
        sourceGuid = value;
      }
    }
    /// <summary>
    /// 	Gets the containers.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public IContainerHome[] Containers
    {
      get
      {
        // Returns a copy, so callers may add or remove containers while looping over it. Reading
        // it outside Experiment mode creates the pending list if there is none yet.
        IList<IContainerHome> list = GetFocusedContainers();
        IContainerHome[] array = null;
        if (list != null)
        {
          array = new IContainerHome[list.Count];
          list.CopyTo(array, 0);
        }
        return array;
      }
    }

    /// <summary>
    /// 	Gets the containers.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public IList<IContainerHome> SubContainers
    {
      get
      {
        // This is the live focused list, not a copy; see getFocusedContainers.
        return GetFocusedContainers();
      }
    }

    #region IContainerHome Members
    
    /// <summary>
    /// 	Gets the root container.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Module Root
    {
      get
      {
        return root;
      }
    }

    /// <summary>
    /// 	Gets the parent container.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public IContainerHome Parent
    {
      get
      {
        return parent;
      }
    }

    /// <summary>
    /// Gets the definition reference of the container.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string DefinitionReference
    {
      get
      {
        // An attribute on this instance's type comes first. For a generic type without one, the
        // attribute of the first type argument is used, e.g. Container<X> takes the reference
        // declared on X.
        AttributeCollection collection =
          TypeDescriptor.GetAttributes(this, false);
        DefinitionRefAttribute item =
          collection[typeof(DefinitionRefAttribute)] as DefinitionRefAttribute;
        if (item != null)
        {
          return item.Text;
        }
        else if (this.GetType().IsGenericType)
        {
          // Generic types have an attribute definition like
          // [MyContainerDef<MyContainer>] where MyContainer is implemented 
          // as MyContainer class.
          System.Type containerType = this.GetType().GetGenericArguments()[0];
          // Attributes declared on base classes of the type argument are not considered.
          object[] containerArray = containerType.
            GetCustomAttributes(typeof(DefinitionRefAttribute), false);
          // Exactly one attribute is required; none or several give null.
          if (containerArray != null && containerArray.Length == 1)
          {
            return (containerArray[0] as DefinitionRefAttribute).Text;
          }
        }
        return null;
      }
    }
    /// <summary>
    /// Gets the container type.
    /// </summary>
    /// <remarks>The container type corresponds to the DEF tag of the container
    /// described by the ECD file.</remarks>
    [System.ComponentModel.Browsable(false)]
    public EnumContainerType ContainerType
    {
      get
      {
        AttributeCollection collection =
          TypeDescriptor.GetAttributes(this, false);
        ContainerTypeAttribute item =
          collection[typeof(ContainerTypeAttribute)] as ContainerTypeAttribute;
        // An explicit ContainerTypeAttribute wins over the IMultiValueContainer check.
        if (item != null)
        {
          return item.ContainerType;
        }
        //Try this alternative
        else if (this is IMultiValueContainer)
        {
          return EnumContainerType.MULTI_VALUE_CONTAINER;
        }
        return EnumContainerType.UNKNOWN;
      }
    }

    /// <summary>
    /// Gets the container type for generic containers.
    /// </summary>
    /// <remarks>The container type corresponds to the DEF tag of the container
    /// described by the ECD file.</remarks>
    [System.ComponentModel.Browsable(false)]
    public EnumContainerType GenericContainerType
    {
      get
      {
        if (this.GetType().IsGenericType)
        {
          System.Type containerType = this.GetType().GetGenericArguments()[0];
          object[] containerArray = containerType.
            GetCustomAttributes(typeof(ContainerTypeAttribute), false);

          // Unlike DefinitionReference, several attributes are accepted here and the first one is
          // used.
          if (containerArray != null && containerArray.Length > 0)
          {
            return ((ContainerTypeAttribute)containerArray[0]).ContainerType;
          }
        }
        return EnumContainerType.UNKNOWN;
      }
    }

    /// <summary>
    /// Gets the related choice enumeration of this container
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string ChoiceEnumPropertyName
    {
      get
      {
        AttributeCollection collection =
          TypeDescriptor.GetAttributes(this, false);
        ChoiceEnumerationNameAttribute item =
          collection[typeof(ChoiceEnumerationNameAttribute)] as
          ChoiceEnumerationNameAttribute;
        if (item != null)
        {
          return item.Text;
        }
        return null;
      }
    }

    /// <summary>
    /// Sets the parent container.
    /// </summary>
    /// <param name="parent">Reference to the parent container.</param>
    public void SetParent(IContainerHome parent)
    {
      this.parent = parent;
    }

    /// <summary>
    /// Sets the root container reference.
    /// </summary>
    /// <param name="root">The reference to the root container.</param>
    public void SetRoot(Module root)
    {
      this.root = root;
    }

    #endregion

    #region IChoices Members
    /// <summary>
    /// Creates the choice for choices container.
    /// </summary>
    /// <param name="value">The value of the choice.</param>
    public void CreateChoicesContainer(String value)
    {
      // The wanted child is found by definition reference: an own reference "/A/B" and value "C"
      // give "/A/B/C".
      string currentDefRef = this.DefinitionReference;
      string defRef = currentDefRef + "/" + value;
      Root.BeginModuleChangedOperation();
      // Deselect the existing choice if any 
      // and select the current choice finally
      foreach (IContainerHome item in this.Containers)
      {
        // The matching child gets a default element through AddNew, called with one null argument,
        // when it is empty and generic; every other child is cleared.
        ContainerBase container = (ContainerBase)item;
        if (defRef.Equals(container.DefinitionReference,
          StringComparison.CurrentCulture))
        {
          // We are at the current definitionref
          // Have a default element added if there are no elements
          if (container.SubContainers.Count == 0 && container.GetType().IsGenericType)
          {
            // Add default container
            Reflector.CallMethod(container, "AddNew", new object[1]);
            
          }
        }
        else
        {
          // Clears the child's focused list, so outside Experiment mode Cancel restores its
          // committed elements.
          container.SubContainers.Clear(); // Only one 
          // choice at the time should be enabled, deselect all others...
        }
      }
      NotifyChanges();
      Root.EndModuleChangedOperation();
    }

    /// <summary>
    /// Deletes the current choices if any exists.
    /// </summary>
    public void DeleteChoicesContainer()
    {
      Root.BeginModuleChangedOperation();
      // Loops over the array copy because RemoveContainer changes the list being iterated.
      foreach (IContainerHome item in this.Containers)
      {
        ContainerBase container = (ContainerBase)item;
        RemoveContainer(container);
      }
      NotifyChanges();
      Root.EndModuleChangedOperation();
    }
    /// <summary>
    /// Gets the selected choice for the choices container.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns>The selected choice as object. Caller must explicitly cast the 
    /// return value to an enum value of the generic type.</returns>
    public object GetChoices<T>()
    {
      string value = string.Empty;
      Root.BeginModuleChangedOperation();

      // The first child in list order that holds elements supplies the choice; later children with
      // elements are cleared, so reading also enforces a single choice.
      foreach (IContainerHome item in this.Containers)
      {
        ContainerBase container = (ContainerBase)item;
        if (container.SubContainers.Count > 0)
        {
          // Get the first choice only. Rest are deleted
          if (string.IsNullOrEmpty(value))
          {
            value = container.Name;
          }
          else
          {
            container.SubContainers.Clear();
          }
        }
      }
      object internalValue = null;
      if (!string.IsNullOrEmpty(value))
      {
        // The child's name must match a member name of T exactly, otherwise Enum.Parse throws.
        // With no choice the result is null.
        internalValue = Enum.Parse(typeof(T), value);
      }
      Root.EndModuleChangedOperation();
      return internalValue;
    }
    #endregion

    /// <summary>
    /// Sets the name of the actual container.
    /// This method handles also name changes made in an experiment operation mode.
    /// </summary>
    /// <param name="name">The new name.</param>
    public void SetName(string name)
    {
      string containerName = GetFocusedName();
      // A first name is stored directly in every mode and is not reported as a rename.
      if (string.IsNullOrEmpty(containerName))
      {
        this.name = name;
      }
      else if (containerName != name)
      {
        // The old path is captured before anything changes, and a multi-value parent renames its
        // entry before this container does, so if the parent throws the name stays unchanged.
        try
        {
          // Get the current qualified name 
          // so that we know what is changed in terms of name
          string oldName = GetQualifiedName(true);

          // For collections we could allow to rename only via container
          // and so that not this element names.
          if (this.parent is IMultiValueContainer)
          {
            Reflector.CallMethod((IMultiValueContainer)this.Parent, "ChangeItemName",
              new string[] { containerName, name });
          }


          SetFocusedName(name);

          if (root != null)
            root.ChangeItemName(this, oldName);
        }
        catch (System.Reflection.TargetInvocationException exception)
        {
          // Surfaces the exception raised by the invoked method rather than the reflection
          // wrapper.
          throw (exception.InnerException);
        }
      }
      // Reported even when the name was already equal.
      NotifyChanges();
    }

    /// <summary>
    /// Gets the name of the actual container.
    /// This method returns the actual name or in the case of an experiment
    /// operation mode the temporary name if the name of the container was changed.
    /// </summary>
    /// <returns>The name.</returns>
    public string GetName()
    {
      return GetFocusedName();
    }

    /// <summary>
    /// 	Gets or sets a name of the container.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Name
    {
      get
      {
        return GetName();
      }
      set
      {
        SetName(value);
      }
    }
    /// <summary>
    /// 	Gets or sets a description string.
    /// </summary>
    [System.ComponentModel.Category(" Advanced")]
    [System.ComponentModel.Browsable(true)]
    public string Description
    {
      get
      {
        return GetFocusedDescription();
      }
      set
      {
        if (GetFocusedDescription() != value)
        {
          SetFocusedDescription(value);
          NotifyChanges();
        }
      }
    }

    

    #region Implementation of the IProvider interface

    /// <summary>
    /// 	Gets or sets a author of the container.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category(" Advanced")]
    public string Author
    {
      get
      {
        return author;
      }
      set
      {
        // The author is not shadowed: a change takes effect at once in every mode and Cancel does
        // not undo it.
        if (author != value)
        {
          author = value;
          NotifyChanges();
        }
      }
    }
    /// <summary>
    /// 	Gets or sets a AUTOSAR UUID of the element.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category(" Advanced")]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.Description("Represents the AUTOSAR UUID.")]
    public string AutosarUuid
    {
      get
      {
        return autosarUuid;
      }
      set
      {
        // No change is reported for the UUID; ReadOnly only affects the property grid.
        autosarUuid = value;
      }
    }

    /// <summary>
    /// 	Gets a collection of the custom string attributes.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category(" Advanced")]
    [System.ComponentModel.Description("Custom String Attributes.")]
    [Editor(typeof(CollectionItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public ApplyCancelList<CustomStringAttribute> CustomStringAttributes
    {
      get
      {
        return customStringAttributes;
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category(" Advanced")]
    [System.ComponentModel.Description("Custom File Attributes.")]
    [Editor(typeof(CollectionItemEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public ApplyCancelList<CustomFileAttribute> CustomFileAttributes
    {
      get
      {
        return customFileAttributes;
      }
    }
    #endregion

    /// <summary>
    /// Returns the qualified name of the actual container.
    /// </summary>
    /// <param name="internalName">
    /// A flag indicating whether the name should be returned with the internal name
    /// of the parent container or with the external name.
    /// </param>
    /// <returns></returns>
    public string GetQualifiedName(bool internalName)
    {
      // Example: "C" in module container "B" in module M gives "B/C" with internal names, where
      // modules are skipped, and M's ToString() followed by "/B/C" with external names, where the
      // walk stops at the first module. Parents of neither kind add nothing. The own name is the
      // focused one, so a pending rename shows here.
      string qualifiedName = GetFocusedName();
      IContainerHome parentContainer = parent;
      while (parentContainer != null)
      {
        IModuleContainer isModuleContainer = parentContainer as IModuleContainer;
        if (isModuleContainer != null)
        {
          qualifiedName = isModuleContainer.GetName() + "/" + qualifiedName;
        }
        else
        {
          IModule module = parentContainer as IModule;
          if (module != null && !internalName)
          {
            qualifiedName = module.ToString() + "/" + qualifiedName;
            break;
          }
        }
        parentContainer = parentContainer.Parent;
      }
      return qualifiedName;
    }

    /// <summary>
    /// Returns the internal qualified path string.
    /// </summary>
    /// <returns>The qualified name</returns>
    public override string ToString()
    {
      // Uses external names, so the path starts with the module.
      bool internalNames = false;
      return GetQualifiedName(internalNames);
    }

    #region ICustomTypeDescriptor Members
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>class name</returns>
    public string GetClassName()
    {
      // Passing true keeps TypeDescriptor from calling back into this ICustomTypeDescriptor, which
      // would recurse.
      return TypeDescriptor.GetClassName(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>attributes</returns>
    public System.ComponentModel.AttributeCollection GetAttributes()
    {
      return TypeDescriptor.GetAttributes(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>component name</returns>
    public string GetComponentName()
    {
      return TypeDescriptor.GetComponentName(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>converter</returns>
    public TypeConverter GetConverter()
    {
      return TypeDescriptor.GetConverter(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>default event</returns>
    public EventDescriptor GetDefaultEvent()
    {
      return TypeDescriptor.GetDefaultEvent(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>default property</returns>
    public PropertyDescriptor GetDefaultProperty()
    {
      return TypeDescriptor.GetDefaultProperty(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <param name="editorBaseType">editor type</param>
    /// <returns>editor</returns>
    public object GetEditor(Type editorBaseType)
    {
      return TypeDescriptor.GetEditor(this, editorBaseType, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <param name="attributes">Attribute array</param>
    /// <returns></returns>
    public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
      return TypeDescriptor.GetEvents(this, attributes, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>events</returns>
    public EventDescriptorCollection GetEvents()
    {
      return TypeDescriptor.GetEvents(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <param name="pd">PropertyDescriptor to retrieve the owner for.</param>
    /// <returns>owner</returns>
    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return this;
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <returns>properties</returns>
    public PropertyDescriptorCollection GetProperties()
    {
      return TypeDescriptor.GetProperties(this, true);
    }
    /// <summary>
    /// Custom <see cref="System.ComponentModel.ICustomTypeDescriptor as type descriptor.
    /// </summary>
    /// <param name="attributes">Custom attribute array</param>
    /// <returns>Properties</returns>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      // Each property is wrapped in a ParameterDescriptor carrying a copy of its own attributes.
      PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
      List<PropertyDescriptor> pdList = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor pd in pdc)
      {
        List<Attribute> futureAttributes = new List<Attribute>();
        foreach (Attribute att in pd.Attributes)
          futureAttributes.Add(att);
        pdList.Add(new ParameterDescriptor(this, pd, futureAttributes.ToArray()));
      }
      return new PropertyDescriptorCollection(pdList.ToArray());
    }
    #endregion

    #region public non-API methods

    /// <summary>
    /// Gets the focused name of element, i.e., the temporary after changes 
    /// and the original name the rest of the time
    /// </summary>
    /// <returns>name</returns>
    internal string GetFocusedName()
    {
      string name = this.name;
      if (!string.IsNullOrEmpty(tempName))
        name = tempName;
      return name;
    }

    /// <summary>
    /// Sets the focused name of element.
    /// </summary>
    /// <param name="value"></param>
    internal void SetFocusedName(string value)
    {
      // With a root outside Experiment mode the value goes to the shadow until Apply or Cancel;
      // with no root or in Experiment mode it is written directly. CustomAttribute instead shadows
      // whenever the module is not offline.
      if (root != null && root.CurrentOperationMode != OperationMode.Experiment)
        tempName = value;
      else
        this.name = value;
    }

    /// <summary>
    /// Gets the focused description of element, i.e., the temporary after changes 
    /// and the original description the rest of the time.
    /// </summary>
    /// <returns>The focused description</returns>
    internal string GetFocusedDescription()
    {
      string description = this.description;
      if (!string.IsNullOrEmpty(tempDescription))
        description = tempDescription;
      return description;
    }

    /// <summary>
    /// Sets the focused description of element.
    /// </summary>
    /// <param name="value">The focused description</param>
    internal void SetFocusedDescription(string value)
    {
      // Same rule as SetFocusedName.
      if (root != null && root.CurrentOperationMode != OperationMode.Experiment)
        tempDescription = value;
      else
        this.description = value;
    }

    /// <summary>
    /// Gets the focused containers of element, i.e., the temporary after changes 
    /// and the original containers the rest of the time.
    /// </summary>
    /// <returns>The focused containers</returns>
    protected ContainerList getFocusedContainers()
    {
      // The pending list is created lazily as a copy of the committed list on first access and
      // reused until Apply or Cancel drops it, so merely reading SubContainers starts a pending
      // state.
      ContainerList containers = null;
      if (root != null && root.CurrentOperationMode != OperationMode.Experiment)
      {
        // Create the shadow list if necessary.
        if (tempSubContainers == null)
          tempSubContainers = new ContainerList(root, subContainers);
        containers = tempSubContainers;
      }
      else
      {
        containers = subContainers;
      }
      return containers;
    }

    /// <summary>
    /// Gets the focused containers of element, i.e., the temporary after changes 
    /// and the original containers the rest of the time.
    /// </summary>
    /// <returns>The focused containers</returns>
    internal IList<IContainerHome> GetFocusedContainers()
    {
      return getFocusedContainers();
    }

    /// <summary>
    /// Returns the names of all subcontainers.
    /// </summary>
    /// <returns></returns>
    internal IList<string> GetFocusedContainerNames()
    {
      // The same ContainerList object, viewed through its names.
      return getFocusedContainers();
    }

    /// <summary>
    /// Notifies the root container about changes by adding this container to its 
    /// changed container list.
    /// </summary>
    internal void NotifyChanges()
    {
      if (root != null)
        root.AddChangedContainers(this);
    }
    #endregion
  }

  #region Container<T>

  /// <summary>
  /// Generic container class used for built-in containers, i.e., containers implemented
  /// internally and not described by an ECD file. 
  /// </summary>
  /// <remarks>Built in containers are used for ValueControl and
  /// SwitchControl parameters.</remarks>
  /// <typeparam name="T">The type which must be derived from <see cref="ContainerBase"/>.
  /// This ensures that any requirement for a generic container is met.</typeparam>
  public class Container<T> : ContainerBase, IUserAttributeProvider
    where T : ContainerBase, new()
  {
    private T item;
    /// <summary>
    /// Initializes a new instance of the <see cref="Container&lt;T&gt;"/> class.
    /// </summary>
    public Container()
      : base(null)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Container&lt;T&gt;"/> class.
    /// </summary>
    /// <param name="parent">Reference to the parent container.</param>
    public Container(IContainerHome parent)
      : base(parent)
    {
      // T needs a constructor taking this container as its only argument, besides the
      // parameterless one the constraint demands. The parent must not be null here.
      item = (T)Activator.CreateInstance(typeof(T), new object[] { this });
      // If the item has no name yet, SetName stores the type name directly, e.g. "Foo" for
      // Container<Foo>, without a rename notification.
      item.SetName(typeof(T).Name);
      // The item is added to the given parent's sub-containers, while its constructor received
      // this container.
      parent.AddContainer(item);
    }

    /// <summary>
    /// Container item.
    /// </summary>
    public T Item
    {
      get
      {
        return item;
      }
    }
  }

  #endregion
}

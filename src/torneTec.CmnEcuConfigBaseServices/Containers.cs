/*
 * Holds the child containers of one element type T behind the interface I, as a typed, list-like
 * collection that keeps the module's bookkeeping in step. The constructor names the collection,
 * registers it with its parent and reads multiplicity bounds from attributes on T. Lookups and
 * index operations go through GetFocusedContainerNames and GetFocusedContainers. A position found
 * in the name list is used to index the container list, so the two lists are expected to line up.
 * Adding and removing run between root.BeginModuleChangedOperation and EndModuleChangedOperation,
 * and also update the root's total container list and the module manager's reference table under a
 * path built from the container's ancestors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using torneTec.Common.EcuConfigBaseServices;
using torneTec.Common.EcuConfigBaseServices.Properties;

namespace torneTec.CmnEcuConfigBaseServices
{
  /// <summary>
  /// container class with multiplicities
  /// </summary>
  public class Containers<T, I> : ContainerBase, IContainers<I>
    where T : ContainerBase, I, new()
  {
    // multiplicities of application arrays
    private double multiplicityMin, multiplicityMax;

    /// <summary>
    /// constructor
    /// </summary>
    public Containers(IContainerHome parent)
      : base(parent)
    {
      // set default name
      ShortNameAttribute sn = (ShortNameAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ShortNameAttribute));
      // A ShortNameAttribute on T with non-empty text wins; otherwise the CLR type name of T
      // becomes the name of the collection.
      if ((sn != null) && !string.IsNullOrEmpty(sn.Text))
      {
        SetName(sn.Text);
      }
      else
      {
        SetName(typeof(T).Name);
      }
      // The collection registers itself as a child of the parent; the items it creates later get
      // this collection as their parent, so it sits between the two in the tree.
      parent.AddContainer(this);

      // determine multiplicity
      LowerMultiplicityAttribute lma = (LowerMultiplicityAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(LowerMultiplicityAttribute));
      // Text that does not parse as a double, such as "*", leaves the bound at positive infinity,
      // while "0" or "1" give 0 or 1. TryParse uses the current culture's number format.
      if (!double.TryParse(lma.Text, out multiplicityMin))
      {
        multiplicityMin = double.PositiveInfinity;
      }

      UpperMultiplicityAttribute uma = (UpperMultiplicityAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(UpperMultiplicityAttribute));
      if (!double.TryParse(uma.Text, out multiplicityMax))
      {
        multiplicityMax = double.PositiveInfinity;
      }
    }

    /// <summary>
    /// retrieves a contained container by its (local) name
    /// </summary>
    /// <param name="name">a (local) name relative to this container</param>
    /// <returns>a sub conainer</returns>
    public I GetContainerByName(string name)
    {
      // determine focussch (base-package-based) index
      IList<string> containerNames = this.GetFocusedContainerNames();
      // IList<string>.IndexOf uses string equality, so the lookup is case-sensitive and the first
      // matching name wins.
      int idx = containerNames.IndexOf(name);
      if (idx >= 0)
      {
        // The same index is used on the container list; an item that is not a T comes back as null
        // through the as cast.
        return (GetFocusedContainers()[idx] as T);
      }
      // An unknown name yields default(I), which is null for an interface type.
      return default(I);
    }

    /// <summary>
    /// creates a new container in this container
    /// </summary>
    /// <returns>the newly created container</returns>
    public I AddNew(string name)
    {
      Type type = typeof(T);

      // Opens a module-change bracket that is closed at the end of the method, so naming,
      // insertion and the reference-table update form one change.
      root.BeginModuleChangedOperation();

      // create unified name
      IList<string> nameList = this.GetFocusedContainerNames(); // it is important that we start with focused names here !!
      // Without a requested name, the type name of T is the base. Either way, CreateUnifiedName
      // appends a counter until the name is free among the focused names.
      if (name == null)
      {
        name = CreateUnifiedName(nameList, type.Name);
      }
      else
      {
        name = CreateUnifiedName(nameList, name);
      }
      
      // create the new container instance
      T newContainer = (T)Activator.CreateInstance(type, new object[] { this });
      newContainer.SetName(name);
      newContainer.SetRoot(root);
      newContainer.SetParent(this);
      AddContainer(newContainer);
      // Besides going into the local child list, the new item is entered in the root's total
      // container list, which Remove undoes.
      root.AddInTotalContainers(newContainer);


      // Only attributes declared directly on T are read, because inherit is false;
      // AddNewRefTableItem uses just the first of them.
      DefinitionRefAttribute[] desRefs = (DefinitionRefAttribute[])(type.GetCustomAttributes(typeof(DefinitionRefAttribute), false));
      AddNewRefTableItem(desRefs, newContainer);

      root.EndModuleChangedOperation();

      return newContainer;
    }

    /// <summary>
    /// A name counts as unique only when it is non-empty and absent from this collection's focused
    /// names; other collections are not consulted here.
    /// </summary>
    public bool IsUniqueName(string name)
    {
      IList<string> nameList = this.GetFocusedContainerNames(); // it is important that we start with focused names here!!
      if (string.IsNullOrEmpty(name))
        return false;

      if (nameList.Contains(name))
        return false; //the name already exists
      else
        return true; //the name is unique
    }

    /// <summary>
    /// Renames the item now called name. It returns false when name is empty or not present, and
    /// throws when newName is not a valid identifier or is already used in the same package.
    /// Otherwise it writes newName into the name list at the item's index.
    /// </summary>
    internal bool ChangeItemName(string name, string newName)
    {
      if (string.IsNullOrEmpty(name))
        return false;

      IList<string> nameList = this.GetFocusedContainerNames(); // it is important that we start with focused names here !!
      int idx = nameList.IndexOf(name);

      // check if item exists
      if (idx < 0)
        return false;

      if (!RegValidation.IsValidIdentifierName(newName))        
        throw new Exception(String.Format(Resources.ErrInvalidIdentifier));

      string package = string.Empty;
      IList<IContainerHome> containers = this.GetFocusedContainers();
      ContainerBase item = containers[idx] as ContainerBase;

      // container class Containers<SwSystemconstVariable,ISwSystemconstVariable>, the following ContainerClass SwSystemconstant
      // has not PackageName?
      if (item.Parent is ContainerBase)
      {
        ContainerBase parent = item.Parent as ContainerBase;

        // The package is the grandparent's name only when the item's parent is a generic type,
        // such as this collection, with a ContainerBase above it. Otherwise package stays empty
        // and the check runs on "/" + newName. Example: an item in a Containers collection inside
        // "Pkg" is checked as "Pkg/NewName".
        if (parent.GetType().IsGenericType && parent.Parent is ContainerBase)
        {
          package = (parent.Parent as ContainerBase).GetName();
        }
      }

      // check if new name already exists (in same package)
      bool found = !Root.IsUniqueName(package + "/" + newName);
      // Uniqueness is decided by the root for the qualified name, not by this collection's names
      // alone.
      if (found == true)
        throw new Exception(String.Format(Resources.ErrContainerAlreadyExists, newName));

      // now simply set new name
      nameList[idx] = newName;

      return true;
    }

    /// <summary>
    /// Appends 1, 2, 3 and so on to the base until no entry matches. Example: with Foo and Foo1
    /// taken, Foo yields Foo2, and a base that is already free is returned unchanged.
    /// </summary>
    private string CreateUnifiedName(ICollection<string> listOfNames, string name)
    {
      int cnt = 0;
      string newName = name;

      while (listOfNames.Contains(newName))
      {
        newName = name + (++cnt);
      }

      return newName;
    }

    /// <summary>
    /// Builds the container's absolute path and registers it in the module manager's reference
    /// table under the text of the first definition attribute.
    /// </summary>
    private void AddNewRefTableItem(DefinitionRefAttribute[] desRefs, object container)
    {
      T con = container as T;

      // get container name
      // container class Containers<SwSystemconstant,ISwSystemconstant>, the following ContainerClass SwSystemconstant
      // has not PackageName?
      string name = con.GetName();

      // Walks up the parents, prepending the name of each non-generic ancestor and skipping
      // generic ones, which are the collection wrappers. Example: Sig1 in a Containers collection
      // inside Cfg gives Cfg/Sig1.
      ContainerBase parent = con.Parent as ContainerBase;
      while (parent != null)
      {
        if (!parent.GetType().IsGenericType)
        {
          name = parent.GetName() + "/" + name;
        }
        parent = parent.Parent as ContainerBase;
      }

      // The root's qualified name is put in front, so the example becomes QualifiedName +
      // "/Cfg/Sig1".
      string absoluteRef = root.QualifiedName + "/" + name;

      //update reference table
      if (desRefs.Length > 0 && Root != null)
      {
        // When there are no attributes, no root or no module manager, the table is left untouched.
        Module module = Root;
        ModuleManager mm = module.GetModuleManager();
        if (mm != null)
        {
          mm.AddNewRefTableItem(module, desRefs[0].Text, absoluteRef);
        }
      }
    }

    /// <summary>
    /// remove the reference in reference table when the container is removed
    /// </summary>
    /// <param name="desRefs"></param>
    /// <param name="container"></param>
    private void removeRefTableItem(DefinitionRefAttribute[] desRefs, object container)
    {
      T con = container as T;

      //get the container name
      string name = con.GetName();

      // The path is rebuilt exactly as AddNewRefTableItem builds it, so the removed entry matches
      // the one added for the same container as long as its name and ancestors are unchanged.
      ContainerBase parent = con.Parent as ContainerBase;
      while (parent != null)
      {
        if (!parent.GetType().IsGenericType)
        {
          name = parent.GetName() + "/" + name;
        }
        parent = parent.Parent as ContainerBase;
      }

      string absoluteRef = root.QualifiedName + "/" + name;

      //update reference table
      if(desRefs.Length > 0 && Root != null)
      {
        Module module = Root;
        ModuleManager mm = module.GetModuleManager();
        if (mm != null)
          mm.RemoveRefTableItem(module, desRefs[0].Text, absoluteRef);
      }
    }
    #region propertys
    ///<summary>
    /// upper multiplicity
    /// </summary>
    [Browsable(false)]
    public double UpperMultiplicity
    {
      get
      {
        return multiplicityMax;
      }
    }

    ///<summary>
    /// lower multiplicity
    /// </summary>
    [Browsable(false)]
    public double LowerMultiplicity
    {
      get
      {
        return multiplicityMin;
      }
    }

    [Browsable(false)]
    public string[] Names
    {
      get
      {
        // Returns a copy, so changes to the array do not reach the collection.
        string[] names = new string[GetFocusedContainerNames().Count];
        GetFocusedContainerNames().CopyTo(names, 0);
        return names;
      }
    }
    #endregion

    #region Implementation of IList


    /// <summary>
    /// A value that is not a T becomes null through the as cast before it reaches the typed
    /// overloads. The result is the item's index after insertion.
    /// </summary>
    public int Add(object value)
    {
      this.Add((I)(value as T));

      return this.IndexOf((I)(value as T));
    }

    /// <summary>
    /// Adopts an existing item: it keeps its own name, gets this collection as parent and the
    /// module root as root, and its reference-table entry is added.
    /// </summary>
    public void Add(I value)
    {

      this.root.BeginModuleChangedOperation();

      try
      {
        ContainerBase con = value as ContainerBase;
        string n = con.GetName();
        con.SetRoot(root);
        con.SetParent(this);
        this.AddContainer(con);

        DefinitionRefAttribute[] desRefs = (DefinitionRefAttribute[])(value.GetType().GetCustomAttributes(typeof(DefinitionRefAttribute), false));
        this.AddNewRefTableItem(desRefs, value);
      }
      catch
      {
      }
      // Any exception during adoption is swallowed, so the change bracket is still closed and the
      // caller is not told of a failure.
      this.root.EndModuleChangedOperation();
    }

    /// <summary>
    /// Empties the child list inside a change bracket.
    /// </summary>
    public void Clear()
    {

      root.BeginModuleChangedOperation();
      try
      {
        this.SubContainers.Clear();
      }
      catch
      {
      }
      this.root.EndModuleChangedOperation();

    }

    public bool Contains(object value)
    {
      if (IndexOf((I)(value as T)) != -1) return true;

      return false;
    }

    public bool Contains(I value)
    {
      if (IndexOf(value) != -1) return true;

      return false;
    }

    public int IndexOf(object value)
    {
      return IndexOf((I)(value as T));
    }

    /// <summary>
    /// Looks the item up in the focused container list using its equality and returns -1 when it is
    /// absent.
    /// </summary>
    public int IndexOf(I value)
    {
      return GetFocusedContainers().IndexOf(value as IContainerHome);
    }

    public void Insert(int index, object value)
    {
      Insert(index, (I)(value as T));
    }

    /// <summary>
    /// Writes straight into the focused container list. Unlike Add, it sets no parent or root,
    /// leaves the reference table alone and opens no change bracket.
    /// </summary>
    public void Insert(int index, I value)
    {
      GetFocusedContainers().Insert(index, (value as IContainerHome));
    }

    [Browsable(false)]
    public bool IsFixedSize
    {
      get { return false; }
    }

    [Browsable(false)]
    public bool IsReadOnly
    {
      get { return false; }
    }

    public void Remove(object value)
    {
      Remove((I)(value as T));
    }

    /// <summary>
    /// Returns true once the item has been found and detached. The index is taken before the
    /// bracket opens and is only checked for being non-negative.
    /// </summary>
    public bool Remove(I value)
    {
      bool result = false;
      int index = IndexOf(value);
      this.root.BeginModuleChangedOperation();
      try
      {
        IContainerHome o = value as IContainerHome;
        // Undoes the steps of AddNew in order: detach from this collection, drop from the root's
        // total list, then remove the reference-table entry.
        if (index >= 0 && o != null)
        {
          RemoveContainer(o);
          result = true;
          this.root.RemoveInTotalContainers(o);

          DefinitionRefAttribute[] desRefs = (DefinitionRefAttribute[])(value.GetType().GetCustomAttributes(typeof(DefinitionRefAttribute), false));
          removeRefTableItem(desRefs, o);
        }
      }
      catch
      {
      }
      this.root.EndModuleChangedOperation();

      return result;
    }

    /// <summary>
    /// An index outside 0..Count-1 is ignored without an error.
    /// </summary>
    public void RemoveAt(int index)
    {
      this.root.BeginModuleChangedOperation();
      try
      {
        IList<IContainerHome> containers = this.GetFocusedContainers();

        if (index >= 0 && index < containers.Count)
        {
          // Remove opens its own change bracket, nested inside this one.
          Remove(containers[index]);
        }
      }
      catch
      {
      }
      this.root.EndModuleChangedOperation();
    }



    public I this[int index]
    {
      get
      {
        I con = default(I);
        try
        {
          // A bad index or an item that is not a T is caught and yields default(I) instead of an
          // exception.
          con = (GetFocusedContainers()[index] as T);
        }
        catch
        {
        }

        return con;
      }
      // The setter replaces the slot directly, so an out-of-range index throws here, unlike in the
      // getter.
      set
      {
        GetFocusedContainers()[index] = value as IContainerHome;
      }
    }

    /// <summary>
    /// The non-generic indexer returns the stored element without a cast and lets out-of-range
    /// errors propagate.
    /// </summary>
    object IList.this[int index]
    {
      get
      {
        return this.GetFocusedContainers()[index];
      }
      set
      {
        this.GetFocusedContainers()[index] = value as IContainerHome;
      }
    }
    #endregion

    #region Implementation of ICollection

    [Browsable(false)]
    public int Count
    {
      get { return GetFocusedContainers().Count; }
    }

    public void CopyTo(Array array, int index)
    {
      getFocusedContainers().CopyTo(array, index);
    }

    /// <summary>
    /// Copies the derived generic Containers to the given generic Array; 
    /// copy begins at 'index'.
    /// Example use case:
    /// 
    /// Containers<ApplicationArrayElement, IApplicationArrayElement> appArrElems;
    /// IApplicationArrayElement[] array = new IApplicationArrayElement[appArrElems.Count];
    /// appArrElems.CopyTo(array, 0);
    /// </summary>
    /// <param name="array">Target generic Array</param>
    /// <param name="index">Starting index</param>
    public void CopyTo(I[] array, int index)
    {
      // Copies from the focused container list into the typed array, starting at index, through
      // CopyTo<I, T>.
      getFocusedContainers().CopyTo<I, T>(array, index);
    }

    [Browsable(false)]
    public bool IsSynchronized
    {
      get { return false; }
    }

    /// <summary>
    /// The focused container list doubles as the lock object. IsSynchronized is false, so callers
    /// that share the collection across threads lock on it themselves.
    /// </summary>
    [Browsable(false)]
    public object SyncRoot
    {
      get { return getFocusedContainers(); }
    }
    #endregion

    #region Implementation of IEnumerable

    /// <summary>
    /// Enumeration is handed to ContainerEnumerator, which receives this collection.
    /// </summary>
    public IEnumerator<I> GetEnumerator()
    {
      return new ContainerEnumerator<I, T>(this);
    }

    #endregion

    #region Explicit IEnumerable implemenation
    IEnumerator IEnumerable.GetEnumerator()
    {
      return new ContainerEnumerator<I, T>(this);
    }
    #endregion

  }

}

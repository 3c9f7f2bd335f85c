namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
  using System.IO;
  using System.Collections.Generic;
  using System;
  using System.Globalization;
  using System.Linq;
  using System.Xml;
  using Messages;

  /// <summary>
  /// LookupTable with symbol names and addresses
  /// </summary>
  internal class LookupTable : Dictionary<string, ulong>
  {
    #region Factories

    /// <summary>
    /// Private constructor
    /// </summary>
    private LookupTable()
    {
      // Reached only through CreateFromFile, which sets the module filter and file name before any
      // symbol is parsed.
      this.Clear();
    }

    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the requested module name from whom the symbols should be used.
    /// </summary>
    /// <value>
    /// The requested module name.
    /// </value>
    protected string RequestedModuleName { get; private set; }

    /// <summary>
    /// Gets or sets the name of the file from 
    /// which the lookup table was created.
    /// </summary>
    /// <value>
    /// The name of the file.
    /// </value>
    protected string FileName { get; private set; }

    #endregion

    #region Operations
    /// <summary>
    /// Creates the lookup table with all symbol names and addresses from the given variable description file.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="requestedModuleName">Name of the requested module. If null all modules will used.</param>
    /// <returns></returns>
    /// <exception cref="LookupTableCreationFailedException">Thrown if the symbol table content is invalid.</exception>
    /// <exception cref="System.IO.FileNotFoundException">Thrown if the given symbol table does not exist.</exception>
    public static LookupTable CreateFromFile(string fileName, string requestedModuleName = null)
    {
      // Checked up front so a missing file surfaces as FileNotFoundException instead of failing
      // inside the XML load.
      if (File.Exists(fileName) == false)
      {
        throw new FileNotFoundException("The requested file does not exist.", fileName);
      }

      var table = new LookupTable();
      // Must be set before ParseSymbolTableFile: the module filter picks which ModulenameObj nodes
      // are read, and FileName goes into the duplicate and invalid-identifier messages.
      table.RequestedModuleName = requestedModuleName;
      table.FileName = fileName;
      table.ParseSymbolTableFile(fileName);

      return table;
    } 
    #endregion

    #region Symbol parsing 
    /// <summary>
    /// Parses the symbol table file.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <exception cref="LookupTableCreationFailedException"></exception>
    private void ParseSymbolTableFile(string fileName)
    {
      var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
      var xmlDocument = new XmlDocument();
      // With no resolver, external DTDs and entities referenced by the file are not fetched during
      // Load.
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(fs);
      fs.Close();


      // check expected root element ddObj is available
      if (xmlDocument.HasChildNodes == false || xmlDocument.DocumentElement == null)
      {
        throw new LookupTableCreationFailedException("Expected root element 'ddObj' is missing.");
      }
      // The local name is compared case-sensitively, so a prefixed ddObj is accepted but "DDObj"
      // is not.
      if (string.Equals(xmlDocument.DocumentElement.LocalName, "ddObj", StringComparison.InvariantCulture) == false)
      {
        throw new LookupTableCreationFailedException("Expected root element 'ddObj' is missing.");
      }

      // proceed with ddObj element
      if (xmlDocument.DocumentElement.HasChildNodes)
      {
        // An empty ddObj returns an empty table; the missing-SymbolsObj check below applies only
        // when ddObj has children.
        var symbolsObjNodeFound = false;
        foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
        {
          if (childNode != null && string.Equals(childNode.LocalName, "SymbolsObj", StringComparison.InvariantCulture))
          {
            // Every SymbolsObj is merged into the same table, so a symbol repeated across them is
            // reported as a duplicate.
            this.ParseSymbolsObjectNode(childNode);
            symbolsObjNodeFound = true;
          }
        }

        if (symbolsObjNodeFound == false)
        {
          throw new LookupTableCreationFailedException("Expected element 'SymbolsObj' node is missing.");
        }
      }
    }

    /// <summary>
    /// Parses the symbolsObj node.
    /// </summary>
    /// <param name="symObjNode">The symObj node.</param>
    private void ParseSymbolsObjectNode(XmlNode symObjNode)
    {
      if (symObjNode != null && symObjNode.HasChildNodes)
      {
        bool moduleNameFound = false;
        foreach (XmlNode childNode in symObjNode.ChildNodes)
        {
          if (string.Equals(childNode.LocalName, "ModulenameObj", StringComparison.InvariantCulture))
          {
            // With no module requested (null, empty or whitespace), every ModulenameObj is merged;
            // otherwise only the first whose name attribute matches, ignoring case.
            if (string.IsNullOrWhiteSpace(this.RequestedModuleName))
            {
              this.ParseModulenameObjectNode(childNode);
            }
            else if (childNode.Attributes != null)
            {
              XmlAttribute nameAttribute = childNode.Attributes.GetNamedItem("name") as XmlAttribute;
              if (nameAttribute != null)
              {
                bool canParse = string.Equals(nameAttribute.Value, this.RequestedModuleName, StringComparison.InvariantCultureIgnoreCase);

                if (canParse)
                {
                  this.ParseModulenameObjectNode(childNode);
                  moduleNameFound = true;
                  break; // we can stop here, no other module is required.
                }
              }
            }
          }
        }

        // Checked per SymbolsObj, so each non-empty SymbolsObj must contain the requested module;
        // an empty one never raises this.
        if (string.IsNullOrWhiteSpace(this.RequestedModuleName) == false && moduleNameFound == false)
        {
          throw new LookupTableCreationFailedException(string.Format("The requested module '{0}' was not found.", this.RequestedModuleName));
        }
      }
    }

    /// <summary>
    /// Parses the modulenameObj node.
    /// </summary>
    /// <param name="moduleObjNode">The module obj node.</param>
    private void ParseModulenameObjectNode(XmlNode moduleObjNode)
    {
      if (moduleObjNode != null && moduleObjNode.HasChildNodes)
      {
        foreach (XmlNode childNode in moduleObjNode.ChildNodes)
        {
          if (string.Equals(childNode.LocalName, "SymbolnameObj", StringComparison.InvariantCulture))
          {
            this.ParseSymbolnameObjectNode(childNode);
          }
        }
      }
    }

    /// <summary>
    /// Parses the symbolnameObj 
    /// </summary>
    /// <param name="symbolNameObjNode">Symbol name object node.</param>
    /// <exception cref="LookupTableCreationFailedException">
    /// Name not found for SymbolnameObj node.;identifier
    /// </exception>
    private void ParseSymbolnameObjectNode(XmlNode symbolNameObjNode)
    {
      if (symbolNameObjNode != null && symbolNameObjNode.Attributes != null)
      {
        var identifier = string.Empty;
        XmlAttribute nameAttribute = symbolNameObjNode.Attributes.GetNamedItem("name") as XmlAttribute;
        if (nameAttribute != null)
        {
          identifier = nameAttribute.Value;
        }

        // A missing or blank name aborts the whole build, while an ill-formed name below only
        // reports a message and skips the symbol.
        if (string.IsNullOrWhiteSpace(identifier))
        {
          throw new LookupTableCreationFailedException("Name not found for SymbolnameObj node.");
        }
        if (!CheckIdentifier(identifier))
        {
          new LookupTableSymbolTableInvalidIdentifierMessage(identifier, this.FileName).Submit();
          return;
        }

        // A symbol without an AddressProperty, or with a blank one, is stored with address 0.
        ulong address = 0;
        var addressValue = this.GetAddressValue(symbolNameObjNode);
        if (string.IsNullOrWhiteSpace(addressValue) == false)
        {
          // The prefix is optional and case-insensitive; "0x1F00" and "1f00" both give 7936.
          if (addressValue.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
          {
            addressValue = addressValue.Substring("0x".Length);
          }
          // HexNumber allows surrounding whitespace but no sign; more than 16 significant hex
          // digits overflows ulong and aborts the build.
          if (ulong.TryParse(addressValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address) == false)
          {
            throw new LookupTableCreationFailedException(string.Format("Value {0} is not a valid hexadecimal number.", addressValue));
          }
        }

        // The first occurrence wins; later duplicates keep the earlier address and only raise a
        // message.
        if (this.ContainsKey(identifier))
        {
          new LookupTableDuplicateSymbolFoundMessage(identifier, this.FileName).Submit();
          return;
        }
        this.Add(identifier, address);
      }
    }

    /// <summary>
    /// Accepts names that start with a non-digit and contain only letters, digits and underscores;
    /// Unicode letters count, so "_x1" passes and "1a" or "a.b" fail.
    /// </summary>
    private bool CheckIdentifier(string identifier)
    {
      if (string.IsNullOrWhiteSpace(identifier))
        return false;

      if (char.IsDigit(identifier, 0))
        return false;

      return identifier.Where(c => !char.IsLetterOrDigit(c)).All(c => '_' == c);
    }
    /// <summary>
    /// Gets the address value.
    /// </summary>
    /// <param name="symbolNameObjNode">The symbol name object node.</param>
    /// <returns></returns>
    private string GetAddressValue(XmlNode symbolNameObjNode)
    {
      // Only the first AddressProperty child is read; null when there is none.
      if (symbolNameObjNode != null && symbolNameObjNode.HasChildNodes)
      {
        foreach (XmlNode childNode in symbolNameObjNode.ChildNodes)
        {
          if (string.Equals(childNode.LocalName, "AddressProperty", StringComparison.InvariantCulture))
          {
            return childNode.InnerText;
          }
        }
      }
      return null;
    } 
    #endregion
  }
}

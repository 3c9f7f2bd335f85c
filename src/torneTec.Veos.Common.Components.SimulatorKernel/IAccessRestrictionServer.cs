namespace torneTec.Veos.Common.Components.SimulatorKernel
{
  /// <summary>
  /// Two ways to lift a client's restriction: UnregisterClient also drops the registration and
  /// reports whether one existed, while UnrestrictAccess only removes the restriction.
  /// </summary>
  public interface IAccessRestrictionServer
  {
    /// <summary>
    /// Unrestricts access be the client with the given Id and unregisters that client.
    /// </summary>
    /// <param name="clientId">Identifier of the client to unregister</param>
    /// <returns>flag, that indicate whether the client was registered before</returns>
    bool UnregisterClient(string clientId);

    /// <summary>
    /// Removes the access restriction of the given client. 
    /// </summary>
    /// <param name="clientId">
    /// The unique identifier of the client, that the access restrictions should be removed.
    /// </param>
    /// <returns>True on successful execution, False otherwise.</returns>
    bool UnrestrictAccess(string clientId);
  }
}

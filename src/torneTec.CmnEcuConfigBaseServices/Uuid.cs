using System;
using System.Net;
using System.Text;
using System.Security.Cryptography;

namespace torneTec.CmnEcuConfigBaseServices
{
  internal sealed class Uuid
  {
    #region Construction
    private Uuid()
    {
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Creates a new GUID.
    /// Provides a static method returning a GUID for a string using MD5 or SHA1 hashing.    
    /// </summary>
    /// <param name="namespaceGuid">the namespace GUID</param>
    /// <param name="value">the value</param>
    /// <returns>the name-based GUID</returns>
    /// <remarks>See RFC 4122 specification.</remarks>
    public static Guid NewUuid(Guid namespaceGuid, string value)
    {
      return NewUuid(namespaceGuid, value, false);
    }

    /// <summary>
    /// The same namespace and value always give the same GUID. backwardsCompatible selects MD5
    /// (version 3), otherwise SHA1 (version 5). The value is hashed as UTF-16 little-endian, so the
    /// same text in another encoding yields another GUID. A null value throws.
    /// </summary>
    public static Guid NewUuid(Guid namespaceGuid, string value, bool backwardsCompatible)
    {
      // Convert the input parameters to byte representation

      // the namespace byte representation
      byte[] namespaceBytes = namespaceGuid.ToByteArray();

      // create a byte array from the last 8 bytes of the namespace GUID
      byte[] namespaceByteTemplate = new byte[8];
      Buffer.BlockCopy(namespaceBytes, 8, namespaceByteTemplate, 0, 8);

      // create the value byte array
      byte[] valueBytes = Encoding.Unicode.GetBytes(value);

      // create the name string representation (string of bytes) for hash
      // see RFC 4122 chapter 4.3 for details about bit swapping.
      // 0x3000 selects version 3 (MD5) for backwards compatibility, 0x5000 selects version 5 (SHA1).
      short mostSigBits = backwardsCompatible ? ((short)0x3000) : ((short)0x5000);
      int lowSigBits = BitConverter.ToInt32(namespaceBytes, 0);
      short highMidSigBits = BitConverter.ToInt16(namespaceBytes, 4);
      short highhighSigBits = BitConverter.ToInt16(namespaceBytes, 6);
      // Guid.ToByteArray stores the first three fields little-endian; the hash input needs them in
      // network (big-endian) order.
      lowSigBits = IPAddress.HostToNetworkOrder(lowSigBits);
      highMidSigBits = IPAddress.HostToNetworkOrder(highMidSigBits);
      highhighSigBits = IPAddress.HostToNetworkOrder(highhighSigBits);
      byte[] hashByteArray = new byte[namespaceBytes.Length + valueBytes.Length];
      Buffer.BlockCopy(BitConverter.GetBytes(lowSigBits), 0, hashByteArray, 0, 4);
      Buffer.BlockCopy(BitConverter.GetBytes(highMidSigBits), 0, hashByteArray, 4, 2);
      Buffer.BlockCopy(BitConverter.GetBytes(highhighSigBits), 0, hashByteArray, 6, 2);
      Buffer.BlockCopy(namespaceByteTemplate, 0, hashByteArray, 8, 8);
      Buffer.BlockCopy(valueBytes, 0, hashByteArray, 16, valueBytes.Length);

      // compute the hash depending on the preferred version
      byte[] hashBytes;
      if(backwardsCompatible)
      {
        using (MD5 md5 = MD5.Create())
        {
          hashBytes = md5.ComputeHash(hashByteArray);
        }
      }
      else
      {
        using (SHA1 sha1 = SHA1.Create())
        {
          hashBytes = sha1.ComputeHash(hashByteArray);
        }
      }
      // unswap bits in place, see RFC 4122 chapter 4.3
      lowSigBits = BitConverter.ToInt32(hashBytes, 0);
      highMidSigBits = BitConverter.ToInt16(hashBytes, 4);
      highhighSigBits = BitConverter.ToInt16(hashBytes, 6);
      // Converted back to host order because new Guid(byte[]) reads the first three fields
      // little-endian. For example, hash bytes 12 34 56 78 show up as "12345678-…".
      lowSigBits = IPAddress.NetworkToHostOrder(lowSigBits);
      highMidSigBits = IPAddress.NetworkToHostOrder(highMidSigBits);
      highhighSigBits = IPAddress.NetworkToHostOrder(highhighSigBits);

      // set four version bits in upper nibble       
      highhighSigBits &= 0xfff;
      // For example, field 0xABCD becomes 0x0BCD, then 0x5BCD for version 5.
      highhighSigBits += mostSigBits;
      // set the two variant bits of hashBytes[8] 
      hashBytes[8] &= 0x3F;
      // Keeps the low six bits and sets the top two to binary 10; 0xFF becomes 0xBF.
      hashBytes[8] |= 0x80;

      // create new byte array for new guid
      byte[] guidBits = new byte[16];
      // SHA1 yields 20 bytes, of which only the first 16 are kept; bytes 0-7 are then overwritten
      // with the reordered fields.
      Buffer.BlockCopy(hashBytes, 0, guidBits, 0, 16);
      Buffer.BlockCopy(BitConverter.GetBytes(lowSigBits), 0, guidBits, 0, 4);
      Buffer.BlockCopy(BitConverter.GetBytes(highMidSigBits), 0, guidBits, 4, 2);
      Buffer.BlockCopy(BitConverter.GetBytes(highhighSigBits), 0, guidBits, 6, 2);

      // create new Guid
      return new Guid(guidBits);
    }
  
    #endregion Public Methods
  }
}

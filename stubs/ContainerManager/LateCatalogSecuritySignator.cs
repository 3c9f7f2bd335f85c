// Stand-in for SystemDesk's Container Manager API (ContainerApi.Security): signs a catalog with an RSA private key,
// so that a reader with the public key can tell an unaltered catalog. Written from the calls of TargetLink's
// container import/export handler (002); it is not SystemDesk's code.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;

namespace torneTec.SystemDesk.ContainerManager.ContainerApi.Security
{
    /// <summary>
    /// Signs a catalog once it is complete.
    /// </summary>
    public class LateCatalogSecuritySignator
    {
        /// <summary>The catalog to sign.</summary>
        private readonly Catalog catalog;

        /// <summary>
        /// Creates the signator.
        /// </summary>
        /// <param name="catalog">The catalog to sign.</param>
        public LateCatalogSecuritySignator(Catalog catalog)
        {
            this.catalog = catalog;
        }

        /// <summary>
        /// Signs the catalog: <see cref="Catalog.Signature"/> becomes the base64 RSA (PKCS #1, SHA-256) signature of
        /// the UTF-8 catalog XML without signature, unformatted.
        /// </summary>
        /// <param name="privateKey">The RSA private key.</param>
        public void SignCatalog(RSAParameters privateKey)
        {
            this.catalog.Signature = null;
            byte[] content = Encoding.UTF8.GetBytes(ContainerCatalogXmlDocument.ToXml(this.catalog).ToString(SaveOptions.DisableFormatting));
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(privateKey);
                this.catalog.Signature = Convert.ToBase64String(rsa.SignData(content, "SHA256"));
            }
        }
    }
}

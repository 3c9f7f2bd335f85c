using System;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Checks the key that V-ECU implementation containers are signed with.
    /// </summary>
    static class SignatureConfig
    {
        #region Methods

        /// <summary>
        /// Checks that the embedded signing key (resource ContainerVerification) is an RSA private key; if not, the
        /// error goes to the context and to the DD messages.
        /// </summary>
        /// <param name="context">The message context of the export.</param>
        /// <returns>True if containers can be signed.</returns>
        public static bool SignatureFile(IMessageContext context)
        {
            string failure;
            try
            {
                ResourceManager resources = new ResourceManager("SWCContainerImportExport.Resources", Assembly.GetExecutingAssembly());
                string key = Encoding.ASCII.GetString(Convert.FromBase64String(resources.GetString("ContainerVerification")));
                using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider())
                {
                    rsaProvider.FromXmlString(key);
                    if (!rsaProvider.PublicOnly)
                    {
                        return true;
                    }
                }
                failure = "it holds no private key";
            }
            catch (Exception exception) when (exception is MissingManifestResourceException || exception is ArgumentNullException
                                              || exception is FormatException || exception is CryptographicException)
            {
                failure = exception.Message;
            }
            new RawMessage(RawMessageSeverity.Error, "The key for signing V-ECU implementation containers is missing or invalid (" + failure + "). Check your installation.").Submit();
            DdCMessageHandler.Instance.handleContainerAPIMessages(context.AllChildren);
            return false;
        }

        #endregion
    }
}

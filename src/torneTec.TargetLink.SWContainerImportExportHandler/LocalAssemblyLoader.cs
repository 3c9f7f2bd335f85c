/*
 * Registers AssemblyResolveEventHandler on the current AppDomain's AssemblyResolve event for the
 * lifetime of an instance, so the runtime asks it for assemblies it cannot locate itself. The
 * delegate is kept in a field so that Dispose removes exactly that registration.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
  public partial class LocalAssemblyLoader : IDisposable
  {
      private ResolveEventHandler ResolveEventHandlerForUnresolvedAssemblies;

    public LocalAssemblyLoader()
    {
        ResolveEventHandlerForUnresolvedAssemblies = new ResolveEventHandler(AssemblyResolveEventHandler);
        // The subscription starts in the constructor. Only Dispose(true) removes it, so a loader
        // that is never disposed stays registered.
        AppDomain.CurrentDomain.AssemblyResolve += ResolveEventHandlerForUnresolvedAssemblies;
    }

    private void unregisterResolveHandler()
    {
        AppDomain.CurrentDomain.AssemblyResolve -= ResolveEventHandlerForUnresolvedAssemblies;
    }

    //______________________________
    // Interface Methods: IDisposable

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool noDestruct)
    {
      if (noDestruct)
      {
        unregisterResolveHandler();
      }
    }
    
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    //______________________________
  }
}

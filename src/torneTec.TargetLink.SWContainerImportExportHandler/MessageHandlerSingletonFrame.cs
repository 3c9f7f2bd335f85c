/*
 * Ties the lifetime of the shared DdCMessageHandler to a disposable object. Disposing the frame
 * calls Shutdown, which disposes the current handler and clears it, so the next Instance access
 * creates a new one.
 */
using System;
using System.Runtime.InteropServices;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;


namespace torneTec.TargetLink.SWContainerImportExportHandler
{
  internal class MessageHandlerSingletonFrame : IDisposable
  {

    private void shutdownMessageHandler()
    {
      DdCMessageHandler.Shutdown();
    }

    //______________________________
    // Interface Methods: IDisposable

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool noDestruct)
    {
      if (noDestruct)
      {
        DdCMessageHandler.Shutdown();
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

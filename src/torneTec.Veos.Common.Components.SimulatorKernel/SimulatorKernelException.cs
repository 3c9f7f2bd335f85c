/*
 * An OffSimBaseException subtype whose only constructor passes its message straight to the base
 * class.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Components.SimulatorKernel
{
  public class SimulatorKernelException : OffSimBaseException
  {
    public SimulatorKernelException(string message) : base(message)
    {
    }
  }
}

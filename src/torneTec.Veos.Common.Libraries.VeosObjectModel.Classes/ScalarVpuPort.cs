/*
 * Scalar VPU port holding one data element and an initial value; the constructor binds that
 * element to this port and sets the warned text properties to empty strings.
 */
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
  internal class ScalarVpuPort : VpuPortBase, IScalarVpuPort
  {
    public double InitialValue { get; set; }

    [ValidationAttribute(Constraints.NotNullOrEmpty, OverriddenSeverity = ConstraintSeverity.Error)]
    public IVpuPortDataElement Element { get; private set; }

    public ScalarVpuPort()
    {
      this.Element = new VpuPortDataElement(this);
      this.Unit = string.Empty;
      this.Description = string.Empty;
      this.Origin = string.Empty;
    }
  }
}

/*
 * Shared base for VPU ports: owning VPU, direction, access index, transmission function and the
 * text fields unit, description and origin, which validation only warns about when empty. The icon
 * follows the direction, and dirty notifications are passed to the owning VPU.
 */
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using System.Drawing;
using System.ComponentModel;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
  internal abstract class VpuPortBase : NamedSimulationObject, IVpuPortBase
  {
    /// <summary>
    /// Owner is checked in the preparation phase as an error, whereas the text fields below only
    /// warn.
    /// </summary>
    [ValidationAttribute(Constraints.NotNull, ExecutionPhase = ValidationPhase.Preparation, OverriddenSeverity = ConstraintSeverity.Error)]
    public IVpu Owner { get; internal set; }
    
    public VpuPortDirection Direction { get; set; }

    public System.UInt32 AccessIndex { get; set; }

    public Image TypeIcon
    {
      get
      {
        // Each of the three directions maps to its own icon; an unset or unknown direction throws.
        switch (this.Direction)
        {
          case VpuPortDirection.In:
            return ObjectModelResources.VpuPortIn;
          case VpuPortDirection.InOut:
            return ObjectModelResources.VpuPortInOut;
          case VpuPortDirection.Out:
            return ObjectModelResources.VpuPortOut;
          default:
            throw new Exception("VpuPort: Direction not set");
        }
      }
    }

    public VpuPortTransmissionFunction TransmissionFunction { get; set; }

    [ValidationAttribute(Constraints.NotNullOrEmpty, OverriddenSeverity = ConstraintSeverity.Warning)]
    public string Unit { get; set; }

    [ValidationAttribute(Constraints.NotNullOrEmpty, OverriddenSeverity = ConstraintSeverity.Warning)]
    public string Description { get; set; }

    [ValidationAttribute(Constraints.NotNullOrEmpty, OverriddenSeverity = ConstraintSeverity.Warning)]
    public string Origin { get; set; }

    public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // Without an owner the notification is dropped, so a detached port records no dirty state of
      // its own.
      if (this.Owner != null)
      {
        this.Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
      }
    }
  }
}

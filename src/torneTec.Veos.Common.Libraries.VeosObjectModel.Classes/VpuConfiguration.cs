/*
 * Per-project settings for one VPU: clock offset and drift, serial port, name and code coverage
 * output directory, plus a checked reference to the VPU itself. Each setter goes through
 * SetPropertyValue with NotifyPropertyChangedEx, and the constructor subscribes NotifyDirtyFlag to
 * PropertyChanged, so raised changes reach the owning project configuration or, without one, mark
 * this object dirty. The VPU reference is checked against its owner's VPU list before it is handed
 * out.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
    using System;
    using System.ComponentModel;

    public class VpuConfiguration : SimulationObject, IVpuConfiguration
    {
        private readonly SimulationObjectReference<IVpu> referencedVpu;
        private string vpuName;
        private double offset;
        private double drift;
        private SerialPortEnum serialPort;
        private string codeCoverageTargetDirectory;

        public VpuConfiguration(IVpu vpu)
        {
            // CheckVpuReference is passed in as the validity check, and the VPU is assigned
            // afterwards.
            this.referencedVpu = new SimulationObjectReference<IVpu>(new Func<IVpu, bool>(this.CheckVpuReference));
            this.referencedVpu.Reference = vpu;
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.NotifyDirtyFlag);
        }

        public void CheckAndRemoveInvalidReferences()
        {
            // Delegates the cleanup two owner levels up rather than checking locally; Owner is
            // dereferenced here, unlike in NotifyDirtyFlag, which tolerates a null Owner.
            this.Owner.Owner.CheckAndRemoveInvalidReferences();
        }

        private bool CheckVpuReference(IVpu vpu)
        {
            // A VPU counts as valid only if it is non-null and its owner's Vpus collection exists
            // and contains its Id, so a VPU removed from that collection becomes invalid.
            bool flag = vpu != null;
            flag = flag && (vpu.Owner.Vpus != null);
            return (flag && vpu.Owner.Vpus.Contains(vpu.Id));
        }

        [ValidationAttribute(Constraints.NotNull, ExecutionPhase=ValidationPhase.Preparation, OverriddenSeverity=ConstraintSeverity.Warning)]
        public IProjectConfiguration Owner { get; internal set; }

        public double Offset
        {
            get => 
                this.offset;
            set
            {
                Base.NotifyPropertyChangedEx.SetPropertyValue<VpuConfiguration, double>(this, ref this.offset, value, delegate {
                }, new PropertyChangedEventHandler(this.NotifyPropertyChangedEx), null);
            }
        }

        public SerialPortEnum ComPort
        {
            get => 
                this.serialPort;
            set
            {
                Base.NotifyPropertyChangedEx.SetPropertyValue<VpuConfiguration, SerialPortEnum>(this, ref this.serialPort, value, delegate {
                }, new PropertyChangedEventHandler(this.NotifyPropertyChangedEx), null);
            }
        }

        public string CodeCoverageTargetDirectory
        {
            get
            {
                // Reading is refused with InvalidOperationException unless the referenced VPU is
                // still valid and supports code coverage; the setter performs no such check.
                if ((this.referencedVpu == null) || (!this.referencedVpu.IsReferenceValid() || !this.ReferencedVpu.CodeCoverageSupported))
                {
                    throw new InvalidOperationException();
                }
                return this.codeCoverageTargetDirectory;
            }
            set
            {
                Base.NotifyPropertyChangedEx.SetPropertyValue<VpuConfiguration, string>(this, ref this.codeCoverageTargetDirectory, value, delegate {
                }, new PropertyChangedEventHandler(this.NotifyPropertyChangedEx), null);
            }
        }

        public double Drift
        {
            get => 
                this.drift;
            set
            {
                Base.NotifyPropertyChangedEx.SetPropertyValue<VpuConfiguration, double>(this, ref this.drift, value, delegate {
                }, new PropertyChangedEventHandler(this.NotifyPropertyChangedEx), null);
            }
        }

        public string VpuName
        {
            get => 
                this.vpuName;
            set
            {
                Base.NotifyPropertyChangedEx.SetPropertyValue<VpuConfiguration, string>(this, ref this.vpuName, value, delegate {
                }, new PropertyChangedEventHandler(this.NotifyPropertyChangedEx), null);
            }
        }

        public IVpu ReferencedVpu =>
            ((this.referencedVpu != null) && this.referencedVpu.IsReferenceValid()) ? this.referencedVpu.Reference : null;

        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // With an owner the flag is raised there, not on this object.
            if (this.Owner != null)
            {
                this.Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);
                return;
            }
            this.IsDirty = true;
        }
    }
}

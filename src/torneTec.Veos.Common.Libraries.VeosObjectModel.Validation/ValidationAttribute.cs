using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// Marks a property of a model class with a constraint the validation checks on it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ValidationAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute. The constraint is checked in every phase with its own severity, unless
        /// <see cref="ExecutionPhase"/> and <see cref="OverriddenSeverity"/> say otherwise.
        /// </summary>
        /// <param name="constraint">The constraint.</param>
        public ValidationAttribute(Constraints constraint)
        {
            this.Constraint = constraint;
            this.ExecutionPhase = ValidationPhase.Always;
            this.OverriddenSeverity = ConstraintSeverity.Off;
        }

        /// <summary>Gets the constraint.</summary>
        public Constraints Constraint { get; private set; }

        /// <summary>Gets or sets the phase the constraint is checked in.</summary>
        public ValidationPhase ExecutionPhase { get; set; }

        /// <summary>Gets or sets the severity of a violation, if higher than the constraint's own.</summary>
        public ConstraintSeverity OverriddenSeverity { get; set; }
    }
}

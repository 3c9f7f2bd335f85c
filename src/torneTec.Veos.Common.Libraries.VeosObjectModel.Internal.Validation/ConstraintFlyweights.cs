/*
 * Maps each Constraints enum value to a shared constraint instance, so every caller asking for the
 * same kind gets the same object. The instances are created eagerly by static field initializers.
 * The getters, under one shared lock, recreate an instance only if its field is null. Because
 * instances are shared, any state kept on a constraint, such as a severity it changes, is seen by
 * every caller. GetValidationConstraint sends Empty and any unlisted value to the EmptyConstraint
 * singleton, which always passes.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation
{
    using Internal.Validation.Constraints;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    internal static class ConstraintFlyweights
    {
        /// <summary>
        /// One lock guards every getter, so getters for different constraints also wait on each
        /// other.
        /// </summary>
        private static readonly object syncroot = new object();
        /// <summary>
        /// Eager initialization means the null checks in the getters act only as a fallback.
        /// </summary>
        private static NotEmptyConstraint notEmptyConstraint = new NotEmptyConstraint();
        private static NotNullConstraint notNullConstraint = new NotNullConstraint();
        private static OwnerConstraint ownerConstraint = new OwnerConstraint();
        private static FileReferenceConstraint fileReferenceConstraint = new FileReferenceConstraint();
        private static NotNegativeConstraint notNegativeConstraint = new NotNegativeConstraint();
        private static PositiveConstraint positiveConstraint = new PositiveConstraint();
        private static NamespaceConstraint namespaceConstraint = new NamespaceConstraint();
        private static CIdentifierConstraint cIdentifierConstraint = new CIdentifierConstraint();
        private static ValidFloatingPointConstraint validFloatingPointConstraint = new ValidFloatingPointConstraint();

        public static IValidationConstraint NotEmpty
        {
            get
            {
                lock (syncroot)
                {
                    if (notEmptyConstraint == null)
                    {
                        notEmptyConstraint = new NotEmptyConstraint();
                    }

                    return notEmptyConstraint;    
                }
            }
        }

        /// <summary>
        /// Returns the instance created with the parameterless constructor, so it reports with
        /// Error severity.
        /// </summary>
        public static IValidationConstraint NotNull
        {
            get
            {
                lock (syncroot)
                {
                    if (notNullConstraint == null)
                    {
                        notNullConstraint = new NotNullConstraint();
                    }

                    return notNullConstraint;
                }
            }
        }

        /// <summary>
        /// Returns the Critical-severity owner check, which reports a missing owner instead of a
        /// plain null reference.
        /// </summary>
        public static IValidationConstraint Owner
        {
            get
            {
                lock (syncroot)
                {
                    if (ownerConstraint == null)
                    {
                        ownerConstraint = new OwnerConstraint();
                    }

                    return ownerConstraint;
                }
            }
        }

        /// <summary>
        /// The file check reports with Warning severity and throws for values that are not file
        /// references, FileInfo objects or collections.
        /// </summary>
        public static IValidationConstraint FileReference
        {
            get
            {
                lock (syncroot)
                {
                    if (fileReferenceConstraint == null)
                    {
                        fileReferenceConstraint = new FileReferenceConstraint();
                    }

                    return fileReferenceConstraint;
                }
            }
        }

        /// <summary>
        /// Strictly greater than zero; compare NotNegative, where zero passes.
        /// </summary>
        public static IValidationConstraint Positive
        {
            get
            {
                lock (syncroot)
                {
                    if (positiveConstraint == null)
                    {
                        positiveConstraint = new PositiveConstraint();
                    }

                    return positiveConstraint;
                }
            }
        }

        public static IValidationConstraint NotNegative
        {
            get
            {
                lock (syncroot)
                {
                    if (notNegativeConstraint == null)
                    {
                        notNegativeConstraint = new NotNegativeConstraint();
                    }

                    return notNegativeConstraint;
                }
            }
        }

        /// <summary>
        /// The namespace check asks the object's model for the namespace objects of the member.
        /// </summary>
        public static IValidationConstraint Namespace
        {
            get
            {
                lock (syncroot)
                {
                    if (namespaceConstraint == null)
                    {
                        namespaceConstraint = new NamespaceConstraint();
                    }

                    return namespaceConstraint;
                }
            }
        }

        public static IValidationConstraint CIdentifier
        {
            get
            {
                lock (syncroot)
                {
                    if (cIdentifierConstraint == null)
                    {
                        cIdentifierConstraint = new CIdentifierConstraint();
                    }

                    return cIdentifierConstraint;
                }
            }
        }

        /// <summary>
        /// Rejects infinity and NaN; null values fail without a message.
        /// </summary>
        public static IValidationConstraint ValidFloatingPoint
        {
            get
            {
                lock (syncroot)
                {
                    if (validFloatingPointConstraint == null)
                    {
                        validFloatingPointConstraint = new ValidFloatingPointConstraint();
                    }

                    return validFloatingPointConstraint;
                }
            }
        }

        /// <summary>
        /// Not cached here, because EmptyConstraint.Instance keeps its own lazily created instance.
        /// </summary>
        internal static IValidationConstraint Empty
        {
            get
            {
                // No singleton necessary, because EmptyConstraint is a singleton itself.
                return EmptyConstraint.Instance;
            }
        }

        /// <summary>
        /// Extension on the enum. For example, Constraints.Positive.GetValidationConstraint()
        /// returns the same PositiveConstraint object on every call.
        /// </summary>
        internal static IValidationConstraint GetValidationConstraint(this VeosObjectModel.Validation.Constraints constraint)
        {
            switch (constraint)
            {
                case VeosObjectModel.Validation.Constraints.Owner:
                    return Owner;
                case VeosObjectModel.Validation.Constraints.NotNull:
                    return NotNull;
                case VeosObjectModel.Validation.Constraints.NotEmpty:
                    return NotEmpty;
                case VeosObjectModel.Validation.Constraints.FileReference:
                    return FileReference;
                case VeosObjectModel.Validation.Constraints.NotNegative:
                    return NotNegative;
                case VeosObjectModel.Validation.Constraints.Positive:
                    return Positive;
                case VeosObjectModel.Validation.Constraints.Namespace:
                    return Namespace;
                case VeosObjectModel.Validation.Constraints.CIdentifier:
                    return CIdentifier;
                case VeosObjectModel.Validation.Constraints.ValidFloatingPoint:
                    return ValidFloatingPoint;
                case VeosObjectModel.Validation.Constraints.Empty:
                // Empty and any value without a case, including an integer cast to the enum, map
                // to the constraint that always returns true.
                default:
                    return Empty;
            }
        }
    }
}

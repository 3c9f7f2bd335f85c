namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using Internal.Validation.Base;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// We need an empty validation constraint, that always return true.
    /// This can be used for checking object states, that are combinations of
    /// property values.
    /// </summary>
    internal sealed class EmptyConstraint : ValidationConstraintBase
    {
        private static readonly object instance_syncroot = new object();
        private static EmptyConstraint instance = null;
        
        /// <summary>
        /// There is a single shared instance, created lazily under the lock, and the private
        /// constructor prevents any other. It always passes, so it never appends a message.
        /// </summary>
        public static IValidationConstraint Instance 
        {
            get 
            {
                lock (instance_syncroot)
                {
                    if (instance == null)
                    {
                        instance = new EmptyConstraint();
                    }

                    return instance;
                }
            }  
        }

        private EmptyConstraint()
            : base(ConstraintSeverity.Info)
        {
        }

        protected override bool ExecuteInternal()
        {
            return true;
        }
    }
}

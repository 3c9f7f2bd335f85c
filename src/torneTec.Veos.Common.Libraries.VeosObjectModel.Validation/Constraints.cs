using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Validation
{
    /// <summary>
    /// The constraints a <see cref="ValidationAttribute"/> names. Each is a flag of its own, so that a combination
    /// is none of them. Owner, NotNull, NotEmpty, FileReference, NotNegative, Positive, Namespace, CIdentifier and
    /// ValidFloatingPoint are checked; every other value and every combination always holds.
    /// </summary>
    [Flags]
    public enum Constraints : long
    {
        /// <summary>No constraint.</summary>
        None = 0,

        /// <summary>Always holds.</summary>
        Empty = 1L << 0,

        /// <summary>The object has an owner.</summary>
        Owner = 1L << 1,

        /// <summary>The value is not null.</summary>
        NotNull = 1L << 2,

        /// <summary>The value (string, collection) is not empty.</summary>
        NotEmpty = 1L << 3,

        /// <summary>The referenced file exists.</summary>
        FileReference = 1L << 4,

        /// <summary>The number is not negative.</summary>
        NotNegative = 1L << 5,

        /// <summary>The number is positive.</summary>
        Positive = 1L << 6,

        /// <summary>The names of the objects in the collection are unique.</summary>
        Namespace = 1L << 7,

        /// <summary>The value is a C identifier.</summary>
        CIdentifier = 1L << 8,

        /// <summary>The number is a valid floating point number.</summary>
        ValidFloatingPoint = 1L << 9,

        /// <summary>The number is zero.</summary>
        Zero = 1L << 10,

        /// <summary>A warning.</summary>
        Warning = 1L << 11,

        /// <summary>The object was created by the right factory.</summary>
        InconsistentFactory = 1L << 12,

        /// <summary>The value is valid.</summary>
        InvalidValue = 1L << 13,

        /// <summary>The value is neither null nor empty.</summary>
        NotNullOrEmpty = 1L << 14,

        /// <summary>The references are the default ones.</summary>
        DefaultReferences = 1L << 15,

        /// <summary>The number is not NaN.</summary>
        NotNaN = 1L << 16,

        /// <summary>The object has exactly one owner.</summary>
        SingleOwnerRequired = 1L << 17,

        /// <summary>The referenced references are valid.</summary>
        ValidReferenceReference = 1L << 18,

        /// <summary>The names in the collection are unique.</summary>
        UniqueNames = 1L << 19,

        /// <summary>The collection is not completely empty.</summary>
        NotCompletelyEmpty = 1L << 20,

        /// <summary>The reference is valid.</summary>
        IsValidReference = 1L << 21,

        /// <summary>The object is validated recursively.</summary>
        Recursive = 1L << 22,

        /// <summary>The value is not null.</summary>
        NonNull = 1L << 23,

        /// <summary>The name is unique.</summary>
        UniqueName = 1L << 24,

        /// <summary>The reference is valid.</summary>
        ValidReference = 1L << 25,

        /// <summary>The value is in range.</summary>
        InRange = 1L << 26,

        /// <summary>The object is available.</summary>
        AvailabilityCheck = 1L << 27,

        /// <summary>The object is necessary.</summary>
        IsNecessary = 1L << 28,

        /// <summary>The collection has elements.</summary>
        HasElements = 1L << 29,

        /// <summary>The string is neither null nor empty.</summary>
        StringMustNotBeNullOrEmpty = 1L << 30,

        /// <summary>The list is initialized.</summary>
        ListMustBeInitialized = 1L << 31,

        /// <summary>The value is in range.</summary>
        ValueMustBeInRange = 1L << 32,

        /// <summary>A former smaller matrix file value is considered.</summary>
        FormerSmallerMatrixFileValueMustBeConsiderered = 1L << 33,

        /// <summary>The value is not null.</summary>
        ValueMustNotBeNull = 1L << 34,
    }
}

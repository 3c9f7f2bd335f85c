namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
#region Using Directives

using System;
using System.Linq;
using System.Security;
using System.Collections.Generic;
using System.ComponentModel;

using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Messages;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Interfaces.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation;

#endregion // Using Directives

    /// <summary>
    /// Represents the file references of a VPU object.
    /// </summary>
    internal class VpuFileReferences : SimulationObject, IVpuFileReferences
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VpuFileReferences"/> class.
        /// </summary>
        /// <param name="owner">The owner <see cref="IVpu"/> of the file references.</param>
        public VpuFileReferences(IVpu owner)
        {
            // Owner is set first because every reference created below copies it. Setting Owner
            // later does not update the references created here.
            Owner = owner;

            // The four single references are created here and never replaced, because the setters
            // are private. Validate reads them without null checks.
            MetaDataFile = new FileReference { Owner = Owner };
            ExecutableFile = new FileReference { Owner = Owner };
            DownloadFile = new FileReference { Owner = Owner };
            SymbolTableFile = new FileReference { Owner = Owner };
            // Both collections start empty and are filled only through the add methods below.
            VariableDescriptions = new ReadOnlyElementCollection<IFileReference>();
            CustomFiles = new ReadOnlyElementCollection<IFileReference>();
        }

        /// <summary>
        /// Gets the metadata file provided by the VPU.
        /// </summary>
        public IFileReference MetaDataFile { get; private set; }

        /// <summary>
        /// Gets the executable file.
        /// </summary>
        [Validation(Constraints.ValidReferenceReference, ExecutionPhase = ValidationPhase.Compilation,OverriddenSeverity = ConstraintSeverity.Warning)]
        public IFileReference ExecutableFile { get; private set; }

        /// <summary>
        /// Gets the file with the download data.
        /// </summary>
        [Validation(Constraints.ValidReferenceReference, ExecutionPhase = ValidationPhase.Compilation, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IFileReference DownloadFile { get; private set; }
        
        /// <summary>
        /// Gets the file containing the symbol table.
        /// </summary>
        [Validation(Constraints.ValidReferenceReference, ExecutionPhase = ValidationPhase.Compilation, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IFileReference SymbolTableFile { get; private set; }

        /// <summary>
        /// Gets the variable description files required to configure variables for a traceable VPU.
        /// </summary>
        [Validation(Constraints.UniqueNames, ExecutionPhase = ValidationPhase.Init, OverriddenSeverity = ConstraintSeverity.Info)]
        [Validation(Constraints.NotCompletelyEmpty, ExecutionPhase = ValidationPhase.Compilation, OverriddenSeverity = ConstraintSeverity.Fatal)]
        [Validation(Constraints.ValidReferenceReference, ExecutionPhase = ValidationPhase.Compilation, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IReadOnlyElementCollection<IFileReference> VariableDescriptions { get; private set; }

        /// <summary>
        /// Gets the additional files provided by the VPU.
        /// </summary>
        [Validation(Constraints.ValidReferenceReference, ExecutionPhase = ValidationPhase.Compilation, OverriddenSeverity = ConstraintSeverity.Warning)]
        public IReadOnlyElementCollection<IFileReference> CustomFiles { get; private set; }

        /// <summary>
        /// Gets the <see cref="IVpu"/> owning these file references.
        /// </summary>
        [Validation(Constraints.IsValidReference)]
        public IVpu Owner { get; internal set; }

        /// <summary>
        /// Validates this objects at the specified phase.
        /// </summary>
        /// <param name="currentPhase">the current phase</param>
        public ConstraintSeverity? Validate(ValidationPhase currentPhase)
        {
            // Each check's outcome is handed to ValidationController.EvaluateResult, which updates
            // this value by reference; it starts as null.
            ConstraintSeverity? result = null;

            // Validate the file references individually
            ValidationController.EvaluateResult(ValidateFileReference(MetaDataFile, FileType.MetaDataFile), ref result);
            ValidationController.EvaluateResult(ValidateFileReference(SymbolTableFile, FileType.SymbolTableFile), ref result);
            // The executable and download references accept either an ExecutableFile or a
            // LabelFile.
            ValidationController.EvaluateResult(ValidateFileReference(ExecutableFile, FileType.ExecutableFile, FileType.LabelFile), ref result);
            ValidationController.EvaluateResult(ValidateFileReference(DownloadFile, FileType.ExecutableFile, FileType.LabelFile), ref result);
            // Each variable description must be an A2L, map, TRC, SDF XML or SDF BLK file.
            foreach (var reference in VariableDescriptions)
                ValidationController.EvaluateResult(ValidateFileReference(reference, FileType.A2lFile, FileType.MapFile, FileType.TrcFile, FileType.SdfXmlFile, FileType.SdfBlkFile), ref result);
            // Custom files only accept the CustomFile type.
            foreach (var reference in CustomFiles)
                ValidationController.EvaluateResult(ValidateFileReference(reference, FileType.CustomFile), ref result);

            // Validate if the variable descriptions are valid
            ValidationController.EvaluateResult(ValidateFileReferenceTriplet(), ref result);

            return result;
        }

        /// <summary>
        /// Validates if the variable descriptions are valid.
        /// </summary>
        /// <returns>
        /// A constraint severity if the validation fails or null if it succeeds.
        /// </returns>
        private ConstraintSeverity? ValidateFileReferenceTriplet()
        {
            ConstraintSeverity? result = null;

            // Only valid descriptions count here. A valid SdfXmlFile needs at least one valid
            // MapFile next to it; any other mix of description types passes this check.
            if (VariableDescriptions.Any(reference => reference.IsValid && reference.FileType == FileType.SdfXmlFile))
            {
                bool hasMapFile = VariableDescriptions.Any(reference => reference.IsValid && reference.FileType == FileType.MapFile);

                if (!hasMapFile)
                {
                    // Owner is dereferenced here, so this path needs a non-null owner.
                    OffSimMessageForwarder.Submit(new TraceFileVariableDescriptionRequiresMapAndSdfFileMessage(Owner.Name, Owner.Id), OffSimMessageType.Error);
                    // This Error is returned on top of the message, so it adds to the result that
                    // Validate passes on.
                    result = ConstraintSeverity.Error;
                }
            }

            return result;
        }

        /// <summary>
        /// Validates a specified file reference instance if it contains valid file of one of a list of expected <see cref="FileType"/> values.
        /// </summary>
        /// <param name="reference">The <see cref="IFileReference"/> to validate.</param>
        /// <param name="expectedFileTypes">The <see cref="FileType"/> values to validate.</param>
        /// <returns>Null if the reference is empty or contains a valid file instance of one of a list of expected <see cref="FileType"/> values; a warning severity otherwise.</returns>
        private ConstraintSeverity? ValidateFileReference(IFileReference reference, params FileType[] expectedFileTypes)
        {
            ConstraintSeverity? result = null;
            try
            {
                // References that are not valid, such as unset ones, are skipped and yield null,
                // so this check only rejects a valid file of the wrong type.
                if (reference.IsValid)
                {
                    // Get the actual file type
                    FileType actualFileType = reference.FileType;
                    // Check if the actual type is not one of the expected types
                    if (!expectedFileTypes.Contains(actualFileType))
                    {
                        // Builds the list of allowed names for the message; for ExecutableFile and
                        // LabelFile it is joined below as "ExecutableFile,LabelFile".
                        var expectedTypeNames = expectedFileTypes.Cast<FileType>().Select(fileType => Enum.GetName(typeof(FileType), fileType)).ToArray();

                        // Set the result to a warning and message out
                        result = ConstraintSeverity.Warning;
                        // The message goes out as an Error while the returned severity stays
                        // Warning, so the log and the validation result differ in level.
                        OffSimMessageForwarder.Submit(new InvalidFileReferenceDetectedMessage(reference.Reference.FullName, Enum.GetName(typeof(FileType), actualFileType), string.Join(",", expectedTypeNames)), OffSimMessageType.Error);
                    }
                }
            }
            catch (Exception)
            {
                result = ConstraintSeverity.Warning;

                // Any exception while reading the reference is reported as a warning rather than
                // rethrown. This message always names an unknown type and lists SdfFile as the
                // expected type, whatever types the caller passed.
                OffSimMessageForwarder.Submit(new InvalidFileReferenceDetectedMessage(reference.Reference.FullName, ObjectModelResources.UnknownFileType, Enum.GetName(typeof(FileType), FileType.SdfFile)), OffSimMessageType.Error);
            }

            return result;
        }

        /// <summary>
        /// Creates a new file reference with this instance as owner and adds it to this element.
        /// </summary>
        /// <returns>The newly created file reference.</returns>
        public IFileReference AddNewVariableDescription()
        {
            // The new reference is owned by the VPU, not by this object, like every other
            // reference held here.
            IFileReference newReference = new FileReference { Owner = Owner };
            (VariableDescriptions as ReadOnlyElementCollection<IFileReference>).Add(newReference);

            return newReference;
        }

        /// <summary>
        /// Adds the specified file reference to this element.
        /// </summary>
        /// <param name="fileReference">The variable description file to add.</param>
        public void AddVariableDescription(IFileReference fileReference)
        {
            (fileReference as FileReference).Owner = Owner;
            (VariableDescriptions as ReadOnlyElementCollection<IFileReference>).Add(fileReference);
        }

        /// <summary>
        /// Removes the specified file reference from this element.
        /// </summary>
        /// <param name="fileReference">The variable description file to remove.</param>
        public void RemoveVariableDescription(IFileReference fileReference)
        {
            (VariableDescriptions as ReadOnlyElementCollection<IFileReference>).Remove(fileReference);
        }

        /// <summary>
        /// Creates a new file reference with this instance as owner and adds it to this element.
        /// </summary>
        /// <returns>The newly created file reference.</returns>
        public IFileReference AddNewCustomFile()
        {
            // Like variable descriptions, a new custom file takes the VPU as its owner.
            IFileReference newReference = new FileReference { Owner = Owner };
            (CustomFiles as ReadOnlyElementCollection<IFileReference>).Add(newReference);

            return newReference;
        }

        /// <summary>
        /// Adds the specified file reference to this element.
        /// </summary>
        /// <param name="fileReference">The custom file to add.</param>
        public void AddCustomFile(IFileReference fileReference)
        {
            (fileReference as FileReference).Owner = Owner;
            (CustomFiles as ReadOnlyElementCollection<IFileReference>).Add(fileReference);
        }

        /// <summary>
        /// Removes the specified file reference from this element.
        /// </summary>
        /// <param name="fileReference">The custom file to remove.</param>
        public void RemoveCustomFile(IFileReference fileReference)
        {
            (CustomFiles as ReadOnlyElementCollection<IFileReference>).Remove(fileReference);
        }

        /// <summary>
        /// Calls the base dirty flag method and propagates the notification to ancestors.
        /// </summary>
        /// <param name="sender">The origin of the notification.</param>
        /// <param name="propertyChangedEventArgs">The event args which contain the dirty flag notifications.</param>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Propagate change notification notifications to the project
            if (Owner != null)
                (Owner as ISimulationObject).NotifyDirtyFlag(sender, propertyChangedEventArgs);
        }
    }
}

/*
 * Names the two places a job's generic implementation can sit, stored as a uint.
 */
namespace torneTec.Veos.Common.Components.CodeGenerationController.Enumerations
{
	public enum GenericImplementationLocation : uint
	{
		Linked,
		Copied
	}
}

/*
 * Compile-time string constants shared inside this assembly: name prefixes plus two fixed local
 * variable names. Being const, their values are copied into each caller at build time.
 */
namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.CompileUnits
{
	internal class Constants
	{
		public const string DapMemberValuePrefix = "Dap_Signal_";

		public const string DapInitValueDefinePrefix = "Dap_Signal_InitValue_";

		/// <summary>
		/// Two fixed variable names, one plain and one typed, held alongside the prefixes.
		/// </summary>
		public const string TempVariable = "value";

		public const string ConvertedTempVariable = "typedValue";

		public const string GetVpuPortValuePrefix = "Osim_GetVpuPortValue_";

		public const string GetVpuPortValuesPrefix = "Osim_GetVpuPortValues_";

		public const string SetVpuPortValuePrefix = "Osim_SetVpuPortValue_";
		
		public const string SetVpuPortValuesPrefix = "Osim_SetVpuPortValues_";

		public const string OsimDataTypePrefix = "Osim_DataType_";
	}
}

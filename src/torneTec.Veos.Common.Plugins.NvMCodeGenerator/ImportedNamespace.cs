// The NvM code generator (017) imports this namespace (the casing of its definition namespace,
// NvMCodeGenerator.Definition) without using a type of it. A using directive needs its namespace to be declared.

namespace torneTec.Veos.Common.Plugins.NvMCodeGenerator
{
}

// Namespaces of the simulator libraries that 004 (ModelManagement) and 007 (Diagnostic) import without using a type of
// them. A using directive needs its namespace to be declared; these declarations declare them.

namespace torneTec.Veos.Common.Libraries.VeosCore.ModelManagement
{
}

namespace torneTec.Veos.Common.Libraries.VeosCore.Diagnostic
{
}

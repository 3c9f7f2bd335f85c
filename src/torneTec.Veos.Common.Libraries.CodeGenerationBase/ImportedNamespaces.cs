// Namespaces the code generators (011-020) import without using a type of them. A using directive needs its
// namespace to be declared; these declarations declare them.

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Exceptions
{
}

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.VeosArchitecture
{
}

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Miscellaneous
{
}

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Core
{
}

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.BuildConfiguration
{
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Utilities
{
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.TargetSpecification
{
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Project
{
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.ModelImport
{
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.Miscellaneous
{
}

namespace torneTec.Veos.Common.Libraries.BuilderTypes.EcuConfig
{
}

namespace torneTec.CmnEcuConfigBaseServices.Persistency
{
}

namespace torneTec.CmnEcuConfigBaseServices.Helper
{
}

namespace torneTec.CmnEcuConfigBaseServices.Evaluation
{
}

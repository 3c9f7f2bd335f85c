// Namespaces of the object model that files of 009 import but take no type from: they must exist to compile.
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Constants
{
}

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.ET
{
}

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Exceptions
{
}

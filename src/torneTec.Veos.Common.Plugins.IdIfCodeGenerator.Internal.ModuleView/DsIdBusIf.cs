/*
 * Declares an internal contract whose single parameterless Validate method implementers carry out.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.ModuleView
{
    internal interface IValidate
    {
        void Validate();
    }
}

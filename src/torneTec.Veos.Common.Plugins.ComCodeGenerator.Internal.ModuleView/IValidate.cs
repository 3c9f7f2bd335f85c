/*
 * Declares an internal contract for objects that can check themselves on request.
 */
namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    internal interface IValidate
    {
        void Validate();
    }
}

// The namespace torneTec.CmnEcuConfigBaseServices.ValueConverter is imported by XmlImport.cs,
// which uses nothing from it; declaring it lets that using directive resolve.
namespace torneTec.CmnEcuConfigBaseServices.ValueConverter
{
}

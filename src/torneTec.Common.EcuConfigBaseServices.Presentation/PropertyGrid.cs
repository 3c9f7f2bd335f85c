namespace torneTec.Common.EcuConfigBaseServices.Presentation
{
    /// <summary>
    /// The property grid of the ECU configuration editing control: shows the parameters of the selected
    /// module or container (through their type descriptors) and can be refreshed through <see cref="IRefresh"/>.
    /// </summary>
    public class PropertyGrid : System.Windows.Forms.PropertyGrid, IRefresh
    {
    }
}

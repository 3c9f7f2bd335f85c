/*
 * Describes one PDU as the code generator sees it: its controllers, two sizes, direction, handle
 * ID and three naming strings.
 */
using System.Collections.Generic;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator
{
    public interface IIdIfPdu
    {
        /// <summary>
        /// The property is getter-only, but the List itself can still be changed by callers.
        /// </summary>
        List<IIdIfController> Controllers { get; }

        long Dlc { get; }

        long Length { get; }

        EnumDsIdBusIfPduDirection Direction { get; }

        string GlobalIdentifier { get; }

        long HandleId { get; }

        string TargetName { get; }

        string Identifier { get; }
    }
}

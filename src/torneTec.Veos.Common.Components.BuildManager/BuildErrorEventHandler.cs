using System;

namespace torneTec.Veos.Common.Components.BuildManager
{
    /// <summary>
    /// Handles an exception that made a build fail.
    /// </summary>
    /// <param name="sender">The build manager.</param>
    /// <param name="exception">The exception.</param>
    public delegate void BuildErrorEventHandler(object sender, Exception exception);
}

using System;
using System.Globalization;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;

namespace torneTec.Veos.Common.Libraries.BuilderCore.Messages
{
    /// <summary>
    /// Makes message parameters from files, objects and values.
    /// </summary>
    public static class MessageParameter
    {
        /// <summary>
        /// Makes a parameter that links to a file.
        /// </summary>
        /// <param name="path">The path of the file.</param>
        /// <returns>The parameter.</returns>
        public static IOffSimParameterListItem EncodeFileInformation(this string path)
        {
            return new OffSimMessageParameter("url", path);
        }

        /// <summary>
        /// Makes a parameter that links to an object.
        /// </summary>
        /// <param name="name">The name of the object.</param>
        /// <param name="id">The identifier of the object.</param>
        /// <returns>The parameter.</returns>
        public static IOffSimParameterListItem EncodeObjectInformation(string name, Guid id)
        {
            return new OffSimMessageParameter(id, name);
        }

        /// <summary>
        /// Makes a parameter that shows a value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The parameter.</returns>
        public static IOffSimParameterListItem EncodeValueInformation(object value)
        {
            return new OffSimParameterListItem(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}

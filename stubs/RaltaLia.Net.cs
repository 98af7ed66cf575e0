// Stand-in for the maker's RaltaLia.Net library, which cannot be had.
using System;

namespace RaltaLia.Net
{
    public class LVTcpBase
    {
        /// <summary>
        /// Returns the port of a URI such as tcp://localhost:9170/LVDacEmsAcq.rem.
        /// </summary>
        /// <exception cref="UriFormatException">The URI cannot be parsed.</exception>
        public static int ParseURIPort(string uri)
        {
            return new Uri(uri).Port;
        }
    }
}

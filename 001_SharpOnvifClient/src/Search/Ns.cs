/*
 * Defines the ONVIF search service namespace constant, visible only inside this assembly.
 */
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.Search
{
    internal static class Ns
    {
        public const string Ver10Search = "http://www.onvif.org/ver10/search/wsdl";
    }
}

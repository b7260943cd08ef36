/*
 * Maps a namespace and element name to a new contract instance. SerialPort in the deviceIO
 * namespace is built here, and every other pair goes to the common factory.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

internal static class XmlTypeFactory
{
	public static XmlContract Create(string ns, string name)
	{
		if (name == "SerialPort" && ns == "http://www.onvif.org/ver10/deviceIO/wsdl")
		{
			return new SerialPort();
		}

		return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
	}
}

/*
 * Names four discovery operations, Listen, Probe, Receive and Handler, as enum values numbered
 * zero to three in declaration order.
 */
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon;
using SharpOnvifCommon.Transport;
using SharpOnvifCommon.Serialization;
using Tx_Serialization = SharpOnvifCommon.Internal.Serialization;

namespace SharpOnvifClient
{
    public enum OnvifDiscoveryOperation
    {
	    Listen,
	    Probe,
	    Receive,
	    Handler
    }
}

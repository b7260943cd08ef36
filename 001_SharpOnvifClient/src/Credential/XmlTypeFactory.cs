namespace SharpOnvifClient.Credential
{
    using SharpOnvifCommon.Xml;

    /// <summary>
    /// Factory for the XML types of the credential namespace.
    /// </summary>
    internal static class XmlTypeFactory
    {
        /// <summary>
        /// Creates an XML contract object from the specified namespace and contract name.
        /// </summary>
        public static XmlContract Create(string ns, string name)
        {
            // Names are matched first and then their namespace. A known name in another namespace
            // falls through to the shared factory.
            switch (name)
            {
                case "Credential":
                    if (ns == "http://www.onvif.org/ver10/credential/wsdl")
                        return new OnvifCredential();
                    break;

                case "CredentialInfo":
                    if (ns == "http://www.onvif.org/ver10/credential/wsdl")
                        return new CredentialInfo();
                    break;
            }

            // Any type not defined in the credential namespace is delegated to the shared factory.
            return SharpOnvifCommon.Onvif.XmlTypeFactory.Create(ns, name);
        }
    }
}

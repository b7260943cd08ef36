/*
 * Holds the request, response and data classes that carry the authentication behavior service's
 * messages as XML. Each class builds on XmlContract and writes and reads itself through IXmlWriter
 * and IXmlReader calls. WriteXmlContent emits child elements in the order given by the properties'
 * Order values. On reading, ReadXmlElement is offered each child: it matches the local name and
 * namespace, fills a field and returns true, or returns false. Repeated elements are gathered with
 * reader.Append and trimmed in EndXmlRead. AuthenticationProfile extends
 * AuthenticationProfileInfo, which extends DataEntity, so both directions chain to the base class.
 */
namespace SharpOnvifClient.AuthenticationBehavior{
  using System.Xml.Serialization;
  using System.Xml;
  using SharpOnvifCommon.Xml;
  
  /// <summary>
  /// Full authentication profile: the inherited DataEntity content with Name and Description, plus
  /// a default security level token, any number of AuthenticationPolicy entries and an Extension
  /// element. Attributes the base class does not claim are kept in AnyAttr so they can be written
  /// back.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class AuthenticationProfile : AuthenticationProfileInfo {
    
    private string defaultSecurityLevelTokenField;
    
    /// <summary>
    /// Null until the first AuthenticationPolicy element is read or a caller assigns an array.
    /// While it is null the writer emits no AuthenticationPolicy element at all.
    /// </summary>
    private AuthenticationPolicy[] authenticationPolicyField;
    
    private AuthenticationProfileExtension extensionField;
    
    /// <summary>
    /// Collects every attribute the base reader does not consume. ReadXmlAttribute fills it and
    /// WriteXmlAttributes emits it again.
    /// </summary>
    private System.Xml.XmlAttribute[] anyAttrField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string DefaultSecurityLevelToken {
      get => defaultSecurityLevelTokenField;
      set => defaultSecurityLevelTokenField = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AuthenticationPolicy", Order=1)]
    public AuthenticationPolicy[] AuthenticationPolicy {
      get => authenticationPolicyField;
      set => authenticationPolicyField = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public AuthenticationProfileExtension Extension {
      get => extensionField;
      set => extensionField = value;
    }
    
    [System.Xml.Serialization.XmlAnyAttributeAttribute()]
    public System.Xml.XmlAttribute[] AnyAttr {
      get => anyAttrField;
      set => anyAttrField = value;
    }

    #region Xml
    /// <summary>
    /// The type name and namespace this class reports for itself. They match the class name and the
    /// XmlTypeAttribute namespace above.
    /// </summary>
    protected override string XmlTypeName => "AuthenticationProfile";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/authenticationbehavior/wsdl";

    /// <summary>
    /// Base attributes go first, then every stored unknown attribute. This lets a profile read from
    /// XML keep attributes that have no field here.
    /// </summary>
    protected override void WriteXmlAttributes(IXmlWriter writer)
    {
      base.WriteXmlAttributes(writer);
      writer.WriteAnyAttributes(anyAttrField);
    }
    
    /// <summary>
    /// Output order is the base content (DataEntity fields, then Name and Description), then
    /// DefaultSecurityLevelToken, each policy and Extension. This follows the Order values 0 to 2
    /// placed after the inherited elements.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      base.WriteXmlContent(writer);
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "DefaultSecurityLevelToken", this.defaultSecurityLevelTokenField);
      // A null array writes nothing. An array of three writes three sibling AuthenticationPolicy
      // elements in index order.
      if (this.authenticationPolicyField != null)
      {
        for (int i0 = 0; i0 < this.authenticationPolicyField.Length; i0++)
        {
          // The trailing namespace and name give the declared schema type of the element, and are
          // passed alongside the object being written.
          writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationPolicy", (XmlContract) this.authenticationPolicyField[i0], "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationPolicy");
        }
      }
      writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Extension", (XmlContract) this.extensionField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfileExtension");
    }

    /// <summary>
    /// The base class gets the first chance at each attribute, and anything it rejects is appended
    /// to anyAttrField. As a result this method returns true for every attribute and never reports
    /// one as unknown.
    /// </summary>
    protected override bool ReadXmlAttribute(IXmlReader reader)
    {
      if (base.ReadXmlAttribute(reader))
      {
        return true;
      }

      reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
      return true;
    }

    /// <summary>
    /// This class's own elements are checked before the inherited ones. An element whose local name
    /// matches but whose namespace differs fails the when guard and goes to the base reader. If no
    /// level accepts it, false is returned. A second DefaultSecurityLevelToken or Extension
    /// overwrites the first, while each AuthenticationPolicy is added in document order.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      switch (reader.LocalName)
      {
        case "DefaultSecurityLevelToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.defaultSecurityLevelTokenField = reader.ReadElementText();
          return true;
        case "AuthenticationPolicy" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          // The static factory builds the empty AuthenticationPolicy that ReadElementObject fills.
          // Append takes the field by ref so it can replace the array with one that holds the new
          // item.
          reader.Append(ref this.authenticationPolicyField, reader.ReadElementObject<AuthenticationPolicy>(static () => new AuthenticationPolicy()));
          return true;
        case "Extension" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.extensionField = reader.ReadElementObject<AuthenticationProfileExtension>(static () => new AuthenticationProfileExtension());
          return true;
      }
      if (base.ReadXmlElement(reader))
      {
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Runs after the children are read, so Trim sees both arrays after their last Append. The base
    /// cleanup runs before them.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
      base.EndXmlRead(reader);
      reader.Trim(ref this.authenticationPolicyField);
      reader.Trim(ref this.anyAttrField);
    }
    #endregion
  }
  
  /// <summary>
  /// Reply to GetAuthenticationProfileList: a NextStartReference string and the full
  /// AuthenticationProfile records, each stored as its own repeated element.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("GetAuthenticationProfileListResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class GetAuthenticationProfileListResponse : XmlContract {
    
    private string nextStartReferenceField;
    
    private AuthenticationProfile[] authenticationProfileField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string NextStartReference {
      get => nextStartReferenceField;
      set => nextStartReferenceField = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfile", Order=1)]
    public AuthenticationProfile[] AuthenticationProfile {
      get => authenticationProfileField;
      set => authenticationProfileField = value;
    }

    /// <summary>
    /// Leaves both fields null, and the reader fills them as elements arrive.
    /// </summary>
    public GetAuthenticationProfileListResponse()
    {
    }
    
    /// <summary>
    /// Stores the given array reference as is, so later changes to that array show up when the
    /// response is written.
    /// </summary>
    public GetAuthenticationProfileListResponse(string nextStartReference, AuthenticationProfile[] authenticationProfile) {
      this.nextStartReferenceField = nextStartReference;
      this.authenticationProfileField = authenticationProfile;
    }

    #region Xml
    /// <summary>
    /// Writes NextStartReference first, then the profiles, matching Order 0 and 1. No base content
    /// is written, since XmlContract is the direct base and base.WriteXmlContent is not called.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "NextStartReference", this.nextStartReferenceField);
      if (this.authenticationProfileField != null)
      {
        for (int i0 = 0; i0 < this.authenticationProfileField.Length; i0++)
        {
          writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile", (XmlContract) this.authenticationProfileField[i0], "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile");
        }
      }
    }

    /// <summary>
    /// Unmatched elements, including ones in another namespace, return false and leave this object
    /// unchanged. Each AuthenticationProfile child is appended in document order.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      switch (reader.LocalName)
      {
        case "NextStartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.nextStartReferenceField = reader.ReadElementText();
          return true;
        case "AuthenticationProfile" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          reader.Append(ref this.authenticationProfileField, reader.ReadElementObject<AuthenticationProfile>(static () => new AuthenticationProfile()));
          return true;
      }
      return false;
    }
    
    /// <summary>
    /// Finishes the profile array once all children have been read.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
      reader.Trim(ref this.authenticationProfileField);
    }
    #endregion
  }
  
  /// <summary>
  /// Request for a page of full profiles, with a Limit that may be left out and a StartReference
  /// string.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("GetAuthenticationProfileList", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class GetAuthenticationProfileListRequest : XmlContract {
    
    private int limitField;
    
    /// <summary>
    /// Tells the writer whether Limit is present, because an int field cannot be null. For example,
    /// setting Limit = 10 through the property alone writes no Limit element until LimitSpecified
    /// is also set to true.
    /// </summary>
    private bool limitFieldSpecified;
    
    private string startReferenceField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public int Limit {
      get => limitField;
      set => limitField = value;
    }
    
    /// <summary>
    /// XmlIgnore keeps the flag itself out of the XML for XmlSerializer. It only decides whether
    /// the Limit element is written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LimitSpecified {
      get => limitFieldSpecified;
      set => limitFieldSpecified = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string StartReference {
      get => startReferenceField;
      set => startReferenceField = value;
    }

    public GetAuthenticationProfileListRequest()
    {
    }
    
    /// <summary>
    /// The two-argument form marks Limit as specified. So new
    /// GetAuthenticationProfileListRequest(0, null) still writes a Limit element holding 0.
    /// </summary>
    public GetAuthenticationProfileListRequest(int limit, string startReference) {
      this.limitField = limit;
      this.limitFieldSpecified = true;
      this.startReferenceField = startReference;
    }

    #region Xml
    /// <summary>
    /// Limit is converted to text with writer.ToXml and written only when flagged. StartReference
    /// is written on every call after it, keeping the Order 0 then 1 sequence.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      if (limitFieldSpecified)
      {
        writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Limit", writer.ToXml(this.limitField));
      }
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "StartReference", this.startReferenceField);
    }

    /// <summary>
    /// Reading a Limit element sets both the value and the flag, so writing the object again
    /// reproduces that element. The text is converted by reader.ToInt32, and text that is not an
    /// integer is left to that call.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      switch (reader.LocalName)
      {
        case "Limit" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.limitField = reader.ToInt32(reader.ReadElementText());
          this.limitFieldSpecified = true;
          return true;
        case "StartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.startReferenceField = reader.ReadElementText();
          return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Wraps one SecurityLevel as the single child of the CreateSecurityLevel element.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("CreateSecurityLevel", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class CreateSecurityLevelRequest : XmlContract {
    
    private SecurityLevel securityLevelField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SecurityLevel SecurityLevel {
      get => securityLevelField;
      set => securityLevelField = value;
    }

    public CreateSecurityLevelRequest()
    {
    }
    
    public CreateSecurityLevelRequest(SecurityLevel securityLevel) {
      this.securityLevelField = securityLevel;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel", (XmlContract) this.securityLevelField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "SecurityLevel");
    }

    /// <summary>
    /// With only one known child, a plain if replaces the switch. A repeated SecurityLevel element
    /// replaces the one read before it.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "SecurityLevel" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        this.securityLevelField = reader.ReadElementObject<SecurityLevel>(static () => new SecurityLevel());
        return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Carries the token string returned for a created security level.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("CreateSecurityLevelResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class CreateSecurityLevelResponse : XmlContract {
    
    private string tokenField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Token {
      get => tokenField;
      set => tokenField = value;
    }

    public CreateSecurityLevelResponse()
    {
    }
    
    public CreateSecurityLevelResponse(string token) {
      this.tokenField = token;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", this.tokenField);
    }

    /// <summary>
    /// The Token element must be in the service namespace. A Token in any other namespace returns
    /// false and is not stored.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        this.tokenField = reader.ReadElementText();
        return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Same shape as CreateSecurityLevelResponse: one Token string element.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("CreateAuthenticationProfileResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class CreateAuthenticationProfileResponse : XmlContract {
    
    private string tokenField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Token {
      get => tokenField;
      set => tokenField = value;
    }

    public CreateAuthenticationProfileResponse()
    {
    }
    
    public CreateAuthenticationProfileResponse(string token) {
      this.tokenField = token;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        this.tokenField = reader.ReadElementText();
        return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Wraps one AuthenticationProfile as the single child of the CreateAuthenticationProfile
  /// element.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("CreateAuthenticationProfile", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class CreateAuthenticationProfileRequest : XmlContract {
    
    private AuthenticationProfile authenticationProfileField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public AuthenticationProfile AuthenticationProfile {
      get => authenticationProfileField;
      set => authenticationProfileField = value;
    }

    public CreateAuthenticationProfileRequest()
    {
    }
    
    public CreateAuthenticationProfileRequest(AuthenticationProfile authenticationProfile) {
      this.authenticationProfileField = authenticationProfile;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile", (XmlContract) this.authenticationProfileField, "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfile");
    }

    /// <summary>
    /// The factory creates an AuthenticationProfile, whose ReadXmlElement knows the profile's own
    /// elements as well as the inherited Name, Description and DataEntity ones.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "AuthenticationProfile" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        this.authenticationProfileField = reader.ReadElementObject<AuthenticationProfile>(static () => new AuthenticationProfile());
        return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Page of summary records: a NextStartReference string plus AuthenticationProfileInfo entries.
  /// Those entries declare only the DataEntity content with Name and Description.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("GetAuthenticationProfileInfoListResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class GetAuthenticationProfileInfoListResponse : XmlContract {
    
    private string nextStartReferenceField;
    
    private AuthenticationProfileInfo[] authenticationProfileInfoField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string NextStartReference {
      get => nextStartReferenceField;
      set => nextStartReferenceField = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfileInfo", Order=1)]
    public AuthenticationProfileInfo[] AuthenticationProfileInfo {
      get => authenticationProfileInfoField;
      set => authenticationProfileInfoField = value;
    }

    public GetAuthenticationProfileInfoListResponse()
    {
    }
    
    public GetAuthenticationProfileInfoListResponse(string nextStartReference, AuthenticationProfileInfo[] authenticationProfileInfo) {
      this.nextStartReferenceField = nextStartReference;
      this.authenticationProfileInfoField = authenticationProfileInfo;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "NextStartReference", this.nextStartReferenceField);
      if (this.authenticationProfileInfoField != null)
      {
        for (int i0 = 0; i0 < this.authenticationProfileInfoField.Length; i0++)
        {
          // Each entry is written with AuthenticationProfileInfo as the declared type, even when
          // the array holds an AuthenticationProfile. The XmlInclude on AuthenticationProfileInfo
          // lists AuthenticationProfile as a derived type.
          writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfileInfo", (XmlContract) this.authenticationProfileInfoField[i0], "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfileInfo");
        }
      }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
      switch (reader.LocalName)
      {
        case "NextStartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.nextStartReferenceField = reader.ReadElementText();
          return true;
        case "AuthenticationProfileInfo" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          // The static factory supplies a new AuthenticationProfileInfo for each element to be
          // filled, and Append adds it after the earlier entries.
          reader.Append(ref this.authenticationProfileInfoField, reader.ReadElementObject<AuthenticationProfileInfo>(static () => new AuthenticationProfileInfo()));
          return true;
      }
      return false;
    }
    
    protected override void EndXmlRead(IXmlReader reader)
    {
      reader.Trim(ref this.authenticationProfileInfoField);
    }
    #endregion
  }
  
  /// <summary>
  /// Same paging shape as GetAuthenticationProfileListRequest, with the same Limit and
  /// LimitSpecified rule, but aimed at the summary list.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("GetAuthenticationProfileInfoList", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class GetAuthenticationProfileInfoListRequest : XmlContract {
    
    private int limitField;
    
    private bool limitFieldSpecified;
    
    private string startReferenceField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public int Limit {
      get => limitField;
      set => limitField = value;
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LimitSpecified {
      get => limitFieldSpecified;
      set => limitFieldSpecified = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string StartReference {
      get => startReferenceField;
      set => startReferenceField = value;
    }

    public GetAuthenticationProfileInfoListRequest()
    {
    }
    
    /// <summary>
    /// Sets LimitSpecified, so the limit passed here is always written, zero included.
    /// </summary>
    public GetAuthenticationProfileInfoListRequest(int limit, string startReference) {
      this.limitField = limit;
      this.limitFieldSpecified = true;
      this.startReferenceField = startReference;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      if (limitFieldSpecified)
      {
        writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Limit", writer.ToXml(this.limitField));
      }
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "StartReference", this.startReferenceField);
    }

    /// <summary>
    /// A Limit element read here sets the flag as well, in the same way as the two-argument
    /// constructor.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      switch (reader.LocalName)
      {
        case "Limit" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.limitField = reader.ToInt32(reader.ReadElementText());
          this.limitFieldSpecified = true;
          return true;
        case "StartReference" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.startReferenceField = reader.ReadElementText();
          return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Returns summary records with no paging reference, one AuthenticationProfileInfo element per
  /// entry.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("GetAuthenticationProfileInfoResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class GetAuthenticationProfileInfoResponse : XmlContract {
    
    private AuthenticationProfileInfo[] authenticationProfileInfoField;
    
    [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfileInfo", Order=0)]
    public AuthenticationProfileInfo[] AuthenticationProfileInfo {
      get => authenticationProfileInfoField;
      set => authenticationProfileInfoField = value;
    }

    public GetAuthenticationProfileInfoResponse()
    {
    }
    
    public GetAuthenticationProfileInfoResponse(AuthenticationProfileInfo[] authenticationProfileInfo) {
      this.authenticationProfileInfoField = authenticationProfileInfo;
    }

    #region Xml
    /// <summary>
    /// Writes nothing when the array is null. An empty array also writes nothing, because the loop
    /// runs zero times.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      if (this.authenticationProfileInfoField != null)
      {
        for (int i0 = 0; i0 < this.authenticationProfileInfoField.Length; i0++)
        {
          writer.WriteElement("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfileInfo", (XmlContract) this.authenticationProfileInfoField[i0], "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "AuthenticationProfileInfo");
        }
      }
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "AuthenticationProfileInfo" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        reader.Append(ref this.authenticationProfileInfoField, reader.ReadElementObject<AuthenticationProfileInfo>(static () => new AuthenticationProfileInfo()));
        return true;
      }
      return false;
    }
    
    protected override void EndXmlRead(IXmlReader reader)
    {
      reader.Trim(ref this.authenticationProfileInfoField);
    }
    #endregion
  }
  
  /// <summary>
  /// Asks for specific profiles by token, and each string in the array becomes its own Token
  /// element.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("GetAuthenticationProfileInfo", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class GetAuthenticationProfileInfoRequest : XmlContract {
    
    private string[] tokenField;
    
    [System.Xml.Serialization.XmlElementAttribute("Token", Order=0)]
    public string[] Token {
      get => tokenField;
      set => tokenField = value;
    }

    public GetAuthenticationProfileInfoRequest()
    {
    }
    
    /// <summary>
    /// Stores the caller's array itself. A null array writes no Token elements.
    /// </summary>
    public GetAuthenticationProfileInfoRequest(string[] token) {
      this.tokenField = token;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      if (this.tokenField != null)
      {
        for (int i0 = 0; i0 < this.tokenField.Length; i0++)
        {
          writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", this.tokenField[i0]);
        }
      }
    }

    /// <summary>
    /// Each Token element is appended in document order, so duplicates stay separate. For example,
    /// two Token elements with the same text give two equal entries.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        reader.Append(ref this.tokenField, reader.ReadElementText());
        return true;
      }
      return false;
    }
    
    protected override void EndXmlRead(IXmlReader reader)
    {
      reader.Trim(ref this.tokenField);
    }
    #endregion
  }
  
  /// <summary>
  /// Names the security level to delete by its single Token string.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("DeleteSecurityLevel", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class DeleteSecurityLevelRequest : XmlContract {
    
    private string tokenField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Token {
      get => tokenField;
      set => tokenField = value;
    }

    public DeleteSecurityLevelRequest()
    {
    }
    
    public DeleteSecurityLevelRequest(string token) {
      this.tokenField = token;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        this.tokenField = reader.ReadElementText();
        return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Empty reply with no fields and no overrides, so every XML method comes from XmlContract
  /// unchanged.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("DeleteSecurityLevelResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class DeleteSecurityLevelResponse : XmlContract {
  }
  
  /// <summary>
  /// Names the authentication profile to delete by one Token string. If several Token elements
  /// appear, reading keeps the last one.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("DeleteAuthenticationProfile", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class DeleteAuthenticationProfileRequest : XmlContract {
    
    private string tokenField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Token {
      get => tokenField;
      set => tokenField = value;
    }

    public DeleteAuthenticationProfileRequest()
    {
    }
    
    public DeleteAuthenticationProfileRequest(string token) {
      this.tokenField = token;
    }

    #region Xml
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Token", this.tokenField);
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
      if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl")
      {
        this.tokenField = reader.ReadElementText();
        return true;
      }
      return false;
    }
    #endregion
  }
  
  /// <summary>
  /// Has no content of its own, and all XML handling is inherited from XmlContract.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("DeleteAuthenticationProfileResponse", Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class DeleteAuthenticationProfileResponse : XmlContract {
  }
  
  /// <summary>
  /// Holds arbitrary child elements as XmlElement objects, so extension content of any shape is
  /// kept and can be written back.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class AuthenticationProfileExtension : XmlContract {
    
    private System.Xml.XmlElement[] anyField;
    
    [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
    public System.Xml.XmlElement[] Any {
      get => anyField;
      set => anyField = value;
    }

    #region Xml
    protected override string XmlTypeName => "AuthenticationProfileExtension";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/authenticationbehavior/wsdl";

    /// <summary>
    /// Writes the stored elements through WriteAny. A null array is passed to that call as is.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      writer.WriteAny(this.anyField);
    }
    
    /// <summary>
    /// Accepts every child element regardless of name or namespace and returns true. So nothing
    /// inside an extension is reported as unknown, and no base reader is consulted.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      reader.Append(ref this.anyField, reader.ReadAnyElement());
      return true;
    }

    /// <summary>
    /// Trims the collected elements once the extension element has been read.
    /// </summary>
    protected override void EndXmlRead(IXmlReader reader)
    {
      reader.Trim(ref this.anyField);
    }
    #endregion
  }
  
  /// <summary>
  /// Summary record: the inherited DataEntity content plus Name and Description. The XmlInclude
  /// tells XmlSerializer that AuthenticationProfile may appear wherever this type is declared.
  /// </summary>
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticationProfile))]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
  public class AuthenticationProfileInfo : SharpOnvifCommon.Onvif.DataEntity {
    
    private string nameField;
    
    private string descriptionField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string Name {
      get => nameField;
      set => nameField = value;
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string Description {
      get => descriptionField;
      set => descriptionField = value;
    }

    #region Xml
    protected override string XmlTypeName => "AuthenticationProfileInfo";

    protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/authenticationbehavior/wsdl";

    /// <summary>
    /// The base DataEntity content is written first, then Name and Description, following Order 0
    /// and 1 after the inherited fields. AuthenticationProfile calls this method before writing its
    /// own elements, so its output begins with this sequence.
    /// </summary>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
      base.WriteXmlContent(writer);
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Name", this.nameField);
      writer.WriteElementString("http://www.onvif.org/ver10/authenticationbehavior/wsdl", "Description", this.descriptionField);
    }

    /// <summary>
    /// Name and Description are checked before the base reader, and a second copy of either
    /// replaces the first. Elements the DataEntity reader also rejects make this return false, and
    /// AuthenticationProfile's reader then returns false as well.
    /// </summary>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
      switch (reader.LocalName)
      {
        case "Name" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.nameField = reader.ReadElementText();
          return true;
        case "Description" when reader.NamespaceUri == "http://www.onvif.org/ver10/authenticationbehavior/wsdl":
          this.descriptionField = reader.ReadElementText();
          return true;
      }
      if (base.ReadXmlElement(reader))
      {
        return true;
      }
      return false;
    }
    #endregion
  }
}

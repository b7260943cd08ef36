namespace SharpOnvifClient.Events;

/// <summary>
/// Public constants of the service namespace
/// </summary>
public static class SoapActions
{
    /// <summary>
    /// SOAP Action for the Action <c>CreatePullPoint</c>
    /// </summary>
    public const string CreatePullPoint = "http://docs.oasis-open.org/wsn/bw-2/CreatePullPoint/CreatePullPointRequest";
    /// <summary>
    /// SOAP Action for the Action <c>GetServiceCapabilities</c>
    /// </summary>
    public const string GetServiceCapabilities = "http://www.onvif.org/ver10/events/wsdl/EventPortType/GetServiceCapabilitiesRequest";
    /// <summary>
    /// SOAP Action for the Action <c>CreatePullPointSubscription</c>
    /// </summary>
    public const string CreatePullPointSubscription = "http://www.onvif.org/ver10/events/wsdl/EventPortType/CreatePullPointSubscriptionRequest";
    /// <summary>
    /// SOAP Action for the Action <c>GetEventProperties</c>
    /// </summary>
    public const string GetEventProperties = "http://www.onvif.org/ver10/events/wsdl/EventPortType/GetEventPropertiesRequest";
    /// <summary>
    /// SOAP Action for the Action <c>AddEventBroker</c>
    /// </summary>
    public const string AddEventBroker = "http://www.onvif.org/ver10/events/wsdl/EventPortType/AddEventBrokerRequest";
    /// <summary>
    /// SOAP Action for the Action <c>DeleteEventBroker</c>
    /// </summary>
    public const string DeleteEventBroker = "http://www.onvif.org/ver10/events/wsdl/EventPortType/DeleteEventBrokerRequest";
    /// <summary>
    /// SOAP Action for the Action <c>GetEventBrokers</c>
    /// </summary>
    public const string GetEventBrokers = "http://www.onvif.org/ver10/events/wsdl/EventPortType/GetEventBrokersRequest";

    /// <summary>
    /// SOAP Action for the Action <c>Notify</c>
    /// </summary>
    public const string Notify = "http://docs.oasis-open.org/wsn/bw-2/NotificationConsumer/Notify";

    /// <summary>
    /// SOAP Action for the Action <c>Subscribe</c>
    /// </summary>
    public const string Subscribe = "http://docs.oasis-open.org/wsn/bw-2/NotificationProducer/SubscribeRequest";
    /// <summary>
    /// SOAP Action for the Action <c>GetCurrentMessage</c>
    /// </summary>
    public const string GetCurrentMessage = "http://docs.oasis-open.org/wsn/bw-2/NotificationProducer/GetCurrentMessageRequest";

    /// <summary>
    /// SOAP Action for the Action <c>Renew</c>
    /// </summary>
    public const string Renew = "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/RenewRequest";
    /// <summary>
    /// SOAP Action for the Action <c>Unsubscribe</c>
    /// </summary>
    public const string Unsubscribe = "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/UnsubscribeRequest";
    /// <summary>
    /// SOAP Action for the Action <c>PauseSubscription</c>
    /// </summary>
    public const string PauseSubscription = "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/PauseSubscriptionRequest";
    /// <summary>
    /// SOAP Action for the Action <c>ResumeSubscription</c>
    /// </summary>
    public const string ResumeSubscription = "http://docs.oasis-open.org/wsn/bw-2/PausableSubscriptionManager/ResumeSubscriptionRequest";

    /// <summary>
    /// SOAP Action for the Action <c>GetMessages</c>
    /// </summary>
    public const string GetMessages = "http://docs.oasis-open.org/wsn/bw-2/PullPoint/GetMessagesRequest";
    /// <summary>
    /// SOAP Action for the Action <c>DestroyPullPoint</c>
    /// </summary>
    public const string DestroyPullPoint = "http://docs.oasis-open.org/wsn/bw-2/PullPoint/DestroyPullPointRequest";

    /// <summary>
    /// SOAP Action for the Action <c>PullMessages</c>
    /// </summary>
    public const string PullMessages = "http://www.onvif.org/ver10/events/wsdl/PullPointSubscription/PullMessagesRequest";
    /// <summary>
    /// SOAP Action for the Action <c>Seek</c>
    /// </summary>
    public const string Seek = "http://www.onvif.org/ver10/events/wsdl/PullPointSubscription/SeekRequest";
    /// <summary>
    /// SOAP Action for the Action <c>SetSynchronizationPoint</c>
    /// </summary>
    public const string SetSynchronizationPoint = "http://www.onvif.org/ver10/events/wsdl/PullPointSubscription/SetSynchronizationPointRequest";
}

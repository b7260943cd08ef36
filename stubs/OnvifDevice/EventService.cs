// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The event service: pull-point subscriptions, WS-Notification pull points and the
    /// subscriptions that deliver into them, each on an address of its own, and the event brokers.
    /// A relay output's state raises tns1:Device/Trigger/Relay; the last message of each topic is
    /// kept for GetCurrentMessage.
    /// </summary>
    public sealed partial class StandInDevice
    {
        public static readonly XNamespace Tev = "http://www.onvif.org/ver10/events/wsdl";
        public static readonly XNamespace Wsnt = "http://docs.oasis-open.org/wsn/b-2";
        public static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
        public static readonly XNamespace Wstop = "http://docs.oasis-open.org/wsn/t-1";
        public static readonly XNamespace Tns1 = "http://www.onvif.org/ver10/topics";

        private const string ConcreteSet = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet";
        private const string RelayTopic = "tns1:Device/Trigger/Relay";

        private static readonly TimeSpan DefaultTermination = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Delivers raised messages into its target queue until it is unsubscribed or its termination
        /// time passes; nothing while paused.
        /// </summary>
        private sealed class Subscription
        {
            public string Path;
            public List<XElement> Target;
            public DateTime Termination;
            public bool Paused;

            // The messages PullMessages has handed out, for Seek to queue again.
            public readonly List<XElement> Delivered = new List<XElement>();
        }

        private readonly List<Subscription> subscriptions = new List<Subscription>();

        // The message queues of the WS-Notification pull points, by address.
        private readonly Dictionary<string, List<XElement>> pullPoints = new Dictionary<string, List<XElement>>();

        // The last message raised on each topic, by the topic's text.
        private readonly Dictionary<string, XElement> currentMessages = new Dictionary<string, XElement>();

        // Event broker configurations (tev:EventBroker) by address.
        private readonly Dictionary<string, XElement> brokers = new Dictionary<string, XElement>();

        private int endpointCount;

        private void AddEventService()
        {
            RelayStateSet += (token, state) => Raise(RelayMessage(token, state, "Changed"));
            AddService("event_service", Tev, new Dictionary<string, Func<XElement, XElement>>
            {
                ["GetServiceCapabilities"] = _ => new XElement(Tev + "GetServiceCapabilitiesResponse",
                    new XElement(Tev + "Capabilities",
                        new XAttribute("WSSubscriptionPolicySupport", "false"),
                        new XAttribute("WSPausableSubscriptionManagerInterfaceSupport", "true"),
                        new XAttribute("WSPullPointSupport", "true"))),
                ["GetEventProperties"] = _ => GetEventProperties(),
                ["CreatePullPointSubscription"] = CreatePullPointSubscription,
                [(Wsnt + "Subscribe").ToString()] = Subscribe,
                [(Wsnt + "CreatePullPoint").ToString()] = _ => CreatePullPoint(),
                [(Wsnt + "GetCurrentMessage").ToString()] = GetCurrentMessage,
                ["AddEventBroker"] = AddEventBroker,
                ["GetEventBrokers"] = request =>
                {
                    string address = request.Element(Tev + "Address")?.Value;
                    return new XElement(Tev + "GetEventBrokersResponse", brokers.Values
                        .Where(b => address == null || b.Element(Tev + "Address").Value == address)
                        .Select(b => new XElement(b.Name, b.Attributes(), b.Elements().Where(e => e.Name != Tev + "Password"))));
                },
                ["DeleteEventBroker"] = request =>
                {
                    if (!brokers.Remove(request.Element(Tev + "Address")?.Value ?? string.Empty))
                    {
                        throw new DeviceFault("InvalidArgVal", "No event broker has that address.");
                    }
                    return new XElement(Tev + "DeleteEventBrokerResponse");
                },
            });
        }

        /// <summary>
        /// The one topic the device raises, with the items its messages carry.
        /// </summary>
        private static XElement GetEventProperties()
        {
            static XElement Item(string name, string type) =>
                new XElement(Tt + "SimpleItemDescription", new XAttribute("Name", name), new XAttribute("Type", type));
            return new XElement(Tev + "GetEventPropertiesResponse",
                new XElement(Tev + "TopicNamespaceLocation", "http://www.onvif.org/onvif/ver10/topics/topicns.xml"),
                new XElement(Wsnt + "FixedTopicSet", "true"),
                new XElement(Wstop + "TopicSet", new XAttribute(XNamespace.Xmlns + "tns1", Tns1.NamespaceName),
                    new XElement(Tns1 + "Device",
                        new XElement("Trigger",
                            new XElement("Relay", new XAttribute(Wstop + "topic", "true"),
                                new XElement(Tt + "MessageDescription", new XAttribute("IsProperty", "true"),
                                    new XElement(Tt + "Source", Item("RelayToken", "tt:ReferenceToken")),
                                    new XElement(Tt + "Data", Item("LogicalState", "tt:RelayLogicalState"))))))),
                new XElement(Wsnt + "TopicExpressionDialect", ConcreteSet),
                new XElement(Tev + "MessageContentFilterDialect", "http://www.onvif.org/ver10/tev/messageContentFilter/ItemFilter"),
                new XElement(Tev + "MessageContentSchemaLocation", "http://www.onvif.org/onvif/ver10/schema/onvif.xsd"));
        }

        private static XElement RelayMessage(string token, string state, string operation)
        {
            return new XElement(Wsnt + "NotificationMessage",
                new XElement(Wsnt + "Topic", new XAttribute("Dialect", ConcreteSet), new XAttribute(XNamespace.Xmlns + "tns1", Tns1.NamespaceName),
                    RelayTopic),
                new XElement(Wsnt + "Message",
                    new XElement(Tt + "Message", new XAttribute("UtcTime", Time(DateTime.UtcNow)), new XAttribute("PropertyOperation", operation),
                        new XElement(Tt + "Source", new XElement(Tt + "SimpleItem", new XAttribute("Name", "RelayToken"), new XAttribute("Value", token))),
                        new XElement(Tt + "Data", new XElement(Tt + "SimpleItem", new XAttribute("Name", "LogicalState"), new XAttribute("Value", state))))));
        }

        private static string Time(DateTime utc) => XmlConvert.ToString(utc, XmlDateTimeSerializationMode.Utc);

        /// <summary>
        /// A termination time given as a duration from now or as an absolute time; none gives the
        /// default.
        /// </summary>
        private static DateTime TerminationTime(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return DateTime.UtcNow + DefaultTermination;
            }
            value = value.Trim();
            return value.StartsWith("P") ? DateTime.UtcNow + XmlConvert.ToTimeSpan(value) : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Utc);
        }

        /// <summary>
        /// Queues a copy of the message for every live subscription that is not paused and wakes
        /// the pulls that wait.
        /// </summary>
        private void Raise(XElement message)
        {
            currentMessages[message.Element(Wsnt + "Topic").Value] = message;
            EndExpiredSubscriptions();
            foreach (Subscription subscription in subscriptions.Where(s => !s.Paused))
            {
                subscription.Target.Add(new XElement(message));
            }
            Monitor.PulseAll(gate);
        }

        private void EndExpiredSubscriptions()
        {
            foreach (Subscription expired in subscriptions.Where(s => s.Termination <= DateTime.UtcNow).ToList())
            {
                EndSubscription(expired);
            }
        }

        private void EndSubscription(Subscription subscription)
        {
            subscriptions.Remove(subscription);
            RemoveService(subscription.Path);
            Monitor.PulseAll(gate);
        }

        /// <summary>
        /// Serves the subscription manager operations (and any others given) on a new address of
        /// the device; returns the reference and times the reply carries.
        /// </summary>
        private object[] StartSubscription(XName reference, Subscription subscription, Dictionary<string, Func<XElement, XElement>> operations)
        {
            subscription.Path = "subscription_" + ++endpointCount;
            operations[(Wsnt + "Renew").ToString()] = request =>
            {
                subscription.Termination = TerminationTime(request.Element(Wsnt + "TerminationTime")?.Value);
                return new XElement(Wsnt + "RenewResponse",
                    new XElement(Wsnt + "TerminationTime", Time(subscription.Termination)),
                    new XElement(Wsnt + "CurrentTime", Time(DateTime.UtcNow)));
            };
            operations[(Wsnt + "Unsubscribe").ToString()] = _ =>
            {
                EndSubscription(subscription);
                return new XElement(Wsnt + "UnsubscribeResponse");
            };
            operations[(Wsnt + "PauseSubscription").ToString()] = _ =>
            {
                subscription.Paused = true;
                return new XElement(Wsnt + "PauseSubscriptionResponse");
            };
            operations[(Wsnt + "ResumeSubscription").ToString()] = _ =>
            {
                subscription.Paused = false;
                return new XElement(Wsnt + "ResumeSubscriptionResponse");
            };
            subscriptions.Add(subscription);
            AddService(subscription.Path, XNamespace.None, operations.ToDictionary(o => o.Key, o => Live(subscription, o.Value)));
            return new object[]
            {
                new XElement(reference, new XElement(Wsa + "Address", BaseUri + "onvif/" + subscription.Path)),
                new XElement(Wsnt + "CurrentTime", Time(DateTime.UtcNow)),
                new XElement(Wsnt + "TerminationTime", Time(subscription.Termination)),
            };
        }

        /// <summary>
        /// Runs a subscription's operation only while its termination time has not passed.
        /// </summary>
        private Func<XElement, XElement> Live(Subscription subscription, Func<XElement, XElement> operation)
        {
            return request =>
            {
                EndExpiredSubscriptions();
                return subscriptions.Contains(subscription) ? operation(request) : throw new DeviceFault("InvalidArgVal", "The subscription has expired.");
            };
        }

        private XElement CreatePullPointSubscription(XElement request)
        {
            // Any Filter in the request is ignored here, so every raised message is queued. An
            // ONVIF device applies the topic and message content filters that the subscription
            // request gives.
            var subscription = new Subscription
            {
                Target = new List<XElement>(),
                Termination = TerminationTime(request.Element(Tev + "InitialTerminationTime")?.Value),
            };
            return new XElement(Tev + "CreatePullPointSubscriptionResponse", StartSubscription(Tev + "SubscriptionReference", subscription,
                new Dictionary<string, Func<XElement, XElement>>
                {
                    [(Tev + "PullMessages").ToString()] = pull => PullMessages(pull, subscription),
                    [(Tev + "Seek").ToString()] = seek => Seek(seek, subscription),
                    [(Tev + "SetSynchronizationPoint").ToString()] = _ =>
                    {
                        subscription.Target.AddRange(relays.Select(r => RelayMessage(r.Key, r.Value.LogicalState, "Initialized")));
                        Monitor.PulseAll(gate);
                        return new XElement(Tev + "SetSynchronizationPointResponse");
                    },
                }));
        }

        /// <summary>
        /// Takes up to MessageLimit queued messages; with none queued, waits up to Timeout for one
        /// (the wait lets go of the device's lock).
        /// </summary>
        private XElement PullMessages(XElement request, Subscription subscription)
        {
            DateTime end = DateTime.UtcNow + XmlConvert.ToTimeSpan(request.Element(Tev + "Timeout")?.Value ?? "PT0S");
            int limit = XmlConvert.ToInt32(request.Element(Tev + "MessageLimit")?.Value ?? "1");
            List<XElement> queue = subscription.Target;
            for (TimeSpan left = end - DateTime.UtcNow; queue.Count == 0 && subscriptions.Contains(subscription) && left > TimeSpan.Zero; left = end - DateTime.UtcNow)
            {
                Monitor.Wait(gate, left);
            }
            List<XElement> pulled = queue.Take(limit).ToList();
            queue.RemoveRange(0, pulled.Count);
            subscription.Delivered.AddRange(pulled);
            return new XElement(Tev + "PullMessagesResponse",
                new XElement(Tev + "CurrentTime", Time(DateTime.UtcNow)),
                new XElement(Tev + "TerminationTime", Time(subscription.Termination)),
                pulled);
        }

        /// <summary>
        /// Queues again, ahead of the messages not yet pulled, the delivered messages from the time
        /// sought on (oldest first), or with Reverse those up to it (newest first).
        /// </summary>
        private XElement Seek(XElement request, Subscription subscription)
        {
            DateTime time = XmlConvert.ToDateTime(request.Element(Tev + "UtcTime")?.Value ?? throw new DeviceFault("InvalidArgVal", "Seek names no time."),
                XmlDateTimeSerializationMode.Utc);
            bool reverse = XmlConvert.ToBoolean(request.Element(Tev + "Reverse")?.Value ?? "false");
            List<XElement> again = subscription.Delivered.Where(m => reverse ? MessageTime(m) <= time : MessageTime(m) >= time).ToList();
            subscription.Delivered.RemoveAll(again.Contains);
            subscription.Target.InsertRange(0, reverse ? again.OrderByDescending(MessageTime) : again.OrderBy(MessageTime));
            Monitor.PulseAll(gate);
            return new XElement(Tev + "SeekResponse");
        }

        private static DateTime MessageTime(XElement message) =>
            XmlConvert.ToDateTime(message.Element(Wsnt + "Message").Element(Tt + "Message").Attribute("UtcTime").Value, XmlDateTimeSerializationMode.Utc);

        /// <summary>
        /// The last message raised on the requested topic. The topic's prefix is resolved where it
        /// is declared; the client sends tns1: undeclared, so that prefix stands for the ONVIF
        /// topic namespace.
        /// </summary>
        private XElement GetCurrentMessage(XElement request)
        {
            XElement topic = request.Element(Wsnt + "Topic") ?? throw new DeviceFault("InvalidArgVal", "GetCurrentMessage names no topic.");
            string[] parts = topic.Value.Trim().Split(':', 2);
            XNamespace ns = parts.Length == 2 ? topic.GetNamespaceOfPrefix(parts[0]) ?? (parts[0] == "tns1" ? Tns1 : null) : null;
            string path = ns == Tns1 ? "tns1:" + parts[1] : topic.Value.Trim();
            if (path != RelayTopic)
            {
                throw new DeviceFault("InvalidArgVal", "The device raises no topic " + topic.Value + ".", "TopicNotSupported");
            }
            return currentMessages.TryGetValue(path, out XElement message)
                ? new XElement(Wsnt + "GetCurrentMessageResponse", message.Element(Wsnt + "Message").Elements())
                : throw new DeviceFault("InvalidArgVal", "No message has been raised on " + path + " yet.", "NoCurrentMessageOnTopic");
        }

        /// <summary>
        /// A WS-Notification subscription; its consumer must be one of the device's own pull points.
        /// </summary>
        private XElement Subscribe(XElement request)
        {
            string consumer = request.Element(Wsnt + "ConsumerReference")?.Element(Wsa + "Address")?.Value;
            // In WS-BaseNotification, the producer sends Notify messages to whatever consumer
            // address the request names. This stub accepts only the address of one of its own pull
            // points and puts messages straight into that pull point's queue. Any other consumer
            // gives a fault.
            if (consumer == null || !pullPoints.TryGetValue(consumer, out List<XElement> target))
            {
                throw new DeviceFault("InvalidArgVal", "The consumer is not a pull point of this device.");
            }
            var subscription = new Subscription { Target = target, Termination = TerminationTime(request.Element(Wsnt + "InitialTerminationTime")?.Value) };
            return new XElement(Wsnt + "SubscribeResponse",
                StartSubscription(Wsnt + "SubscriptionReference", subscription, new Dictionary<string, Func<XElement, XElement>>()));
        }

        /// <summary>
        /// A WS-Notification pull point: Notify queues messages, GetMessages takes them.
        /// </summary>
        private XElement CreatePullPoint()
        {
            string path = "pullpoint_" + ++endpointCount;
            string address = BaseUri + "onvif/" + path;
            var queue = new List<XElement>();
            pullPoints[address] = queue;
            AddService(path, XNamespace.None, new Dictionary<string, Func<XElement, XElement>>
            {
                [(Wsnt + "Notify").ToString()] = notify =>
                {
                    queue.AddRange(notify.Elements(Wsnt + "NotificationMessage").Select(m => new XElement(m)));
                    return null;
                },
                [(Wsnt + "GetMessages").ToString()] = get =>
                {
                    string maximum = get.Element(Wsnt + "MaximumNumber")?.Value;
                    List<XElement> taken = queue.Take(maximum == null ? int.MaxValue : XmlConvert.ToInt32(maximum)).ToList();
                    queue.RemoveRange(0, taken.Count);
                    return new XElement(Wsnt + "GetMessagesResponse", taken);
                },
                [(Wsnt + "DestroyPullPoint").ToString()] = _ =>
                {
                    pullPoints.Remove(address);
                    RemoveService(path);
                    return new XElement(Wsnt + "DestroyPullPointResponse");
                },
            });
            return new XElement(Wsnt + "CreatePullPointResponse", new XElement(Wsnt + "PullPoint", new XElement(Wsa + "Address", address)));
        }

        private XElement AddEventBroker(XElement request)
        {
            XElement broker = request.Element(Tev + "EventBroker");
            string address = broker?.Element(Tev + "Address")?.Value;
            if (string.IsNullOrEmpty(address) || brokers.ContainsKey(address))
            {
                throw new DeviceFault("InvalidArgVal", "The event broker has no address or one already added.");
            }
            brokers[address] = new XElement(Tev + "EventBroker", broker.Attributes(), broker.Elements());
            return new XElement(Tev + "AddEventBrokerResponse");
        }
    }
}

/*
 * Exercises the event service with the ONVIF and WS-Notification clients on the shared
 * DeviceFixture device, using relay state changes made through DeviceClient as the message source.
 * Tests create pull-point subscriptions, plain pull points and push subscriptions into a pull
 * point, then pull or get the messages and read their topic and SimpleItem values through Item.
 * Other tests cover renewal, unsubscribe, expiry, seek, synchronization points, current messages,
 * event properties and event brokers. Relay states changed in one test persist on the device for
 * the tests that follow.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifClient.Events;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xunit;

namespace SharpOnvifClient.Tests
{
    /// <summary>
    /// The event jobs through the event clients against the stand-in device; its relay outputs
    /// raise the messages.
    /// </summary>
    public class EventClientTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// The ONVIF schema namespace, which Item uses to find the tt: elements in a message.
        /// </summary>
        private const string Tt = "http://www.onvif.org/ver10/schema";

        private readonly DeviceFixture fixture;

        public EventClientTests(DeviceFixture fixture) => this.fixture = fixture;

        private string EventService => fixture.Device.BaseUri + "onvif/event_service";

        private EventPortTypeClient Events() => new EventPortTypeClient(EventService, DeviceFixture.User, DeviceFixture.Password);

        /// <summary>
        /// Setting a relay through the device service is what raises a relay message on the event
        /// service.
        /// </summary>
        private Task SetRelay(string token, RelayLogicalState state) =>
            new DeviceClient(fixture.Device.DeviceServiceUri, DeviceFixture.User, DeviceFixture.Password).SetRelayOutputStateAsync(token, state);

        /// <summary>
        /// A null termination time leaves the subscription's termination to the device; the method
        /// returns the new subscription's address.
        /// </summary>
        private async Task<string> NewPullPointSubscription(string terminationTime) =>
            (await Events().CreatePullPointSubscriptionAsync(null, terminationTime, null, null)).SubscriptionReference.Address.Value;

        /// <summary>
        /// A plain WS-Notification pull point, separate from the ONVIF pull-point subscription,
        /// used here as a sink for messages.
        /// </summary>
        private async Task<string> NewPullPoint() =>
            (await new CreatePullPointClient(EventService, DeviceFixture.User, DeviceFixture.Password).CreatePullPointAsync(new CreatePullPointRequest())).PullPoint.Address.Value;

        /// <summary>
        /// The Value of the tt:SimpleItem named so in the tt:Source or tt:Data of the message.
        /// </summary>
        private static string Item(NotificationMessageHolderType message, string part, string name) =>
            message.Message.Any.Single().GetElementsByTagName(part, Tt).Cast<XmlElement>().Single()
                .GetElementsByTagName("SimpleItem", Tt).Cast<XmlElement>().Single(i => i.GetAttribute("Name") == name).GetAttribute("Value");

        [Fact]
        public async Task PullPointSubscriptionSeesARelayStateThenIsRenewedAndUnsubscribed()
        {
            CreatePullPointSubscriptionResponse created = await Events().CreatePullPointSubscriptionAsync(null, "PT60S", null, null);
            var subscription = new PullPointSubscriptionClient(created.SubscriptionReference.Address.Value, DeviceFixture.User, DeviceFixture.Password);

            // The pull is started but not awaited, so it is already waiting, for up to PT10S, when
            // the relay changes and returns with that message.
            Task<PullMessagesResponse> pull = subscription.PullMessagesAsync("PT10S", 10, null);
            await SetRelay("relay1", RelayLogicalState.active);
            NotificationMessageHolderType message = Assert.Single((await pull).NotificationMessage);
            Assert.Equal("tns1:Device/Trigger/Relay", message.Topic.Value);
            Assert.Equal("relay1", Item(message, "Source", "RelayToken"));
            Assert.Equal("active", Item(message, "Data", "LogicalState"));

            var manager = new SubscriptionManagerClient(created.SubscriptionReference.Address.Value, DeviceFixture.User, DeviceFixture.Password);
            // Renewing for PT120S must move the termination time past the one the subscription was
            // created with.
            Assert.True((await manager.RenewAsync("PT120S", null)).TerminationTime > created.TerminationTime);

            await subscription.UnsubscribeAsync(new UnsubscribeRequest());
            // Once unsubscribed, the address no longer serves pulls.
            await Assert.ThrowsAsync<OnvifFaultException>(() => subscription.PullMessagesAsync("PT0S", 10, null));
        }

        [Fact]
        public async Task CurrentMessageIsTheLastRelayStateAndSeekPullsMessagesAgain()
        {
            var subscription = new PullPointSubscriptionClient(await NewPullPointSubscription(null), DeviceFixture.User, DeviceFixture.Password);
            await SetRelay("relay0", RelayLogicalState.active);
            await SetRelay("relay1", RelayLogicalState.inactive);
            // PT0S returns at once with whatever is queued: the two relay changes, in the order
            // they were made.
            NotificationMessageHolderType[] pulled = (await subscription.PullMessagesAsync("PT0S", 10, null)).NotificationMessage;
            Assert.Equal(2, pulled.Length);

            var topic = new TopicExpressionType { Dialect = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet", Value = "tns1:Device/Trigger/Relay" };
            // GetCurrentMessage on the ConcreteSet topic returns the last message raised on it,
            // which is the relay1 change pulled second.
            XmlElement current = Assert.Single((await new NotificationProducerClient(EventService, DeviceFixture.User, DeviceFixture.Password).GetCurrentMessageAsync(topic, null)).Any);
            Assert.Equal(pulled[1].Message.Any.Single().OuterXml, current.OuterXml);

            // Seeks forward from that message's UtcTime, so the queue is replayed from that point:
            // only the relay1 message, not the earlier relay0 one.
            await subscription.SeekAsync(XmlConvert.ToDateTime(current.GetAttribute("UtcTime"), XmlDateTimeSerializationMode.Utc), false, null);
            NotificationMessageHolderType again = Assert.Single((await subscription.PullMessagesAsync("PT0S", 10, null)).NotificationMessage);
            Assert.Equal("relay1", Item(again, "Source", "RelayToken"));
        }

        [Fact]
        public async Task SubscriptionPastItsTerminationTimeFaults()
        {
            // A one-second termination followed by a 1500 ms wait, so the subscription has expired
            // before the pull.
            var subscription = new PullPointSubscriptionClient(await NewPullPointSubscription("PT1S"), DeviceFixture.User, DeviceFixture.Password);
            await Task.Delay(1500);

            OnvifFaultException fault = await Assert.ThrowsAsync<OnvifFaultException>(() => subscription.PullMessagesAsync("PT0S", 10, null));
            Assert.Equal("InvalidArgVal", fault.Subcode.Name);
        }

        [Fact]
        public async Task SynchronizationPointQueuesEveryRelayState()
        {
            // relay0 is set before the subscription exists, so its state can only arrive through
            // the synchronization point.
            await SetRelay("relay0", RelayLogicalState.active);
            var subscription = new PullPointSubscriptionClient(await NewPullPointSubscription(null), DeviceFixture.User, DeviceFixture.Password);

            // The synchronization point is expected to queue one message per relay, carrying that
            // relay's current state with PropertyOperation Initialized.
            await subscription.SetSynchronizationPointAsync();
            NotificationMessageHolderType[] messages = (await subscription.PullMessagesAsync("PT0S", 10, null)).NotificationMessage;

            // The order must be relay0 then relay1; only relay0's state is checked, because other
            // tests change relay1.
            Assert.Equal(new[] { "relay0", "relay1" }, messages.Select(m => Item(m, "Source", "RelayToken")));
            Assert.Equal("active", Item(messages[0], "Data", "LogicalState"));
            Assert.All(messages, m => Assert.Equal("Initialized", m.Message.Any.Single().GetAttribute("PropertyOperation")));
        }

        [Fact]
        public async Task SubscriptionDeliversIntoAPullPointExceptWhilePaused()
        {
            string pullPoint = await NewPullPoint();
            var consumer = new EndpointReferenceType { Address = new AttributedURIType { Value = pullPoint } };
            // The pull point is passed as the consumer, so messages are pushed into it instead of
            // being pulled from the subscription.
            SubscribeResponse subscribed = await new NotificationProducerClient(EventService, DeviceFixture.User, DeviceFixture.Password).SubscribeAsync(consumer, null, null, null, null);
            var manager = new PausableSubscriptionManagerClient(subscribed.SubscriptionReference.Address.Value, DeviceFixture.User, DeviceFixture.Password);

            // relay0 changes while the subscription is paused and must not be delivered; relay1
            // changes after the resume and must be.
            await manager.PauseSubscriptionAsync(new PauseSubscriptionRequest());
            await SetRelay("relay0", RelayLogicalState.inactive);
            await manager.ResumeSubscriptionAsync(new ResumeSubscriptionRequest());
            await SetRelay("relay1", RelayLogicalState.inactive);

            GetMessagesResponse got = await new PullPointClient(pullPoint, DeviceFixture.User, DeviceFixture.Password).GetMessagesAsync(null, null);
            Assert.Equal("relay1", Item(Assert.Single(got.NotificationMessage), "Source", "RelayToken"));
        }

        [Fact]
        public async Task PullPointFedByNotifyReturnsTheMessageUntilDestroyed()
        {
            var document = new XmlDocument();
            // The message is built by hand with token relay9, which no relay on the device has, so
            // a message read back with that token can only have come from this Notify.
            document.LoadXml("<tt:Message xmlns:tt='" + Tt + "' UtcTime='2026-01-01T00:00:00Z'><tt:Source><tt:SimpleItem Name='RelayToken' Value='relay9'/></tt:Source></tt:Message>");
            var message = new NotificationMessageHolderType
            {
                Topic = new TopicExpressionType { Dialect = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet", Value = "tns1:Device/Trigger/Relay" },
                Message = new NotificationMessageHolderTypeMessage { Any = new[] { document.DocumentElement } },
            };
            string address = await NewPullPoint();
            var pullPoint = new PullPointClient(address, DeviceFixture.User, DeviceFixture.Password);

            // Notify sends the message straight to the pull point's address, acting as a
            // notification consumer.
            await new NotificationConsumerClient(address, DeviceFixture.User, DeviceFixture.Password).NotifyAsync(new[] { message }, null);
            NotificationMessageHolderType got = Assert.Single((await pullPoint.GetMessagesAsync(null, null)).NotificationMessage);
            Assert.Equal("tns1:Device/Trigger/Relay", got.Topic.Value);
            Assert.Equal("relay9", Item(got, "Source", "RelayToken"));

            await pullPoint.DestroyPullPointAsync(new DestroyPullPointRequest());
            // After DestroyPullPoint, the address no longer serves GetMessages.
            await Assert.ThrowsAsync<OnvifFaultException>(() => pullPoint.GetMessagesAsync(null, null));
        }

        [Fact]
        public async Task EventServiceIsListedAndDescribesTheRelayTopic()
        {
            await NewPullPointSubscription(null);
            // The client is built from the XAddr that GetServices lists for the events namespace,
            // which shows the listed address works.
            Service[] services = (await new DeviceClient(fixture.Device.DeviceServiceUri, DeviceFixture.User, DeviceFixture.Password).GetServicesAsync(false)).Service;
            var events = new EventPortTypeClient(Assert.Single(services, s => s.Namespace == "http://www.onvif.org/ver10/events/wsdl").XAddr, DeviceFixture.User, DeviceFixture.Password);

            Assert.True((await events.GetServiceCapabilitiesAsync()).Capabilities.WSPullPointSupport);
            // The topic set is expected to hold a single root element in the ONVIF topics
            // namespace, whose Trigger/Relay child is marked as a topic with the WS-Topics topic
            // attribute set to true.
            XmlElement device = Assert.Single((await events.GetEventPropertiesAsync()).TopicSet.Any);
            Assert.Equal("http://www.onvif.org/ver10/topics", device.NamespaceURI);
            Assert.Equal("true", device["Trigger"]["Relay"].GetAttribute("topic", "http://docs.oasis-open.org/wsn/t-1"));
        }

        [Fact]
        public async Task EventBrokerIsAddedListedWithoutItsPasswordAndDeleted()
        {
            var broker = new EventBrokerConfig { Address = "mqtt://127.0.0.1:1883", TopicPrefix = "standin", UserName = "user", Password = "secret" };
            await Events().AddEventBrokerAsync(broker);

            // A null filter lists every broker; exactly one is expected, and the reply must not
            // include its password.
            EventBrokerConfig listed = Assert.Single((await Events().GetEventBrokersAsync((string)null)).EventBroker);
            Assert.Equal("standin", listed.TopicPrefix);
            Assert.Null(listed.Password);

            await Events().DeleteEventBrokerAsync(broker.Address);
            // With no brokers left the list comes back as null, and deleting the same address a
            // second time faults.
            Assert.Null((await Events().GetEventBrokersAsync((string)null)).EventBroker);
            await Assert.ThrowsAsync<OnvifFaultException>(() => Events().DeleteEventBrokerAsync(broker.Address));
        }
    }
}

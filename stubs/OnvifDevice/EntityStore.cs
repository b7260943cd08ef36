// Stand-in ONVIF device: a plain SOAP-over-HTTP server on 127.0.0.1 for tests and the example; not a real camera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OnvifDevice
{
    /// <summary>
    /// The entity kinds of the access control services (access points, areas, doors, credentials,
    /// access profiles, schedules, special day groups, authentication profiles, security levels)
    /// share one shape: Create, Set, Modify, Delete, Get, GetInfo and the paged GetList and
    /// GetInfoList. One store per kind serves them.
    /// </summary>
    public sealed partial class StandInDevice
    {
        /// <summary>
        /// The most items a list reply holds; a Limit below one or above this gives this many.
        /// </summary>
        private const int MaxLimit = 10;

        /// <summary>
        /// The most entities of a kind, and parts of one entity, that the services' capabilities
        /// give; the stand-in keeps all it is sent.
        /// </summary>
        private const int MaxItems = 1000;

        private sealed class StoredEntity
        {
            public string Token;
            public XElement Entity;
            public XElement State;
        }

        /// <summary>
        /// The entities of one kind, in the order they came, each the element the client sent under
        /// its token, with the kind's state element where it has one. The info form of an entity is
        /// its token and the elements its Info type has.
        /// </summary>
        private sealed class EntityStore
        {
            private readonly List<StoredEntity> entities = new List<StoredEntity>();
            private readonly string[] infoElements;
            private readonly Func<XElement> newState;
            private int created;

            public EntityStore(XNamespace ns, string kind, Func<XElement> newState, params string[] infoElements)
            {
                Ns = ns;
                Kind = kind;
                this.newState = newState;
                this.infoElements = infoElements;
            }

            public XNamespace Ns { get; }

            public string Kind { get; }

            public IEnumerable<StoredEntity> All => entities;

            public StoredEntity Find(string token)
            {
                return Lookup(token) ?? throw new DeviceFault("InvalidArgVal", "No " + Kind + " has the token " + token + ".", "NotFound");
            }

            public StoredEntity Lookup(string token)
            {
                return entities.FirstOrDefault(e => e.Token == token);
            }

            /// <summary>
            /// Adds the entity the request holds under the token, or under a new one when the token
            /// is null, or replaces the one that has the token. The state comes from the request
            /// when it holds one, else it stays, else the kind's first state is taken.
            /// </summary>
            public string Put(string token, XElement request, XElement state)
            {
                if (token == null)
                {
                    do
                    {
                        token = Kind + "_" + ++created;
                    }
                    while (entities.Any(e => e.Token == token));
                }
                XElement entity = new XElement(request.Descendants(Ns + Kind).First());
                entity.SetAttributeValue("token", token);
                StoredEntity stored = Lookup(token);
                if (stored == null)
                {
                    stored = new StoredEntity { Token = token, State = newState?.Invoke() };
                    entities.Add(stored);
                }
                stored.Entity = entity;
                stored.State = state ?? stored.State;
                return token;
            }

            public XElement Info(StoredEntity stored)
            {
                return new XElement(Ns + (Kind + "Info"), new XAttribute("token", stored.Token),
                    stored.Entity.Elements().Where(e => infoElements.Contains(e.Name.LocalName)));
            }

            /// <summary>
            /// The entities the request's tokens name; tokens that name none are left out.
            /// </summary>
            public IEnumerable<StoredEntity> Named(XElement request)
            {
                return request.Elements(Ns + "Token").Select(t => Lookup(t.Value)).Where(e => e != null);
            }

            /// <summary>
            /// One page from the request's StartReference (the token of its first entity), at most
            /// Limit long; NextStartReference names the first entity of the next page.
            /// </summary>
            public XElement Page(XElement request, string reply, Func<StoredEntity, XElement> form)
            {
                int limit = (int?)request.Element(Ns + "Limit") ?? 0;
                limit = limit < 1 || limit > MaxLimit ? MaxLimit : limit;
                string start = request.Element(Ns + "StartReference")?.Value;
                int first = string.IsNullOrEmpty(start) ? 0 : entities.FindIndex(e => e.Token == start);
                if (first < 0)
                {
                    throw new DeviceFault("InvalidArgVal", "The start reference names no " + Kind + ".", "InvalidStartReference");
                }
                return new XElement(Ns + reply,
                    first + limit < entities.Count ? new XElement(Ns + "NextStartReference", entities[first + limit].Token) : null,
                    entities.Skip(first).Take(limit).Select(form));
            }

            public void Remove(string token)
            {
                entities.Remove(Find(token));
            }
        }

        /// <summary>
        /// Registers the eight entity operations of the store's kind. stateOf reads the state a
        /// Create or Set request carries, for the kinds whose requests carry one.
        /// </summary>
        private static void AddEntityOperations(Dictionary<string, Func<XElement, XElement>> operations, EntityStore store, Func<XElement, XElement> stateOf = null)
        {
            XNamespace ns = store.Ns;
            string kind = store.Kind;
            operations["Create" + kind] = request =>
                new XElement(ns + ("Create" + kind + "Response"), new XElement(ns + "Token", store.Put(null, request, stateOf?.Invoke(request))));
            operations["Set" + kind] = request =>
            {
                store.Put((string)request.Descendants(ns + kind).First().Attribute("token"), request, stateOf?.Invoke(request));
                return new XElement(ns + ("Set" + kind + "Response"));
            };
            operations["Modify" + kind] = request =>
            {
                store.Find((string)request.Element(ns + kind)?.Attribute("token")).Entity = new XElement(request.Element(ns + kind));
                return new XElement(ns + ("Modify" + kind + "Response"));
            };
            operations["Delete" + kind] = request =>
            {
                store.Remove(request.Element(ns + "Token")?.Value);
                return new XElement(ns + ("Delete" + kind + "Response"));
            };
            operations["Get" + kind + "s"] = request => new XElement(ns + ("Get" + kind + "sResponse"), store.Named(request).Select(e => e.Entity));
            operations["Get" + kind + "Info"] = request => new XElement(ns + ("Get" + kind + "InfoResponse"), store.Named(request).Select(store.Info));
            operations["Get" + kind + "List"] = request => store.Page(request, "Get" + kind + "ListResponse", e => e.Entity);
            operations["Get" + kind + "InfoList"] = request => store.Page(request, "Get" + kind + "InfoListResponse", store.Info);
        }
    }
}

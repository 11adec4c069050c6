// Stand-in of the Keen analytics client (the Keen.Core SDK): not the real client, and it sends
// nothing over the network. KeenClient.AddEvent keeps each event (collection, the body as Json.NET
// writes it, time) in KeenClient.Events, a list a run can read and print.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Keen
{
}

namespace Keen.Core
{
    public class ProjectSettingsProvider
    {
        /// <summary>
        /// The keys only matter to the real service, so they are not kept.
        /// </summary>
        public ProjectSettingsProvider(string projectId, string masterKey, string writeKey, string readKey)
        {
        }
    }

    /// <summary>
    /// One event as AddEvent received it.
    /// </summary>
    public class KeenEvent
    {
        public string Collection { get; set; }
        public string Body { get; set; }
        public DateTime Time { get; set; }

        public override string ToString()
        {
            return string.Format("{0:O} {1} {2}", Time, Collection, Body);
        }
    }

    public class KeenClient
    {
        private static readonly List<KeenEvent> _events = new List<KeenEvent>();

        public KeenClient(ProjectSettingsProvider settings)
        {
        }

        /// <summary>
        /// Every event added by any client of this process, oldest first. Read it under a lock on
        /// the list itself: the app adds events from the thread pool.
        /// </summary>
        public static List<KeenEvent> Events
        {
            get { return _events; }
        }

        public void AddEvent(string collection, object eventInfo)
        {
            var keenEvent = new KeenEvent
            {
                Collection = collection,
                Body = JsonConvert.SerializeObject(eventInfo),
                Time = DateTime.UtcNow
            };
            lock (_events)
            {
                _events.Add(keenEvent);
            }
        }
    }
}

namespace Keen.Core.Querying
{
}

namespace Keen.Core.DataEnrichment
{
    /// <summary>
    /// Names a data-enrichment add-on; the app names the type only.
    /// </summary>
    public class AddOn
    {
    }

    /// <summary>
    /// Names the IP-to-location add-on; the app names the type only.
    /// </summary>
    public class GeoIpService
    {
    }
}

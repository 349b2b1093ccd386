/*
 * Static data access for events, built on one EventPlannerEntities context per HTTP request.
 * _eventDb creates the context on first use and stores it in HttpContext.Current.Items, so a page
 * that loads an event and then saves it in the same request works with one tracked entity. Create
 * only builds unsaved defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EventPlannerForWebForm.Models
{
    public static class EventAction
    {
        /// <summary>
        /// One context for each request, kept in its items.
        /// </summary>
        private static EventPlannerEntities _eventDb
        {
            // Needs a live request: outside one, HttpContext.Current is null and this throws.
            get { return (EventPlannerEntities)(HttpContext.Current.Items["EventDb"] ?? (HttpContext.Current.Items["EventDb"] = GetEventDb())); }
        }
        /// <summary>
        /// Returns a new context each call.
        /// </summary>
        internal static EventPlannerEntities GetEventDb()
        {
            return new EventPlannerEntities();
        }
        public static IList<EventObj> GetEvents()
        {
            return _eventDb.Events.ToList();
        }
        public static EventObj GetEventDetail(int id)
        {
            return _eventDb.Events.Find(id);
        }

        public static EventObj Create()
        {
            EventObj newEvent = new EventObj();
            newEvent.Subject = "New event";
            newEvent.Start = DateTime.Today;
            // End falls one second before the next midnight; for example, a Start of today at
            // 00:00:00 gives an End of today at 23:59:59.
            newEvent.End = DateTime.Today.AddDays(1).AddSeconds(-1);
            newEvent.AllDay = false;

            return newEvent;
        }

        public static void Add(EventObj eventObj)
        {
            _eventDb.Events.Add(eventObj);
            _eventDb.SaveChanges();
        }

        public static void Edit(EventObj eventObj)
        {
            // Marking the entry Modified makes SaveChanges write every column of the row, whether
            // or not a value changed.
            _eventDb.Entry(eventObj).State = System.Data.Entity.EntityState.Modified;
            _eventDb.SaveChanges();
        }

        public static void Delete(int id)
        {
            var eventObj = _eventDb.Events.Find(id);
            _eventDb.Events.Remove(eventObj);
            _eventDb.SaveChanges();
        }
    }
}

/*
 * Entity for one stored event. Id is the key marked with [Key], and the other properties are
 * stored as columns of the Events set in EventPlannerEntities.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace EventPlannerForWebForm.Models
{
    public class EventObj
    {
        [Key]
        public int Id { get; set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Description { get; set; }
        public bool AllDay { get; set; }
    }
}

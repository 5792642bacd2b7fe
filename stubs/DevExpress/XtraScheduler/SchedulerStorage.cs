// Stand-in for DevExpress: the scheduler's data (resources and appointments).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType
    {
        Normal
    }

    public class Resource
    {
        public static readonly Resource Empty = new Resource(null, "");

        public Resource(object id, string caption)
        {
            this.Id = id;
            this.Caption = caption;
        }

        public object Id { get; set; }
        public string Caption { get; set; }
    }

    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end)
        {
            this.Start = start;
            this.End = end;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class CustomFieldCollection
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        // An unset name gives null.
        public object this[string name]
        {
            get { object v; return this.values.TryGetValue(name, out v) ? v : null; }
            set { this.values[name] = value; }
        }
    }

    public class Appointment
    {
        private readonly CustomFieldCollection customFields = new CustomFieldCollection();

        public Appointment(AppointmentType type)
        {
            this.Type = type;
            this.Subject = "";
            this.Location = "";
            this.Description = "";
            this.Start = DateTime.Today;
            this.End = DateTime.Today.AddDays(1);
        }

        public AppointmentType Type { get; private set; }
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public object ResourceId { get; set; }
        // Index into the label colours (SchedulerControl.LabelColors).
        public int LabelId { get; set; }
        public CustomFieldCollection CustomFields { get { return this.customFields; } }
    }

    public class ResourceStorage
    {
        private readonly Collection<Resource> items = new Collection<Resource>();

        public Collection<Resource> Items { get { return this.items; } }

        public void Add(Resource resource)
        {
            this.items.Add(resource);
        }
    }

    public class AppointmentStorage
    {
        private readonly Collection<Appointment> items = new Collection<Appointment>();

        public Collection<Appointment> Items { get { return this.items; } }

        /// <summary>
        /// Only appends to the list; the DevExpress storage also raises its insert events
        /// (AppointmentInserting, AppointmentsInserted) at this point, and this stub has no such
        /// events.
        /// </summary>
        public void Add(Appointment apt)
        {
            this.items.Add(apt);
        }
    }

    public class SchedulerStorage : Component
    {
        private readonly ResourceStorage resources = new ResourceStorage();
        private readonly AppointmentStorage appointments = new AppointmentStorage();

        public ResourceStorage Resources { get { return this.resources; } }
        public AppointmentStorage Appointments { get { return this.appointments; } }

        // A new appointment, not yet in the storage.
        public Appointment CreateAppointment(AppointmentType type)
        {
            return new Appointment(type);
        }
    }
}

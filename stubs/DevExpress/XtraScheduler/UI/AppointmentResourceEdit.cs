// Stand-in for DevExpress: a drop-down list of the storage's resources; EditValue is the resource Id.
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI
{
    public class RepositoryItemAppointmentResourceEdit : RepositoryItemLookUpEdit
    {
        public RepositoryItemAppointmentResourceEdit()
        {
            this.ValueMember = "Id";
            this.DisplayMember = "Caption";
            this.ShowEmptyResource = true;
        }

        // Whether the list starts with an empty entry (no resource).
        public bool ShowEmptyResource { get; set; }

        protected internal override List<KeyValuePair<object, string>> GetChoices()
        {
            List<KeyValuePair<object, string>> list = base.GetChoices();
            if (this.ShowEmptyResource) list.Insert(0, new KeyValuePair<object, string>(null, ""));
            return list;
        }
    }

    public class AppointmentResourceEdit : LookUpEdit
    {
        private SchedulerStorage storage;

        public new RepositoryItemAppointmentResourceEdit Properties { get { return (RepositoryItemAppointmentResourceEdit)((BaseEdit)this).Properties; } }

        public SchedulerStorage Storage
        {
            get { return this.storage; }
            set
            {
                this.storage = value;
                this.Properties.DataSource = value == null ? null : value.Resources.Items;
            }
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemAppointmentResourceEdit(); }
    }
}

// Stand-in for DevExpress: a list that tells its owner when it changes (editor buttons, items, columns).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    public class ChangeCollection<T> : Collection<T>
    {
        /// <summary>Called after every change.</summary>
        public Action Changed;

        private bool adding;

        public void AddRange(IEnumerable<T> items)
        {
            this.adding = true;
            foreach (T item in items) this.InsertItem(this.Count, item);
            this.adding = false;
            this.OnChanged();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); this.OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); this.OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); this.OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); this.OnChanged(); }

        protected void OnChanged()
        {
            if (!this.adding && this.Changed != null) this.Changed();
        }
    }
}

// Stand-in for DevExpress: report parameters.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        // A name not yet declared gets a new parameter, so a report can read any value its caller set.
        public Parameter this[string name]
        {
            get
            {
                foreach (Parameter p in this)
                    if (p.Name == name) return p;
                Parameter added = new Parameter { Name = name };
                this.Add(added);
                return added;
            }
        }
    }
}

// Stand-in for the maker's lookup data source (TagsBindingForms.DataSourceWithEmptyItem): an empty item, then the rows of a DataView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace TagsBindingForms
{
    public class DataSourceWithEmptyItem : ReadOnlyCollection<object>, ITypedList
    {
        readonly DataView _view;

        public DataSourceWithEmptyItem(DataView view) : base(new object[] { EmptyRow(view) }.Concat(view.Cast<DataRowView>()).ToList())
        {
            _view = view;
        }

        static DataRowView EmptyRow(DataView view)
        {
            var t = view.Table.Clone();
            t.Rows.Add(t.NewRow());
            return t.DefaultView[0];
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) =>
            new PropertyDescriptorCollection(((ITypedList)_view).GetItemProperties(listAccessors).Cast<PropertyDescriptor>()
                .Select(p => (PropertyDescriptor)new ColumnByName(p)).ToArray());

        public string GetListName(PropertyDescriptor[] listAccessors) => ((ITypedList)_view).GetListName(listAccessors);

        /// <summary>Reads a column by name, so the empty item (from a copy of the table) answers too; DBNull reads as null.</summary>
        class ColumnByName : PropertyDescriptor
        {
            readonly Type _type;
            public ColumnByName(PropertyDescriptor p) : base(p.Name, null) { _type = p.PropertyType; }
            public override object GetValue(object c) { var v = ((DataRowView)c)[Name]; return v is DBNull ? null : v; }
            public override void SetValue(object c, object value) { }
            public override bool CanResetValue(object c) => false;
            public override void ResetValue(object c) { }
            public override bool ShouldSerializeValue(object c) => false;
            public override Type ComponentType => typeof(DataRowView);
            public override bool IsReadOnly => true;
            public override Type PropertyType => _type;
        }
    }
}

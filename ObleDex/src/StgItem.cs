/*
 * Wraps an object for list display; ToString casts it to IPowerDataObject and shows that object's
 * Name.
 */
using PowerCommon;

namespace ObleDex
{
    class StgItem
    {
        private object _item;
        public object Value
        {
            get => _item; set => _item = value;
        }
        public StgItem(object item)
        {
            _item = item;
        }

        public override string ToString()
        {
            return ((IPowerDataObject)_item).Name;
        }
    }
}

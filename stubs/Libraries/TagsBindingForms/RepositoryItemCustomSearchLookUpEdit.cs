// Stand-in for the maker's search look-up (TagsBindingForms.RepositoryItemCustomSearchLookUpEdit): a search look-up whose owner may rewrite the search text.
using System;
using DevExpress.XtraEditors.Repository;

namespace TagsBindingForms
{
    public class DisplayFilterEventArgs : EventArgs
    {
        public DisplayFilterEventArgs(string filterText) { FilterText = filterText; }
        public string FilterText { get; set; }
    }

    public class RepositoryItemCustomSearchLookUpEdit : RepositoryItemSearchLookUpEdit
    {
        public event EventHandler<DisplayFilterEventArgs> UpdateDisplayFilter;
    }
}

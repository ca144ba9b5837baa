// Stand-in for the maker's tree node data (TagsBindingForms.TreeViewData).
namespace TagsBindingForms
{
    public class TreeViewData
    {
        public string ObjectType { get; set; }
    }
}

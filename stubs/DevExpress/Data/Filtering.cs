// Stand-in for DevExpress.Data.Filtering: the criteria operators that the program builds.
namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator { }
}

// Stand-in for DevExpress (DevExpress.Utils): the form's using line needs only the namespace.
namespace DevExpress.Utils
{
}

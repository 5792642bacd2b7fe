// Stand-in for DevExpress: the namespace DevExpress.XtraEditors.Container is imported but nothing in it is used.
namespace DevExpress.XtraEditors.Container
{
    public abstract class EditorContainer
    {
    }
}

// Stand-in for the DevExpress WinForms suite: only the types and members ManuManage uses.
namespace DevExpress
{
}

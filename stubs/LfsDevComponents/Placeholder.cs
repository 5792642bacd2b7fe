// Stand-in for the LfsDevComponents drawing controls.
namespace LfsDevComponents
{
}

// Stand-in for CommunityToolkit.Maui: the package's root namespace, which some files import.
namespace CommunityToolkit.Maui;

static class Namespace
{
}

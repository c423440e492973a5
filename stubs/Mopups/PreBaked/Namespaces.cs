// Stand-in for Mopups.PreBaked: the package's ready-made popup namespaces, which a file imports.
namespace Mopups.PreBaked.PageModels
{
    static class Namespace
    {
    }
}

namespace Mopups.PreBaked.PageModels.Popups
{
    static class Namespace
    {
    }
}

/*
 * Service with a Run step and a Destroy step.
 */
namespace LanvoBex.Mobile.Core.Services;

public interface IAppRunningService
{
    void Run();

    void Destroy();
}

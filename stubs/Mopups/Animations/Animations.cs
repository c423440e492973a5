// Stand-in for Mopups.Animations: how a popup page moves in and out. With no screen to draw on the
// settings are kept as given.
namespace Mopups.Animations;

public interface IPopupAnimation
{
}

public enum MoveAnimationOptions
{
    Center,
    Left,
    Right,
    Top,
    Bottom
}

public abstract class BaseAnimation : IPopupAnimation
{
    public uint DurationIn { get; set; } = 200;

    public uint DurationOut { get; set; } = 200;

    public Easing EasingIn { get; set; } = Easing.Linear;

    public Easing EasingOut { get; set; } = Easing.Linear;
}

public class FadeAnimation : BaseAnimation
{
    public bool HasBackgroundAnimation { get; set; } = true;
}

public class MoveAnimation : FadeAnimation, IMarkupExtension<MoveAnimation>
{
    public MoveAnimationOptions PositionIn { get; set; }

    public MoveAnimationOptions PositionOut { get; set; }

    public MoveAnimation ProvideValue(IServiceProvider serviceProvider) => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
}

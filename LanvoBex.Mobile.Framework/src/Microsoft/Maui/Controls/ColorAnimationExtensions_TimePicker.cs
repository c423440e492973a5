/*
 * Animates a TimePicker's text colour toward a target colour and reports completion as a
 * Task<bool>. It runs four single-channel animations (red, green, blue and alpha) together inside
 * one named parent animation. On each tick, every channel animation replaces TextColor with a copy
 * that differs in that one channel, so all four updates build on the same property. The task
 * yields false if committing throws ArgumentException.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls;

/// <summary>
/// Animation Extension Class to support TextColorTo tap animations
/// </summary>
internal static class ColorAnimationExtensions_TimePicker
{
	/// <summary>
	/// Animates the <see cref="TimePicker.TextColor" /> tap animations, specifically for the <see cref="Microsoft.Maui.Controls.TimePicker" /> view.
	/// </summary>
	/// <returns>A <see langword="Task" /> object</returns>
	/// <exception cref="ArgumentNullException"><paramref name="element" /> is <see langword="null"/>.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="color" /> is <see langword="null"/>.</exception>
	/// <exception cref="ArgumentException"> If <paramref name="element" /> does not implement <see langword="ITextStyle" />.</exception>
	public static Task<bool> TextColorTo(this TimePicker element, Color color, uint rate = 16, uint length = 250u, Easing? easing = null)
	{
		ArgumentNullException.ThrowIfNull(element);
		ArgumentNullException.ThrowIfNull(color);
		if (element is not ITextStyle formattableElement)
		{
			throw new ArgumentException($"Element must implement {nameof(ITextStyle)}", nameof(element));
		}

		// A null TextColor is replaced before the channel animations are built, because each of
		// them reads its start value from TextColor.
		element.TextColor ??= Colors.Transparent;

		var animationCompletionSource = new TaskCompletionSource<bool>();
		try
		{
			// All four children span the full 0 to 1 progress range, so the channels change in
			// step. Each child captures its start value here, before the commit.
			Animation animation = new Animation();
			animation.Add(0, 1, TextColorAnimationRed(element, color.Red));
			animation.Add(0, 1, TextColorAnimationGreen(element, color.Green));
			animation.Add(0, 1, TextColorAnimationBlue(element, color.Blue));
			animation.Add(0, 1, TextColorAnimationAlpha(element, color.Alpha));

			// The finished callback sets true whatever its cancelled flag says. Rate is the tick
			// interval and length is the duration, with defaults of 16 and 250 milliseconds.
			animation.Commit(element, nameof(TextColorTo), rate, length, easing, (double d, bool b) => animationCompletionSource.SetResult(true));
		}
		catch (ArgumentException ex)
		{
			System.Diagnostics.Debug.WriteLine($"{ex.GetType().Name} thrown in {typeof(ColorAnimationExtensions_TimePicker).FullName}: {ex.Message}");
			// The exception is written to debug output and reported as false instead of reaching
			// the caller.
			animationCompletionSource.SetResult(false);
		}

		return animationCompletionSource.Task;
	}

	internal static Animation TextColorAnimationRed(TimePicker element, float targetRed)
	{
		// The start value is the red channel read at the moment the animation is built. The end
		// value is the target.
		return new Animation(v => element.TextColor = element.TextColor.WithRed(v), element.TextColor.Red, targetRed);
	}

	internal static Animation TextColorAnimationGreen(TimePicker element, float targetGreen)
	{
		return new Animation(v => element.TextColor = element.TextColor.WithGreen(v), element.TextColor.Green, targetGreen);
	}

	internal static Animation TextColorAnimationBlue(TimePicker element, float targetBlue)
	{
		return new Animation(v => element.TextColor = element.TextColor.WithBlue(v), element.TextColor.Blue, targetBlue);
	}

	internal static Animation TextColorAnimationAlpha(TimePicker element, float targetAlpha)
	{
		// Only the alpha setter casts the tick value to float.
		return new Animation(v => element.TextColor = element.TextColor.WithAlpha((float)v), element.TextColor.Alpha, targetAlpha);
	}
}

using System;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls
{
	/// <summary>
	/// Provides extension methods for doing color animations
	/// </summary>
	static class ColorAnimationExtensions_TimePicker
	{
		/// <summary>
		/// Cross-fades <see cref="ITextStyle.TextColor" /> from current color to the specified color. An effect is similar to "view.BackgroundColor = Colors.Red;", but animated.
		/// The animation requires that <see cref="ITextStyle.TextColor" /> has non-<see langword="null"/>  value before you trigger the animation. If the property has <see langword="null"/> value, I turns it into a transparent color. If you want a smooth animation
		/// from a specific existing color, set <see cref="ITextStyle.TextColor" /> before you call this method.
		/// </summary>
		/// <param name="element">Element to animate</param>
		/// <param name="color">Target color</param>
		/// <param name="rate">Time between frames in ms. Default = 16</param>
		/// <param name="length">Animation length in ms. Default=250</param>
		/// <param name="easing">
		/// Easing object. Default = <see langword="null" />.
		/// You can use easing provided in Maui.Controls such as Easing.BounceIn, or create a custom one.
		/// Usage: <code>myTimePicker.TextColorTo(Colors.Red, easing: Easing.CubicInOut)</code>
		/// </param>
		/// <returns>
		/// Task with boolean value true if the animation has completed, false if not.
		/// </returns>
		/// <exception cref="ArgumentException">
		/// Thrown if given element does not implement <see cref="ITextStyle" />.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// Thrown if <paramref name="element"/> or <paramref name="color" /> is <see langword="null"/>.
		/// </exception>
        public static Task<bool> TextColorTo(this TimePicker element, Color color,
           uint rate = 16, uint length = 250, Easing easing = null)
		{
			ArgumentNullException.ThrowIfNull(element);
			ArgumentNullException.ThrowIfNull(color);
			// TimePicker is checked against ITextStyle at run time; a subclass that fails the
			// check gets ArgumentException.
			if (element is not ITextStyle textElement)
			{
				throw new ArgumentException($"Element must implement {nameof(ITextStyle)}", nameof(element));
			}

			// A null colour has no channels to read, so each channel animation below would fail;
			// transparent gives them a start value of zero.
			if (element.TextColor is null)
			{
				element.TextColor = Colors.Transparent;
			}

			// Completed by the Commit finished callback with true, or with false if building or
			// committing the animation throws ArgumentException.
			var animationCompletionSource = new TaskCompletionSource<bool>();
			try
			{
				// Four child animations run over the same 0 to 1 span, each driving one channel;
				// every tick rebuilds TextColor from the current colour, so the channels combine
				// rather than overwrite each other.
				new Animation()
					.Add(0, 1, GetColorRedAnimation(element, color.Red))
					.Add(0, 1, GetColorGreenAnimation(element, color.Green))
					.Add(0, 1, GetColorBlueAnimation(element, color.Blue))
					.Add(0, 1, GetColorAlphaAnimation(element, color.Alpha))
					.Commit(element, nameof(TextColorTo), rate, length, easing, (d, b) => animationCompletionSource.SetResult(true));


			}
			catch (ArgumentException)
			{
				animationCompletionSource.SetResult(false);
			}

			return animationCompletionSource.Task;
		}
		/// <summary>
		/// The start value is read when the animation is built, so the fade begins from the colour
		/// at call time.
		/// </summary>
		internal static Animation GetColorRedAnimation(TimePicker element, float targetRed) =>
			new((v) => element.TextColor = element.TextColor.WithRed(v), element.TextColor.Red, targetRed);

		internal static Animation GetColorGreenAnimation(TimePicker element, float targetGreen) =>
			new((v) => element.TextColor = element.TextColor.WithGreen(v), element.TextColor.Green, targetGreen);

		internal static Animation GetColorBlueAnimation(TimePicker element, float targetBlue) =>
			new((v) => element.TextColor = element.TextColor.WithBlue(v), element.TextColor.Blue, targetBlue);

		internal static Animation GetColorAlphaAnimation(TimePicker element, float targetAlpha) =>
			new((v) => element.TextColor = element.TextColor.WithAlpha((float)v), element.TextColor.Alpha, targetAlpha );
	}
}

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// Values match Android's View.SYSTEM_UI_FLAG_* bits and are combined with bitwise OR. For
    /// example, FULLSCREEN, LAYOUT_STABLE and LAYOUT_FULLSCREEN give 4 + 256 + 1024 = 1284. Bits 3
    /// to 7 are unused here. The enum has no [Flags] attribute, so a combined value prints as a
    /// number. VISIBLE is 0, so test it with equality: masking with it always yields 0.
    /// </summary>
    public enum SystemUiVisibiltyFlags
    {
        /**
            * @hide
            */
        SYSTEM_UI_FLAG_VISIBLE = 0,
        /**
         * @deprecated Low profile mode is deprecated in Android 10.
         * @hide
         */
        SYSTEM_UI_FLAG_LOW_PROFILE = 1 << 0,

        /**
         * Flag for {@link #setSystemUiVisibility}: Hide the navigation bars and, when the
         * device has software navigation bars, reduces the brightness of the buttons.
         *
         * <p>This flag is not intended to be used by apps directly. Please use
         * {@link #SYSTEM_UI_FLAG_HIDE_NAVIGATION} in combination with
         * {@link #SYSTEM_UI_FLAG_LOW_PROFILE} instead for a better effect and to
         * reduce the risk of breaking your application.
         *
         * <p>Please note that this interface is not supported on all Android TV
         * devices.
         *
         * @deprecated If you want to hide navigation bars, please listen to system UI visibility
         *             changes. This can be done by registering an
         *             {@link android.view.View.OnSystemUiVisibilityChangeListener} or via
         *             {@link android.view.WindowInsetsController#addOnControllableInsetsChangedListener
         *             WindowInsetsController.addOnControllableInsetsChangedListener}.
         */
        SYSTEM_UI_FLAG_HIDE_NAVIGATION = 1 << 1,

        /**
         * Flag for {@link #setSystemUiVisibility}: Hide the status bar.
         *
         * <p>Use {@link WindowInsetsController#hide(int)} with
         * {@link WindowInsets.Type#statusBars()} instead.
         *
         * @deprecated Use {@link WindowInsetsController#hide(int)}
         * with {@link WindowInsets.Type#statusBars()} instead.
         */
        SYSTEM_UI_FLAG_FULLSCREEN = 1 << 2,

        /**
         * Flag for {@link #setSystemUiVisibility}: Layout state of the screen. An app
         * can use this flag to know what the status bar state was the last time
         * {@link #setSystemUiVisibility(int)} was called.
         */
        SYSTEM_UI_FLAG_LAYOUT_STABLE = 1 << 8,

        /**
         * Flag for {@link #setSystemUiVisibility}: Layout state of the screen:
         * The navigation bar is partly hidden. This constant and
         * {@link #SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN} represent three distinct layout states as the
         * navigation bar hides on a device.
         */
        SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION = 1 << 9,

        /// <summary>
        /// Lays content out as if the status bar were hidden; value 1 &lt;&lt; 10 = 1024.
        /// </summary>
        SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN = 1 << 10,
        /**
         * Flag for {@link #setSystemUiVisibility}: View has requested
         * {@link WindowInsetsController#BEHAVIOR_SHOW_TRANSIENT_BARS_BY_SWIPE} behavior for the
         * status bar or navigation bar.
         *
         * @see #SYSTEM_UI_FLAG_IMMERSIVE_STICKY
         */
        SYSTEM_UI_FLAG_IMMERSIVE = 1 << 11,


        /**
         * Flag for {@link #setSystemUiVisibility}: View has requested
         * {@link WindowInsetsController#BEHAVIOR_SHOW_BARS_BY_TOUCH} behavior for the status bar or
         * navigation bar.
         *
         * <p>This value must be used together with
         * {@link #SYSTEM_UI_FLAG_LAYOUT_HIDE_NAVIGATION},
         * {@link #SYSTEM_UI_FLAG_LAYOUT_FULLSCREEN}, {@link #SYSTEM_UI_FLAG_FULLSCREEN} and
         * {@link #SYSTEM_UI_FLAG_HIDE_NAVIGATION}. Otherwise this flag will be ignored.
         *
         */
        SYSTEM_UI_FLAG_IMMERSIVE_STICKY = 1 << 12,


        /**
         * @deprecated Use {@link android.R.attr#windowLightStatusBar} instead.
         */
        SYSTEM_UI_FLAG_LIGHT_STATUS_BAR = 1 << 13,
    }
}

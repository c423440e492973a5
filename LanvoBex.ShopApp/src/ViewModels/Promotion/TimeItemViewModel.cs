using System;
using System.Threading;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// One promotion time slot in the slot bar (TimerItemView): its times, whether it is the
    /// selected slot, and a countdown shown as Hour, Minute and Second.
    /// </summary>
    public partial class TimeItemViewModel : ObservableObject
    {
        /// <summary>Counts down to StartTime, for a slot that has not begun.</summary>
        private const int CountDownToStart = 1;

        /// <summary>Counts down to EndTime, for a slot that is running.</summary>
        private const int CountDownToEnd = 2;

        private Timer _timer;
        private DateTime _target;

        [ObservableProperty]
        private bool _isSelected;

        [ObservableProperty]
        private string _title;

        [ObservableProperty]
        private string _hour = "00";

        [ObservableProperty]
        private string _minute = "00";

        [ObservableProperty]
        private string _second = "00";

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Set by the owning tab; the slot view passes this item as the parameter.
        /// </summary>
        public ICommand TimeSelectedCommand { get; set; }

        /// <summary>
        /// Called once with this item when the countdown reaches zero.
        /// </summary>
        public Action<object> CountDownCompleAction { get; set; }

        /// <summary>
        /// Starts a one-second countdown. type 1 counts down to StartTime ("距开始"), type 2 (or any
        /// other value) to EndTime ("距结束"). Hours are not wrapped at 24, so two days left shows
        /// as 48 hours. A target already passed shows 00:00:00 and does not count down, so it never
        /// calls CountDownCompleAction.
        /// </summary>
        public void StartCountDown(int type)
        {
            _timer?.Dispose();
            _target = type == CountDownToStart ? StartTime : EndTime;
            Title = type == CountDownToStart ? "距开始" : "距结束";
            if (Show() > TimeSpan.Zero)
            {
                _timer = new Timer(_ => Tick(), null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
            }
        }

        /// <summary>
        /// Shows the time left and returns it, never below zero.
        /// </summary>
        private TimeSpan Show()
        {
            var remain = _target - DateTime.Now;
            if (remain <= TimeSpan.Zero)
            {
                remain = TimeSpan.Zero;
            }

            Hour = ((int)remain.TotalHours).ToString("00");
            Minute = remain.Minutes.ToString("00");
            Second = remain.Seconds.ToString("00");
            return remain;
        }

        private void Tick()
        {
            if (Show() == TimeSpan.Zero)
            {
                // Only the tick that stops the timer calls back, so the callback runs once.
                var timer = Interlocked.Exchange(ref _timer, null);
                if (timer != null)
                {
                    timer.Dispose();
                    CountDownCompleAction?.Invoke(this);
                }
            }
        }
    }
}

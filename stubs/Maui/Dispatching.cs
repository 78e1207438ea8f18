// Stand-in for Microsoft.Maui.Dispatching and the Animate extension: one dispatcher with a virtual clock.
// Dispatch queues work, StartTimer repeats while its callback returns true, Animate steps over its length;
// nothing runs until Advance moves the clock. Work runs with a synchronization context that posts back to the
// dispatcher, as on the UI thread.
namespace Microsoft.Maui.Dispatching
{
	public interface IDispatcher
	{
		bool Dispatch (Action action);

		void StartTimer (TimeSpan interval, Func<bool> callback);
	}

	public sealed class Dispatcher : IDispatcher
	{
		readonly List<(TimeSpan Due, long Order, Action Action)> _queue = new ();
		readonly SynchronizationContext _context;
		long _order;

		Dispatcher () => _context = new DispatcherContext (this);

		public static Dispatcher Current { get; } = new ();

		public TimeSpan Now { get; private set; }

		public bool Dispatch (Action action)
		{
			Schedule (TimeSpan.Zero, action);
			return true;
		}

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			void Tick ()
			{
				if (callback ())
					Schedule (interval, Tick);
			}
			Schedule (interval, Tick);
		}

		internal void Schedule (TimeSpan delay, Action action) => _queue.Add ((Now + delay, _order++, action));

		public void Advance (TimeSpan time)
		{
			var end = Now + time;
			while (_queue.Count > 0) {
				var next = _queue.MinBy (item => (item.Due, item.Order));
				if (next.Due > end)
					break;
				_queue.Remove (next);
				Now = next.Due;
				var previous = SynchronizationContext.Current;
				SynchronizationContext.SetSynchronizationContext (_context);
				try {
					next.Action ();
				}
				finally {
					SynchronizationContext.SetSynchronizationContext (previous);
				}
			}
			Now = end;
		}

		sealed class DispatcherContext : SynchronizationContext
		{
			readonly Dispatcher _dispatcher;

			public DispatcherContext (Dispatcher dispatcher) => _dispatcher = dispatcher;

			public override void Post (SendOrPostCallback d, object state) => _dispatcher.Dispatch (() => d (state));
		}
	}
}

namespace Microsoft.Maui
{
	public class Easing
	{
		readonly Func<double, double> _easingFunc;

		public Easing (Func<double, double> easingFunc) => _easingFunc = easingFunc;

		public static readonly Easing Linear = new (x => x);
		public static readonly Easing CubicInOut = new (x => x < 0.5 ? Math.Pow (x * 2, 3) / 2 : (Math.Pow ((x - 1) * 2, 3) + 2) / 2);

		public double Ease (double v) => _easingFunc (v);
	}
}

namespace Microsoft.Maui.Controls
{
	using Microsoft.Maui.Dispatching;

	public static class AnimationExtensions
	{
		/// <summary>
		/// The name and target are ignored, so a second animation under the same name runs
		/// alongside the first instead of replacing it as in MAUI, and finished always reports not
		/// cancelled.
		/// </summary>
		public static void Animate (this IAnimatable self, string name, Action<double> callback, uint rate = 16, uint length = 250, Easing easing = null, Action<double, bool> finished = null)
		{
			var dispatcher = Dispatcher.Current;
			var start = dispatcher.Now;
			void Step ()
			{
				double progress = length == 0 ? 1 : Math.Min (1, (dispatcher.Now - start).TotalMilliseconds / length);
				callback ((easing ?? Easing.Linear).Ease (progress));
				if (progress < 1)
					dispatcher.Schedule (TimeSpan.FromMilliseconds (rate), Step);
				else
					finished?.Invoke (1, false);
			}
			dispatcher.Schedule (TimeSpan.Zero, Step);
		}
	}
}

/*
 * Offers a static facade over Analytics: the LogEvent and EndTimedEvent overloads pass their
 * arguments straight through, while the StartTimedEvent overloads build a TimedEvent, whose
 * constructor logs the timed start, so the caller holds an object that later ends that event.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Flurry.Analytics.Portable
{
	public static class AnalyticsApi
	{
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void LogEvent (string eventId)
		{
			Analytics.LogEvent (eventId);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void LogEvent (string eventId, IDictionary<string, string> parameters)
		{
			Analytics.LogEvent (eventId, parameters);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void LogEvent (string eventId, bool timed)
		{
			Analytics.LogEvent (eventId, timed);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void LogEvent (string eventId, IDictionary<string, string> parameters, bool timed)
		{
			Analytics.LogEvent (eventId, parameters, timed);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void EndTimedEvent (string eventId)
		{
			// Calls the two-argument Analytics overload with null parameters, so parameters given
			// at the start are not resent, unlike TimedEvent.EndEvent.
			Analytics.EndTimedEvent (eventId, default(IDictionary<string, string>));
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void EndTimedEvent (string eventId, IDictionary<string, string> parameters)
		{
			Analytics.EndTimedEvent (eventId, parameters);
		}

		/// <summary>
		/// Starts a timed event that ends on EndEvent or Dispose, so a using block times its body.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static TimedEvent StartTimedEvent (string eventId)
		{
			return new TimedEvent (eventId);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public static TimedEvent StartTimedEvent (string eventId, IDictionary<string, string> parameters)
		{
			// TimedEvent keeps this dictionary reference and resends it on a plain EndEvent, so
			// later changes to the dictionary appear in the end call.
			return new TimedEvent (eventId, parameters);
		}
	}
}

// Stand-in for the platform analytics binding (on a phone, a native SDK's binding), which can't run
// here. It records each call as one line, kept in Lines and written to the console.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Flurry.Analytics
{
	public static class Analytics
	{
		/// <summary>The lines recorded so far, oldest first.</summary>
		public static readonly List<string> Lines = new List<string> ();

		static readonly Dictionary<string, Stopwatch> openEvents = new Dictionary<string, Stopwatch> ();

		public static void LogEvent (string eventId)
		{
			LogEvent (eventId, null, false);
		}

		public static void LogEvent (string eventId, IDictionary<string, string> parameters)
		{
			LogEvent (eventId, parameters, false);
		}

		public static void LogEvent (string eventId, bool timed)
		{
			LogEvent (eventId, null, timed);
		}

		public static void LogEvent (string eventId, IDictionary<string, string> parameters, bool timed)
		{
			if (timed)
				openEvents[eventId] = Stopwatch.StartNew ();
			Record ((timed ? "start " : "event ") + eventId, parameters);
		}

		/// <summary>Ends an open timed event; an eventId that is not open records nothing.</summary>
		public static void EndTimedEvent (string eventId, IDictionary<string, string> parameters)
		{
			if (openEvents.Remove (eventId, out Stopwatch openFor))
				Record ("end " + eventId + " after " + openFor.ElapsedMilliseconds + " ms", parameters);
		}

		static void Record (string line, IDictionary<string, string> parameters)
		{
			if (parameters != null)
				line += " " + string.Join (", ", parameters.Select (p => p.Key + "=" + p.Value));
			Lines.Add (line);
			Console.WriteLine (line);
		}
	}
}

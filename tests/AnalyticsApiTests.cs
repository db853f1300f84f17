/*
 * Checks that AnalyticsApi calls reach the binding by comparing the lines Analytics records. Each
 * test calls the API, then asserts the exact lines, matching by regex where elapsed milliseconds
 * vary.
 */
using System.Collections.Generic;
using Xunit;

namespace Flurry.Analytics.Portable.Tests
{
	/// <summary>Every test that reads the stand-in's static Lines, so they run one at a time.</summary>
	public class AnalyticsApiTests
	{
		public AnalyticsApiTests ()
		{
			// xUnit creates a new instance per test, so clearing here gives each test an empty
			// list.
			Analytics.Lines.Clear ();
		}

		[Fact]
		public void LogEventReachesTheBindingWithItsParameters ()
		{
			AnalyticsApi.LogEvent ("opened");
			AnalyticsApi.LogEvent ("bought", new Dictionary<string, string> { { "item", "hat" } });

			Assert.Equal (new[] { "event opened", "event bought item=hat" }, Analytics.Lines);
		}

		[Fact]
		public void TimedEventStaysOpenUntilEndTimedEventEndsIt ()
		{
			AnalyticsApi.LogEvent ("load", true);
			AnalyticsApi.LogEvent ("save", new Dictionary<string, string> { { "file", "a" } }, true);
			Assert.Equal (new[] { "start load", "start save file=a" }, Analytics.Lines);

			// Called without parameters, the end line is expected to stop right after ms.
			AnalyticsApi.EndTimedEvent ("load");
			AnalyticsApi.EndTimedEvent ("save", new Dictionary<string, string> { { "bytes", "3" } });

			Assert.Equal (4, Analytics.Lines.Count);
			Assert.Matches ("^end load after [0-9]+ ms$", Analytics.Lines[2]);
			Assert.Matches ("^end save after [0-9]+ ms bytes=3$", Analytics.Lines[3]);
		}

		[Fact]
		public void StartTimedEventEndsOnUsingOrEndEvent ()
		{
			using (AnalyticsApi.StartTimedEvent ("block", new Dictionary<string, string> { { "k", "v" } }))
				Assert.Equal (new[] { "start block k=v" }, Analytics.Lines);
			// Disposal is expected to repeat the start parameters on the end line.
			Assert.Matches ("^end block after [0-9]+ ms k=v$", Analytics.Lines[1]);

			using (TimedEvent step = AnalyticsApi.StartTimedEvent ("step"))
			{
				step.EndEvent (new Dictionary<string, string> { { "ok", "yes" } });
				// Reopening step after EndEvent checks that disposing the already-ended handle
				// records no end line, not even for this reopened event; only its start line
				// follows.
				AnalyticsApi.LogEvent ("step", true);
			}

			Assert.Equal ("start step", Analytics.Lines[2]);
			Assert.Matches ("^end step after [0-9]+ ms ok=yes$", Analytics.Lines[3]);
			Assert.Equal (new[] { "start step" }, Analytics.Lines.GetRange (4, Analytics.Lines.Count - 4));
		}
	}
}

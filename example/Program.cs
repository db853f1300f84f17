/*
 * Exercises AnalyticsApi in order with plain, parameterised and timed events.
 */
using System.Collections.Generic;
using System.Threading;
using Flurry.Analytics.Portable;

AnalyticsApi.LogEvent ("app opened");
AnalyticsApi.LogEvent ("item bought", new Dictionary<string, string> { { "item", "hat" } });

AnalyticsApi.LogEvent ("level played", new Dictionary<string, string> { { "level", "1" } }, true);
Thread.Sleep (50);
AnalyticsApi.EndTimedEvent ("level played", new Dictionary<string, string> { { "score", "42" } });

// The returned event ends when the using block disposes it, after the sleep.
using (AnalyticsApi.StartTimedEvent ("file saved"))
	Thread.Sleep (20);

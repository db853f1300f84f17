/*
 * Represents one timed event: construction logs its start with the timed flag set, and EndEvent or
 * disposal sends the end. The ended flag lets Dispose skip sending a second end after an explicit
 * EndEvent.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Flurry.Analytics.Portable
{
	public sealed class TimedEvent : System.IDisposable
	{
		private string eventId;
		private IDictionary<string, string> parameters;
		/// <summary>
		/// Set by both EndEvent overloads and read only by Dispose.
		/// </summary>
		private bool ended;
        
		[MethodImpl (MethodImplOptions.NoInlining)]
		internal TimedEvent (string eventId)
		{
			this.EventId = eventId;
			this.Parameters = null;
            
			// Null parameters select the same three-argument timed call the other constructor
			// makes.
			Analytics.LogEvent (eventId, default(IDictionary<string, string>), true);
		}
        
		[MethodImpl (MethodImplOptions.NoInlining)]
		internal TimedEvent (string eventId, IDictionary<string, string> parameters)
		{
			this.EventId = eventId;
			this.Parameters = parameters;
            
			Analytics.LogEvent(eventId, parameters, true);
		}
        
		public string EventId { [MethodImpl (MethodImplOptions.NoInlining)] private set; [MethodImpl (MethodImplOptions.NoInlining)] get; }
		public IDictionary<string, string> Parameters { [MethodImpl (MethodImplOptions.NoInlining)] private set; [MethodImpl (MethodImplOptions.NoInlining)] get; }
		
		[MethodImpl (MethodImplOptions.NoInlining)]
        public void EndEvent ()
        {
			Analytics.EndTimedEvent (this.EventId, this.Parameters);
			// Set after the end call, so if that call throws, the flag stays false and Dispose
			// sends the end again.
			this.ended = true;
        }

		[MethodImpl (MethodImplOptions.NoInlining)]
		public void EndEvent (IDictionary<string, string> parameters)
		{
			// Sends the given parameters instead of the stored ones, while Parameters keeps its
			// start value.
			Analytics.EndTimedEvent (this.EventId, parameters);
			this.ended = true;
		}
		
		[MethodImpl (MethodImplOptions.NoInlining)]
		void System.IDisposable.Dispose ()
		{
			// Dispose ends with the stored parameters, unless EndEvent has already ended the event.
			if (!this.ended)
				this.EndEvent ();
		}
	}
}

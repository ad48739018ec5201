using System;
using System.Timers;

namespace SyraLin.ClientAPI
{
	/// <summary>
	/// Summary description for InternalChatRequest.
	/// </summary>
    internal class InternalChatRequest : IDisposable
    {
        #region Members
        bool is_disposed;

        private CSAPIOBJRef.APIObjects.oChatRequest _oChatRequest;      // the database chatform object upon which this is based

        private System.Timers.Timer _timerRemoveMeWhenStale;
        private DateTime _LastUpdated; // when we last got a post about this chat request id.

        public delegate void dgChatRequestIsStale(CSAPIOBJRef.APIObjects.oChatRequest oChatRequest);
        public event dgChatRequestIsStale ChatRequestIsStale;

        #endregion

        /// <summary>
        /// Keeps the latest request and polls every 5 seconds, raising ChatRequestIsStale once no
        /// Update has arrived for longer than the threshold below.
        /// </summary>
        public InternalChatRequest(CSAPIOBJRef.APIObjects.oChatRequest oChatRequest)
        {
            _oChatRequest = oChatRequest;
            _LastUpdated = DateTime.Now;

            _timerRemoveMeWhenStale = new System.Timers.Timer();
            //set the еvent handler
            _timerRemoveMeWhenStale.Elapsed += new ElapsedEventHandler(_timerRemoveMeWhenStale_Elapsed);

            // If you want to change time after which event will be fired, use this
            _timerRemoveMeWhenStale.Interval = 5000;

            // Elapsed runs on a thread-pool thread, so subscribers of ChatRequestIsStale are not
            // called on the UI thread.
            _timerRemoveMeWhenStale.Start();


        }

        #region Destructors and All IDisposable implementation
        protected virtual void Dispose(bool disposing)
        {
            if (!is_disposed)
            {
            }
            is_disposed = true; // Be sure to set object disposed to "true" so we don't do this again
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Accessors

        public CSAPIOBJRef.APIObjects.oChatRequest ChatRequest
        {
            get
            {
                return _oChatRequest;
            }

        }
        #endregion

        #region Methods
        /// <summary>
        /// Only resets the staleness clock; it never restarts the timer once staleness has been
        /// reported.
        /// </summary>
        public void Update(CSAPIOBJRef.APIObjects.oChatRequest oChatRequest)
        {
            _oChatRequest = oChatRequest;
            _LastUpdated = DateTime.Now;
        }

        /// <summary>
        /// Stale once nothing has been heard about the request for more than 40 seconds (the whole
        /// span, not only its seconds part).
        /// </summary>
        internal bool IsStale(DateTime now)
        {
            return now.Subtract(_LastUpdated).TotalSeconds > 40;
        }
        #endregion

        /// <summary>
        /// The timer is switched off while checking, so a slow check cannot overlap the next tick.
        /// </summary>
        private void _timerRemoveMeWhenStale_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // this is my way of disabled the timer
            if (_timerRemoveMeWhenStale != null)
            {
                _timerRemoveMeWhenStale.Enabled = false;
            }
            
            // do this before the if and the else

            if (IsStale(System.DateTime.Now))
            {
                // The timer stays disabled after this, so the stale event is raised once per
                // instance.
                ChatRequestIsStale(_oChatRequest);
            }
            else
            {
                // this is my way of enabling the timer
                if (_timerRemoveMeWhenStale != null)
                {
                    // Re-armed only while fresh; the next check follows 5 seconds later.
                    _timerRemoveMeWhenStale.Enabled = true;
                }
            }
        }
	}
}

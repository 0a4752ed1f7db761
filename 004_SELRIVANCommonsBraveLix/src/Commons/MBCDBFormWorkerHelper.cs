namespace SELRIVAN.Commons.BraveLix.Commons
{
    /// <summary>
    /// Carries the caller, the OnWorkJob delegate and the OnWorkJobCompleted delegate into the
    /// worker thread as its single argument.
    /// </summary>
    public class MBCDBFormWorkerHelper
    {        
        private object _Sender = null;
        /// <summary>
        /// The delegates are held as object and cast back by BraveLixCommon, so they have to be of
        /// the delegate types it expects.
        /// </summary>
        private object _WorkMethod = null;
        private object _CallBackMethod = null;

        public MBCDBFormWorkerHelper(object sender, object workMethod, object callBackMethod)
        {
            _Sender = sender;
            _WorkMethod = workMethod;
            _CallBackMethod = callBackMethod;
        }

        public object Sender
        {
            get { return _Sender; }
        }

        public object WorkMethod
        {
            get { return _WorkMethod; }
        }

        public object CallBackMethod
        {
            get { return _CallBackMethod; }
        }          
    }  
}

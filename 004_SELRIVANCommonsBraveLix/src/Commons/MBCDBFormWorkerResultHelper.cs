namespace SELRIVAN.Commons.BraveLix.Commons
{
    /// <summary>
    /// Passed to the completion callback; it copies the caller and the callback from the worker
    /// helper and adds the job's result.
    /// </summary>
    public class MBCDBFormWorkerResultHelper
    {
        private object _Sender = null;        
        private object _CallBackMethod = null;

        private object _Result = null;        

        public MBCDBFormWorkerResultHelper(MBCDBFormWorkerHelper workerHelper, object result)
        {
            _Sender = workerHelper.Sender;           
            _CallBackMethod = workerHelper.CallBackMethod;
            // On a failed job this is an SELRIVANServiceResult with Completed false rather than the
            // job's own return value.
            _Result = result;
        }

        public object Sender
        {
            get { return _Sender; }
        }

        public object CallBackMethod
        {
            get { return _CallBackMethod; }
        }

        public object Result
        {
            get { return _Result; }
        }       
    }
}

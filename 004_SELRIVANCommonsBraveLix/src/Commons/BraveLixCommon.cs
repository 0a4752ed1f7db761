/*
 * Runs a caller-supplied job on a BackgroundWorker and sends its outcome to a callback.
 * StartWorkerJob bundles the caller, the work delegate and the callback into an
 * MBCDBFormWorkerHelper, which is passed as the worker's argument. WorkerJob_DoWork calls the work
 * delegate and wraps either its return value or an error summary, together with the callback, in
 * an MBCDBFormWorkerResultHelper. WorkerJob_RunWorkerCompleted then calls the callback with that
 * object.
 */
using System;
using System.ComponentModel;

using SELRIVAN.Commons.BraveLix.Bases.Forms;
using SELRIVAN.Commons.ElreVel.Services;

namespace SELRIVAN.Commons.BraveLix.Commons
{
    public class BraveLixCommon
    {
        public delegate object OnWorkJob(object sender, MBCDBFormWorkerHelper helper);
        public delegate void OnWorkJobCompleted(object sender, MBCDBFormWorkerResultHelper result);

        /// <summary>
        /// Returns the worker so the caller can request cancellation. If setup fails and ThrowError
        /// shows a message instead of rethrowing, the result may be null or a worker that never
        /// started.
        /// </summary>
        public static BackgroundWorker StartWorkerJob(object sender, OnWorkJob workMethod, OnWorkJobCompleted callBackMethod)
        {
            BackgroundWorker bg = null;

            try
            {
                bg = new BackgroundWorker();
                bg.WorkerSupportsCancellation = true;

                MBCDBFormWorkerHelper workerHelper = new MBCDBFormWorkerHelper(sender, workMethod, callBackMethod);
                
                bg.DoWork += WorkerJob_DoWork;
                bg.RunWorkerCompleted += WorkerJob_RunWorkerCompleted;
                bg.RunWorkerAsync(workerHelper);
            }
            catch (Exception ex)
            {
                ThrowError(sender, ex);
            }

            return bg;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the work delegate must not touch controls directly.
        /// </summary>
        private static void WorkerJob_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MBCDBFormWorkerHelper workerHelper = (MBCDBFormWorkerHelper)e.Argument;

                // With a null sender or a null work method no result is set, so e.Result is null
                // on completion and no callback is made.
                if (workerHelper.Sender != null && workerHelper.WorkMethod != null)
                {
                    MBCDBFormWorkerResultHelper resultHelper = new MBCDBFormWorkerResultHelper(workerHelper, null);

                    OnWorkJob method = (OnWorkJob)workerHelper.WorkMethod;
                    // The delegate receives the BackgroundWorker as sender, not the original
                    // caller; the caller is available as helper.Sender.
                    object result = method(sender, workerHelper);

                    resultHelper = new MBCDBFormWorkerResultHelper(workerHelper, result);                                        
                    e.Result = resultHelper;
                }
            }
            catch (Exception ex)
            {
                BackgroundWorker senderWorker = (BackgroundWorker)sender;

                // Once cancellation has been requested, a failure leaves e.Result null, so no
                // callback runs.
                if (!senderWorker.CancellationPending)
                {
                    // Only the innermost exception's message is reported.
                    Exception ex1 = ex;
                    while (ex1.InnerException != null)
                    {
                        ex1 = ex1.InnerException;
                    }

                    SELRIVANServiceResult result = new SELRIVANServiceResult();
                    result.ValidSession = true;
                    result.Completed = false;
                    result.ErrorMessage = ex1.Message;

                    MBCDBFormWorkerHelper workerHelper = (MBCDBFormWorkerHelper)e.Argument;
                    MBCDBFormWorkerResultHelper resultHelper = new MBCDBFormWorkerResultHelper(workerHelper, result);
                    e.Result = resultHelper;
                }
            }                        
        }

        /// <summary>
        /// Runs on the thread that called RunWorkerAsync when that thread has a WinForms
        /// synchronization context, so the callback can update the UI. The callback also receives
        /// the BackgroundWorker as sender.
        /// </summary>
        private static void WorkerJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MBCDBFormWorkerResultHelper resultHelper = null;

            try
            {
                resultHelper = (MBCDBFormWorkerResultHelper)e.Result;

                if (resultHelper != null && resultHelper.Sender != null && resultHelper.CallBackMethod != null)
                {                    
                    OnWorkJobCompleted method = (OnWorkJobCompleted)resultHelper.CallBackMethod;
                    method(sender, resultHelper);                    
                }                                
            }
            catch (Exception ex)
            {
                // Errors are reported against the original caller when it is known, so a BraveLix
                // caller gets a message box instead of an exception from the completion event.
                ThrowError(resultHelper != null && resultHelper.Sender != null ? resultHelper.Sender : sender, ex);
            }          
        }

        /// <summary>
        /// The sender passed in is the BackgroundWorker or the original caller; only a BraveLix
        /// form gets a message box, and anything else is rethrown. Rethrowing with "throw ex"
        /// resets the stack trace.
        /// </summary>
        private static void ThrowError(object sender, Exception ex)
        {
            if (sender is Bases.Forms.BraveLix)
            {
                Bases.Forms.BraveLix senderForm = (Bases.Forms.BraveLix)sender;                
                senderForm.ErrorMessageBox(sender, ex);
            }
            else
            {
                throw ex;
            }
        }
    }  
}

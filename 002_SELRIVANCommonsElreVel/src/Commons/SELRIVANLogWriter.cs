/*
 * Writes log text through one TraceSource whose listeners are files added by name or the console.
 * AddLogFile attaches a TextWriterTraceListener and records the file path in LogFiles under its
 * name, which the view events look up later. TraceEvent formats each message into a line, collects
 * lines in a shared buffer and sends the buffer as one event when flush is true, while
 * TraceEventWithoutInformation sends the raw message at once with anything buffered. Both trace
 * methods compare today's date with _LastWriteDate and raise OnSwitch for every registered file
 * when the day has changed. Close flushes and closes file listeners, and Dispose also clears all
 * listeners.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Collections;

using SELRIVAN.Commons.ElreVel.Settings;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Events;

namespace SELRIVAN.Commons.ElreVel.Commons
{
    public class SELRIVANLogWriter : IDisposable
    {
        /// <summary>
        /// 切り替わったときのイベント
        /// </summary>
        public event SELRIVANEventHandler OnSwitch;
        /// <summary>
        /// Raised by RaiseViewLogFile with the file path registered under the requested name.
        /// </summary>
        public event SELRIVANEventHandler OnViewLogFile;
        /// <summary>
        /// Raised by RaiseViewLogFolder; it carries the log file path, not the folder path.
        /// </summary>
        public event SELRIVANEventHandler OnViewLogFolder;

        /// <summary>
        /// Used as the TraceSource name when no settings short name is found, and as the LogFiles
        /// key for the overloads that take no name.
        /// </summary>
        public const string DEFAULT_LOG_NAME = "SELRIVANLogWriter";

        private TraceSource _TraceSource;
        /// <summary>
        /// トレースソース
        /// </summary>
        public TraceSource TraceSource
        {
            get { return _TraceSource; }
        }

        /// <summary>
        /// Maps a listener name to its log file path; adding the same name again replaces the
        /// stored path while the earlier listener stays in the source.
        /// </summary>
        Hashtable _LogFiles = new Hashtable();
        public Hashtable LogFiles
        {
            get { return _LogFiles; }
        }

        /// <summary>
        /// Starts as DateTime.MinValue, so the first trace call with an OnSwitch handler sees a new
        /// day and raises it for every file unless AddLogFile already set this date.
        /// </summary>
        DateTime _LastWriteDate;

        /// <summary>
        /// Holds formatted lines from TraceEvent calls with flush false until a flushing call sends
        /// them.
        /// </summary>
        StringBuilder _EventBuffer = new StringBuilder();
        
        /// <summary>
        /// デフォルトのログ名でログ作成用オブジェクトをインスタンス生成するコンストラクタ
        /// </summary>
        public SELRIVANLogWriter()
        {
            string name = DEFAULT_LOG_NAME;
            // A null settings object or an empty short name keeps DEFAULT_LOG_NAME.
            SELRIVANSettings setting = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings", false);
            if (setting != null && !String.IsNullOrEmpty(setting.ApplicationShortName))
            {
                name = setting.ApplicationShortName;
            }

            this._TraceSource = new TraceSource(name);
        }

        /// <summary>
        /// 引数で指定したログ名でログ作成用オブジェクトをインスタンス生成するコンストラクタ
        /// </summary>
        public SELRIVANLogWriter(string name)
        {
            this._TraceSource = new TraceSource(name);
        }

        /// <summary>
        /// デフォルトのログ名でログファイルを追加する
        /// </summary>
        /// <param name="logFile"></param>
        public void AddLogFile(string logFile)
        {
            string name = DEFAULT_LOG_NAME;

            AddLogFile(name, logFile);
        }

        /// <summary>
        /// 引数で指定したログ名でログファイルを追加する
        /// </summary>
        /// <param name="name"></param>
        /// <param name="logFile"></param>
        public void AddLogFile(string name, string logFile)
        {
            AddLogFile(name, logFile, true);
        }

        /// <summary>
        /// 引数で指定したログ名でログファイルを追加する
        /// </summary>
        /// <param name="name"></param>
        /// <param name="logFile"></param>
        /// <param name="switchFile"></param>
        public void AddLogFile(string name, string logFile, bool switchFile)
        {
            // OnSwitch gets the new file path before the listener opens it, and the date is
            // stamped only when a handler ran, so later day changes are measured from here.
            if (switchFile && this.OnSwitch != null)
            {
                this.OnSwitch(this, new SELRIVANEventArgs(logFile));

                DateTime now = System.DateTime.Now;
                this._LastWriteDate = now;
            }

            // The listener is named with the given name and opens logFile itself.
            TextWriterTraceListener textWriter = new TextWriterTraceListener(logFile, name);
            this._TraceSource.Listeners.Add(textWriter);

            this._LogFiles[name] = logFile;
        }

        /// <summary>
        /// コンソールにログ出力を追加する
        /// </summary>
        /// <param name="useErrorStream"></param>
        public void AddConsoleListner(bool useErrorStream)
        {
            this._TraceSource.Listeners.Add(new ConsoleTraceListener(useErrorStream));
        }

        /// <summary>
        /// リスナーをクリアする
        /// </summary>
        public void ClearListeners()
        {
            this._TraceSource.Listeners.Clear();
        }


        /// <summary>
        /// ログの記録をインデントする
        /// </summary>
        public void Indent()
        {
            // Only listeners present now are indented; any added later keep their own level.
            foreach (TraceListener listner in this._TraceSource.Listeners)
            {
                listner.IndentLevel += 1;
            }
        }

        /// <summary>
        /// ログの記録インデントを元に戻す
        /// </summary>
        public void UnIndent()
        {
            foreach (TraceListener listner in this._TraceSource.Listeners)
            {
                // The level never drops below zero, so extra UnIndent calls do nothing.
                if (listner.IndentLevel > 0)
                {
                    listner.IndentLevel -= 1;
                }
            }
        }







        /// <summary>
        /// Returns the process-wide Trace.Listeners, a collection separate from the TraceSource
        /// listeners the other methods manage.
        /// </summary>
        public TraceListenerCollection Listeners
        {
            get { return Trace.Listeners; }
        }

        /// <summary>
        /// Traceメソッドのラッパー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventType"></param>
        /// <param name="no"></param>
        /// <param name="message"></param>
        /// <param name="flush"></param>
        public void TraceEvent(object sender, TraceEventType eventType, int no, string message, bool flush)
        {
            TraceSource trace = this._TraceSource;

            DateTime now = System.DateTime.Now;
            // Only calendar dates are compared: a call at 23:59 followed by one at 00:01 raises
            // OnSwitch once per registered file, while two calls on the same day raise nothing.
            DateTime lastDateTime = this._LastWriteDate;

            //新しくログファイルになったのならファイルを分ける（日毎）
            if (lastDateTime.Date != now.Date && this.OnSwitch != null)
            {
                foreach (DictionaryEntry entry in this.LogFiles)
                {
                    string logFile = (string)entry.Value;
                    this.OnSwitch(this, new SELRIVANEventArgs(logFile));
                }
            }

            // Updated on every call, even when no OnSwitch handler is attached.
            this._LastWriteDate = now;

            string senderName = ((sender == null) ? string.Empty : sender.GetType().Name);
            // LOG_TRACELINE receives now, the sender's type name (empty for a null sender) and
            // message as arguments 0, 1 and 2.
            string lineBuffer = string.Format(SELRIVANMessage.LOG_TRACELINE, now, senderName, message);
            // Line endings are normalised: "a\r\nb" becomes "a\nb" and then "a\r\nb", and a lone
            // "\r" is dropped.
            lineBuffer = lineBuffer.Replace("\r", "");
            lineBuffer = lineBuffer.Replace("\n", "\r\n");

            // All buffered lines plus this one go out as a single event carrying this call's
            // eventType and no, after which the buffer is reset.
            if (flush)
            {
                this._EventBuffer.Append(lineBuffer);
                trace.TraceEvent(eventType, no, this._EventBuffer.ToString());
                trace.Flush();
                this._EventBuffer = new StringBuilder();
                return;
            }

            // With flush false nothing reaches the listeners yet.
            this._EventBuffer.Append(lineBuffer);
        }

        /// <summary>
        /// 内部的に情報が付与されることなくログが出力される。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventType"></param>
        /// <param name="no"></param>
        /// <param name="message"></param>
        public void TraceEventWithoutInformation(object sender, TraceEventType eventType, int no, string message)
        {
            TraceSource trace = this._TraceSource;

            DateTime now = System.DateTime.Now;
            DateTime lastDateTime = this._LastWriteDate;

            // 新しくログファイルになったのならファイルを分ける（日毎）
            if (lastDateTime.Date != now.Date && this.OnSwitch != null)
            {
                foreach (DictionaryEntry entry in this.LogFiles)
                {
                    string logFile = (string)entry.Value;
                    this.OnSwitch(this, new SELRIVANEventArgs(logFile));
                }
            }

            this._LastWriteDate = now;

            string senderName = ((sender == null) ? string.Empty : sender.GetType().Name);
            // The message is used as given, with only the same line-ending normalisation as
            // TraceEvent.
            string lineBuffer = message;
            
            lineBuffer = lineBuffer.Replace("\r", "");
            lineBuffer = lineBuffer.Replace("\n", "\r\n");

            // Any lines TraceEvent buffered go out first in this same event, and the buffer is
            // then reset.
            this._EventBuffer.Append(lineBuffer);
            trace.TraceEvent(eventType, no, this._EventBuffer.ToString());
            trace.Flush();
            this._EventBuffer = new StringBuilder();
        }

        /// <summary>
        /// デフォルトの名前のログファイルを開くイベントを発生させる。
        /// </summary>
        public void RaiseViewLogFile()
        {
            string name = DEFAULT_LOG_NAME;
            RaiseViewLogFile(name);
        }

        /// <summary>
        /// ログファイルを開くイベントを発生させる。
        /// </summary>
        /// <param name="name"></param>
        public void RaiseViewLogFile(string name)
        {
            // Nothing happens when there is no handler or no file is registered under name.
            if (this.OnViewLogFile != null && this.LogFiles.Contains(name))
            {
                string logFile = (string)this.LogFiles[name];
                this.OnViewLogFile(this, new SELRIVANEventArgs(logFile));
            }
        }

        /// <summary>
        /// デフォルトの名前のログファイルの格納されたフォルダを開くイベントを発生させる。
        /// </summary>
        public void RaiseViewLogFolder()
        {
            string name = DEFAULT_LOG_NAME;
            RaiseViewLogFolder(name);
        }

        /// <summary>
        /// ログファイルの格納されたフォルダを開くイベントを発生させる。
        /// </summary>
        /// <param name="name"></param>
        public void RaiseViewLogFolder(string name)
        {
            if (this.OnViewLogFolder != null && this.LogFiles.Contains(name))
            {
                string logFile = (string)this.LogFiles[name];
                this.OnViewLogFolder(this, new SELRIVANEventArgs(logFile));
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            TraceSource trace = this._TraceSource;
            // Only TextWriterTraceListener instances are flushed and closed; console listeners are
            // left alone, and all remain in the collection.
            foreach (TraceListener listener in trace.Listeners)
            {
                if (listener is TextWriterTraceListener)
                {
                    listener.Flush();
                    listener.Close();
                }
            }

            DateTime now = System.DateTime.Now;
            // The next trace call compares its date against this close time.
            this._LastWriteDate = now;
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            TraceSource trace = this._TraceSource;

            // Text writer listeners are flushed and closed before being removed from the source.
            Close();
            // Every listener, console ones included, is removed, so later trace calls reach no
            // output.
            trace.Listeners.Clear();
            GC.SuppressFinalize(this);
        }

    }
}

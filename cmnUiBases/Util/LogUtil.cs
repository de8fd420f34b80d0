/*
 * Appends timestamped, level-tagged lines to one log file fixed at construction. The public
 * methods differ only in the tag they pass to the shared writer, which serializes writes from
 * threads that use the same instance.
 */
using System;
using System.IO;
using System.Text;

namespace cmnUiBases.Util
{
    /// <summary>ログ出力ユーティリティー。呼び出し元が指定したログファイルに追記する。</summary>
    public class LogUtil
    {
        /// <summary>ログファイルパス</summary>
        private readonly string logFilePath;

        /// <summary>排他用オブジェクト</summary>
        private readonly object lockObj = new object();

        /// <summary>コンストラクタ</summary>
        /// <param name="logFilePath">ログファイルパス</param>
        public LogUtil(string logFilePath)
        {
            this.logFilePath = logFilePath;
        }

        /// <summary>情報ログを出力する。</summary>
        /// <param name="message">メッセージ</param>
        public void WriteInfoLog(string message)
        {
            WriteLog("INFO", message);
        }

        /// <summary>エラーログを出力する。</summary>
        /// <param name="message">メッセージ</param>
        public void WriteErrLog(string message)
        {
            WriteLog("ERROR", message);
        }

        /// <summary>日時付きの1行をログファイルに追記する。</summary>
        /// <param name="level">ログレベル</param>
        /// <param name="message">メッセージ</param>
        private void WriteLog(string level, string message)
        {
            // The lock belongs to this instance only, so two LogUtil objects on the same path do
            // not exclude each other.
            lock (lockObj)
            {
                // AppendAllText creates the file if it is missing and opens and closes it on every
                // call; a missing folder or other IO error propagates to the caller.
                File.AppendAllText(logFilePath,
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}", Encoding.UTF8);
            }
        }
    }
}

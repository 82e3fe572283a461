/*
 * Carries an operation result: a flag, a message and a caption, built from a bool, a message or an
 * exception. The string and exception constructors write to Program.cLog as they are built; the
 * bool constructor logs nothing. Show and ShowExit open an error box only for non-blank text.
 * ErrorDataTable pairs a result with a DataTable that is set only on success.
 */
using System;
using System.Windows.Forms;

namespace LaunchPiPClient
{
    public struct Error
    {
        private bool _YesError;
        public bool YesError { get { return _YesError; } } // есть ошибка
        public static Error Empty { get { return new Error(false); } }
        public string Value;
        public string Caption;
        public string Tag;

        public Error(bool error)
        {
            Tag = "";
            Value = "";
            Caption = "LaunchPiPClient";
            _YesError = error;
        }
        public Error(string _Value)
        {
            Tag = "";
            Value = _Value;
            Caption = "LaunchPiPClient";
            // An empty message means no error and no log line, e.g. new Error("") has YesError
            // false.
            _YesError = Value.Length != 0;
            if (YesError) Program.cLog.WriteLog(Caption + ", " + Value);

        }
        public Error(Exception ex)
        {
            Tag = "";
            // Exception ToString includes the type, message and stack trace.
            Value = "Ошибка: " + Environment.NewLine + ex.ToString();
            Caption = "LaunchPiPClient";
            _YesError = true;
            Program.cLog.WriteLog(Caption + ", " + Value);
        }
        public void Show()
        {
            if (Value.Trim().Length != 0)
                MessageBox.Show(Value, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public void ShowExit()
        {
            if (Value.Trim().Length != 0)
                MessageBox.Show(Value, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The process ends with code 1 even when the message is blank and no box was shown.
            Environment.Exit(1);
        }
        internal static void Show(Exception ex)
        {
            Error error = new Error(ex);
            error.Show();
        }
        internal static void ShowExit(Exception ex)
        {
            Error error = new Error(ex);
            error.ShowExit();
        }
        internal static void Log(string caption, string value)
        {
            Program.cLog.WriteLog(caption + ", " + value);
        }
        internal static void Log(Exception ex)
        {
            Program.cLog.WriteLog(ex.ToString());
        }
        internal void Log()
        {
            Program.cLog.WriteLog(Caption + ", " + Value);
        }
    }
    public struct ErrorDataTable
    {

        public LaunchPiPClient.Error error;

        public System.Data.DataTable table;

        public ErrorDataTable(string strerror)
        {
            error = new Error(strerror);
            table = null;
        }
        public ErrorDataTable(Exception ex)
        {
            error = new Error(ex);
            table = null;
        }
        public ErrorDataTable(System.Data.DataTable _table)
        {
            error = new Error(false);
            table = _table;
        }

    }
}

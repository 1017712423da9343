// Stand-in for the maker's tracer (Raldator.LibUtils): one line per call, appended to the file
// given to Init.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Raldator.LibUtils
{
    public static class FenveviaTracer
    {
        private static string s_sFile = "";
        private static bool s_bConsole;
        private static readonly object s_Lock = new object();

        /// <summary>
        /// Traces go to _sFile from now on (with an empty name nothing is written), and also to the
        /// console when _bConsole is set.
        /// </summary>
        public static void Init(string _sFile, bool _bConsole)
        {
            s_sFile = _sFile ?? "";
            s_bConsole = _bConsole;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Trace(string _sFormat, params object[] _aArgs)
        {
            Write("TRACE", String.Format(_sFormat, _aArgs));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Info(string _sFormat, params object[] _aArgs)
        {
            Write("INFO", String.Format(_sFormat, _aArgs));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(Exception _x)
        {
            Write("ERROR", " " + _x);
        }

        /// <summary>
        /// Writes the time, the level, the method that called Trace, Info or Error, and the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Write(string _sLevel, string _sText)
        {
            if (s_sFile.Length == 0 && !s_bConsole)
                return;
            MethodBase mb = new StackFrame(2).GetMethod();
            string sLine = String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}.{3}{4}{5}", DateTime.Now, _sLevel,
                                         mb.DeclaringType.Name, mb.Name, _sText, Environment.NewLine);
            lock (s_Lock)
            {
                if (s_bConsole)
                    Console.Write(sLine);
                if (s_sFile.Length > 0)
                    File.AppendAllText(s_sFile, sLine);
            }
        }
    }
}

/*
 * Writes messages and exception chains to the console and appends them to the file at LogPath.
 * Errors in writing the file are swallowed. LogError writes an intro line that names the calling
 * method, then one "Error:" line per exception, walking from the outermost exception through its
 * inner exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace DataService.Misc
{
    public class Logger
    {
        /// <summary>
        /// While this is still empty, File.AppendAllText throws and the exception is caught, so
        /// output goes to the console only.
        /// </summary>
        public static string LogPath = "";

        public static void LogError(Exception e)
        {
            var errorMessages = new List<string>();
            // WriteIntro must be called directly from LogError, because it reads the caller two
            // frames up.
            WriteIntro();
            TraverseErrors(e, errorMessages);

            foreach (var errorMessage in errorMessages)
            {
                var logMessage = $"Error: {errorMessage}";

                Console.WriteLine(logMessage);

                try
                {
                    File.AppendAllText(LogPath, logMessage + Environment.NewLine);

                }
                catch (Exception)
                {

                }
            }
        }

        private static void WriteIntro()
        {
            // Frame 0 is WriteIntro and frame 1 is LogError, so frame 2 is the method that called
            // LogError.
            var mi = new StackTrace().GetFrame(2).GetMethod();

            var str = $"{DateTime.Now}: Error in {mi.DeclaringType?.FullName + "." + mi.Name}";

            Console.WriteLine(str);

            try
            {
                File.AppendAllText(LogPath, str + Environment.NewLine);
            }
            catch (Exception)
            {

            }
        }

        public static void LogMessage(string message)
        {
            Console.WriteLine(message);

            try
            {
                File.AppendAllText(LogPath, $"{DateTime.Now}: {message}" + Environment.NewLine);

            }
            catch (Exception)
            {

            }
        }

        public static string GetErrorsText(Exception e)
        {
            var errorMessages = new List<string>();

            TraverseErrors(e, errorMessages);

            // Each message is followed by a newline. An outer "A" wrapping an inner "B" gives
            // "A\nB\n".
            return errorMessages.Aggregate(string.Empty, (text, i) => text + i + Environment.NewLine);
        }

        /// <summary>
        /// Messages are added outermost first, recursing until InnerException is null.
        /// </summary>
        private static void TraverseErrors(Exception e, ICollection<string> errorMessages)
        {
            errorMessages.Add(e.Message);
            if (e.InnerException != null)
            {
                TraverseErrors(e.InnerException, errorMessages);
            }
        }
    }
}

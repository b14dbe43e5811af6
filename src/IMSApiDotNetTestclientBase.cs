using System;
using System.Reflection;
using System.Text;

namespace com.daltenor.mes.imsapi.client.dotnet {
    /// <summary>
    /// The test client's own base class: console input and the lookup of a typed function name.
    /// </summary>
    class IMSApiDotNetTestclientBase {
        private const int PROMPT_WIDTH = 60;

        /// <summary>Pads a prompt to one fixed width so that the typed values line up.</summary>
        public static string fillWithSpace(string text) {
            return text.PadRight(PROMPT_WIDTH);
        }

        /// <summary>Reads one line from standard input.</summary>
        public static string getInput() {
            return Console.ReadLine();
        }

        /// <summary>Reads one line without showing it; with input redirected it reads the line as getInput does.</summary>
        public static string getInputNoEcho() {
            if (Console.IsInputRedirected) {
                return getInput();
            }
            StringBuilder line = new StringBuilder();
            while (true) {
                ConsoleKeyInfo key = Console.ReadKey(true);
                if (key.Key == ConsoleKey.Enter) {
                    Console.WriteLine();
                    return line.ToString();
                }
                if (key.Key == ConsoleKey.Backspace) {
                    if (line.Length > 0) line.Length--;
                } else {
                    line.Append(key.KeyChar);
                }
            }
        }

        /// <summary>Returns the public static method "test_" + the typed name (trimmed, case ignored), or null.</summary>
        public static MethodInfo dectectMethod(Type type, string name) {
            return type.GetMethod("test_" + name.Trim(), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
        }
    }
}

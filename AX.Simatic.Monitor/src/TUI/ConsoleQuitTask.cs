/*
 * Gives a console loop a task to await that completes when the user presses Ctrl+C or types a
 * lowercase 'x'. The static constructor hooks Ctrl+C once per process to complete a shared
 * completion source. WaitForQuitKey races that source against a background task that reads keys
 * until 'x' arrives.
 */
using System;
using System.Threading.Tasks;

namespace AX.Welrator.Monitor.TUI
{
    public class ConsoleQuitTask
    {
        /// <summary>
        /// Shared by all instances and never reset, so once Ctrl+C has been pressed every later
        /// wait completes at once; asynchronous continuations keep awaiting code off the Ctrl+C
        /// handler's thread.
        /// </summary>
        private static readonly TaskCompletionSource<bool> CtrlCTaskSource = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        static ConsoleQuitTask()
        {
            Console.CancelKeyPress += CancelKeyPressHandler;
        }

        public async Task WaitForQuitKey()
        {
            // Each call starts its own keyboard reader task.
            await Task.WhenAny(CtrlCTaskSource.Task, ReadKeyboardTillQuit());
        }

        private static Task ReadKeyboardTillQuit()
        {
            return Task.Run(() =>
            {
                // if the input is redirected, console.Read has to be used ..
                if (Console.IsInputRedirected)
                {
                    while (true)
                    {
                        int key = Console.Read();
                        // Read returns -1 once redirected input is exhausted, which also ends the
                        // wait.
                        if (key < 0)
                        {
                            // end of the redirected input
                            return;
                        }
                        else if (key == 'x')
                        {
                            return;
                        }
                    }
                }
                else
                {
                    while (true)
                    {
                        var info = Console.ReadKey();
                        if (info.KeyChar == 'x')
                        {
                            return;
                        }
                    }
                }
            });
        }

        private static void CancelKeyPressHandler(object sender, ConsoleCancelEventArgs e)
        {
            CtrlCTaskSource.TrySetResult(true);
            // Cancelling the event keeps the process alive after Ctrl+C, so the awaiting code can
            // shut down by itself.
            e.Cancel = true;
        }
    }
}

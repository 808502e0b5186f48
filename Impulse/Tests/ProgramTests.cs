/*
 * Runs the built game as its own dotnet process, from a temporary copy of its output folder with
 * the master level list deleted, so that startup fails. The test answers the error dialog with yes
 * or no through standard input, then reads standard error. Either answer must end with exit code 0
 * and show the error caption; only yes must add the exception caption and the loader's message.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Impulse.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Starts the game in its own process from a copy of its folder whose level list is gone.
        /// </summary>
        [Theory]
        [InlineData("yes", true)]
        [InlineData("no", false)]
        public void AFatalExceptionEndsInTheErrorDialogWithTheFullTextOnYes(string answer, bool fullText)
        {
            string copy = Path.Combine(Path.GetTempPath(), "impulse-fatal-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(copy, Path.GetRelativePath(AppContext.BaseDirectory, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            File.Delete(Path.Combine(copy, "Levels", "levels.txt"));

            ProcessStartInfo start = new ProcessStartInfo("dotnet", "Impulse.dll")
            {
                WorkingDirectory = copy,
                RedirectStandardInput = true,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (Process game = Process.Start(start))
            {
                game.StandardInput.WriteLine(answer);
                game.StandardInput.Close();
                // Standard error is read to its end before waiting, so that a full pipe cannot
                // stop the process from exiting.
                string errors = game.StandardError.ReadToEnd();
                // The game gets up to 60 seconds to exit; the copied folder is removed before the
                // checks run.
                Assert.True(game.WaitForExit(60000));
                Directory.Delete(copy, true);

                Assert.Equal(0, game.ExitCode);
                Assert.Contains(StringTable.ErrorCaption, errors);
                Assert.Equal(fullText, errors.Contains(StringTable.ErrorExceptionCaption));
                Assert.Equal(fullText, errors.Contains("Error reading master levels file"));
            }
        }
    }
}

/*
 * Launches the built program as a separate process with redirected standard input and output, then
 * checks both its printed text and its exit code. run starts the given command, writes the input,
 * closes standard input so the program sees end of stream, and waits up to a minute. Syntax
 * errors, division by zero and end of input are expected to end with exit code 1, Tab with 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace SimpleCompiler.Tests
{
    // Runs the built program as its own process, since error() and Tab end it with Environment.Exit.
    public class ProgramTests
    {
        private static readonly String program = Path.Combine(AppContext.BaseDirectory, "SimpleCompiler.dll");

        private static (String output, int exitCode) run(String input, params String[] command)
        {
            ProcessStartInfo start = new ProcessStartInfo(command[0])
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            for (int i = 1; i < command.Length; i++)
            {
                start.ArgumentList.Add(command[i]);
            }
            using (Process process = Process.Start(start))
            {
                // Reading starts before the input is written, so output that fills the pipe cannot
                // stall the write.
                Task<String> output = process.StandardOutput.ReadToEndAsync();
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                if (!process.WaitForExit(60000))
                {
                    // Kills the whole process tree, which for script includes its dotnet child,
                    // before failing the test.
                    process.Kill(true);
                    Assert.Fail("The program did not end within a minute.");
                }
                return (output.Result, process.ExitCode);
            }
        }

        [Fact]
        public void promptsAgainUntilTab()
        {
            // Console.ReadKey needs a terminal, so script gives the program a pseudo-terminal.
            var (output, exitCode) = run("1+1\rx2*3\r\t", "script", "-qfec", "dotnet \"" + program + "\"", "/dev/null");
            // The x after the first result is a key other than Tab, so a second prompt reads 2*3,
            // and the closing Tab prints Terminating and exits with 0.
            Assert.Contains("Result: 2", output);
            Assert.Contains("Result: 6", output);
            Assert.Contains("Terminating...", output);
            Assert.Equal(0, exitCode);
        }

        [Theory]
        [InlineData("2 + * 3", "Parser : Syntax error at Token with attribute : *")]
        [InlineData("7 $ 8", "Parser : Syntax error at Token with attribute : $")]
        [InlineData("8 / (2 - 2)", "Parser : Division by zero")]
        public void errorEndsProgram(String line, String message)
        {
            var (output, exitCode) = run(line + "\n", "dotnet", program);
            Assert.Contains(message, output);
            Assert.Equal(1, exitCode);
        }

        [Fact]
        public void endOfInputAtPromptEndsProgram()
        {
            // Empty input closes standard input at once, so the first prompt meets end of input.
            var (output, exitCode) = run("", "dotnet", program);
            Assert.Contains("No string to analyze!", output);
            Assert.Equal(1, exitCode);
        }
    }
}

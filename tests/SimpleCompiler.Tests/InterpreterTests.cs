/*
 * Feeds one typed line to the interpreter through swapped console streams, captures what parse
 * prints, and checks the printed results of arithmetic lines.
 */
using System;
using System.IO;
using Xunit;

namespace SimpleCompiler.Tests
{
    public class InterpreterTests
    {
        // Types the line at the prompt and returns what parse prints after it.
        private static String evaluate(String line)
        {
            // Saved so the finally block can put the real console back even when parse throws.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(line + Environment.NewLine));
                Console.SetOut(output);
                new Interpreter().parse();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString().Replace("Enter string to be parsed---> ", "");
        }

        [Fact]
        public void evaluatesTypedLine()
        {
            Assert.Equal("Result: 2" + Environment.NewLine, evaluate("100 / ( 25 * 2 )"));
            // Multiplication binds tighter and division truncates: 2 + 12 - 6/4 gives 2 + 12 - 1 =
            // 13.
            Assert.Equal("Result: 13" + Environment.NewLine, evaluate("2 + 3 * 4 - (7 - 1) / 4"));
        }

        [Fact]
        public void takesMinusAndDivideLeftToRight()
        {
            Assert.Equal("Result: 5" + Environment.NewLine, evaluate("10 - 2 - 3"));
            // Left to right gives (20/4)/5 = 1, while grouping from the right would give 20/(4/5)
            // = 20/0.
            Assert.Equal("Result: 1" + Environment.NewLine, evaluate("20 / 4 / 5"));
        }
    }
}

/*
 * Prints a usage banner, then evaluates one console line per loop pass, building a fresh
 * Interpreter each time. After each result, a key press decides what happens next: Tab ends the
 * loop, and any other key starts another prompt.
 */
using System;

namespace SimpleCompiler
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("SIMPLE INTEGER PARSER");
            Console.WriteLine("-------------------");
            Console.WriteLine("ex: 100 / ( 25 * 2 ) ");
            Console.WriteLine("Press \'Tab\' to Quit ");
            Console.WriteLine(String.Empty);

            while (true)
            {
                Interpreter interpreter = new Interpreter();

                interpreter.parse();

                ConsoleKey ck = Console.ReadKey().Key;
                if (ck == ConsoleKey.Tab) { Console.WriteLine("Terminating..."); break; }


            }






        }


    }
}

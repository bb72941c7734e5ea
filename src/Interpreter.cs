/*
 * Evaluates one line of integer arithmetic read from the console by recursive descent and prints
 * the value. The constructor reads the line and hands it to the lexical analyzer. parse then
 * primes a two-token window and calls expr, which descends through term and factor. Each of these
 * reads current_token and advances only through match, which shifts next_token into current_token
 * and pulls a fresh token from the lexer. Any mismatch goes to error, which ends the whole
 * process.
 */
using System;

namespace SimpleCompiler
{
    class Interpreter
    {
        String input;
        Token current_token;
        Token next_token;
        LexicalAnalyzer lex;

        public Interpreter()
        {

            // The prompt and ReadLine run here, so creating an Interpreter blocks until the user
            // enters a line.
            lex = new LexicalAnalyzer(getInputString());

        }


        private String getInputString()
        {
            Console.Write("Enter string to be parsed---> ");
            input = Console.ReadLine();

            return input;
        }



        internal void parse()
        {
            // Both tokens must be read before any parsing method runs, because match copies
            // next_token into current_token.
            current_token = lex.getNextToken();
            next_token = lex.getNextToken();

           
                int result = 0;

                // One expression must take the whole line; anything left after it is a syntax error.
                if (!current_token.Equals(TokenType.EOF))
                {
                  result = expr();
                  match(TokenType.EOF);
                }

            // An empty or whitespace-only line skips evaluation and prints Result: 0.
            Console.WriteLine("Result: " + result);
                
            }

        /// <summary>
        /// expr handles + and -, term handles * and /, and factor handles numbers and brackets;
        /// this nesting gives * and / higher precedence.
        /// </summary>
        private int expr()
        {
           
            int ret_val = term();

            // The loop folds from left to right, so 8 - 3 - 2 gives (8 - 3) - 2 = 3.
            while (current_token.type == TokenType.MINUS || current_token.type == TokenType.PLUS)
            {


                if (current_token.type == TokenType.PLUS)
                {
                    match(TokenType.PLUS);
                    ret_val += term();
                }

                else
                {
                    match(TokenType.MINUS);
                    ret_val -= term();
                }

            }

            return ret_val;
        }

        internal int term()
        {
            int ret_val = factor();

            while (current_token.type == TokenType.TIMES || current_token.type == TokenType.DIVIDE)
            {


                if (current_token.type == TokenType.TIMES)
                {
                    match(TokenType.TIMES);
                    ret_val *= factor();
                }

                else
                {
                    match(TokenType.DIVIDE);
                    // Integer division truncates toward zero, e.g. 7 / 2 is 3; a zero divisor
                    // is reported as an error.
                    int divisor = factor();
                    if (divisor == 0)
                    {
                        error("Parser : Division by zero");
                    }
                    ret_val /= divisor;
                }

            }

            return ret_val;
        }


        internal int factor()
        {
            
            if (current_token.type == TokenType.DIGIT)
            {
                int val;

                Int32.TryParse(current_token.attribute, out val);

                match(TokenType.DIGIT);

                return val;

            }

            else
            {
                // Anything that is neither a number nor an opening bracket fails this match,
                // including a leading minus sign.
                match(TokenType.LPAREN);

                int output = expr();

                match(TokenType.RPAREN);

                return output;
            }
        }


        private void match(TokenType tokenType)
        {
           if (current_token.Equals(tokenType))
            {
                current_token = next_token;
                next_token = lex.getNextToken(); 
            }
           else
            {
                error("Parser : Syntax error at " + current_token.ToString());
            }

        }


      internal void error(String message)
           {

               Console.WriteLine(message);
               // After the message, one more character is read and the process stops with exit
               // code 1, so no caller of error ever resumes.
               Console.Read();
               Environment.Exit(1);
           }
    }

}

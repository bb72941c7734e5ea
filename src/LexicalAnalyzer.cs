using System;
using System.IO;
using System.Linq;

namespace SimpleCompiler
{
    public class LexicalAnalyzer
    {
       public string inputString;

        private StringReader stringReader;

        private int line;

        private char lookahead;

        public LexicalAnalyzer(string inputString)
        {
            this.inputString = inputString;

            try
            {
                stringReader = new StringReader(inputString);
            }
            catch
            { //Can not read the string
                Console.WriteLine("No string to analyze!");
                Console.Read();
                Environment.Exit(1);
            }
            line = 0;
            // One character is always held in lookahead; every branch below must advance it after
            // consuming, or the same token repeats forever.
            lookahead = readch();
        }

        private char readch() 
        {
            // At end of input Read returns -1, which casts to char 0xFFFF; that falls through to
            // the EOF branch below.
            return (char)stringReader.Read();
        }





        /// <summary>
        /// returns the next token
        /// </summary>
        /// <returns> the next token </returns>
        public Token getNextToken()
        {
            /*---Skip whitespace--- */
            while (true)                                             //all reading of the input is done here only!!
            {
                // The empty statement is deliberate: spaces and tabs skip to the readch at the
                // bottom, newlines also count a line.
                if (lookahead == ' ' || lookahead == '\t');
                else if (lookahead == '\n') line++;
                else break;
                lookahead = readch();

            }

            //check if it's a digit
            if (Char.IsDigit(lookahead))
            {
                int val = readDigits();
                
                // The number is rebuilt as text here and parsed again by the interpreter, so the
                // value passes through both conversions.
                return new Token(TokenType.DIGIT, val.ToString());
            }

            else if (lookahead == '+')
            {
                lookahead = readch();
                return new Token(TokenType.PLUS, "+");
            }
            else if (lookahead == '-')
            {
                lookahead = readch();
                return new Token(TokenType.MINUS, "-");
            }
            else if (lookahead == '*')
            {
                lookahead = readch();
                return new Token(TokenType.TIMES, "*");
            }
            else if (lookahead == '/')
            {
                lookahead = readch();
                return new Token(TokenType.DIVIDE, "/");
            }
            else if (lookahead == '(')
            {
                lookahead = readch();
                return new Token(TokenType.LPAREN, "(");
            }
            else if (lookahead == ')')
            {
                lookahead = readch();
                return new Token(TokenType.RPAREN, ")");
            }
            else if (lookahead != '\uffff')
            {
                // Any other character is handed on as its own token, so the parser reports it.
                String unknown = lookahead.ToString();
                lookahead = readch();
                return new Token(TokenType.UNKNOWN, unknown);
            }

          
            else
                return new Token(TokenType.EOF, "");


        }

        /// <summary>
        /// Reads in a full string of letters reamining sequential
        /// </summary>
        /// <returns> the appened string</returns>
        private String readLetters()
        {
            StringWriter val = new StringWriter();

            do
            {
                val.Write(lookahead);                               // append the current char to the string
                lookahead = readch();
            }
            while (Char.IsLetter(lookahead));                    //read the next char from input and assigner it to the lookahead while it is a letter
            return val.ToString();



        }


        /// <summary>
        /// Accumulates decimal digits left to right, e.g. "407" gives 0*10+4=4, 4*10+0=40,
        /// 40*10+7=407; the multiplication is unchecked, so very long numbers wrap around.
        /// </summary>
        private int readDigits()
        {

            int val = 0, dig = 0;

            do
            {

                dig = (int)Char.GetNumericValue(lookahead);

                val = 10 * val + dig;
                lookahead = readch();

            } while (Char.IsDigit(lookahead));


            return val;
        }




    }
}

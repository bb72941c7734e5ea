using System;

namespace SimpleCompiler
{
    /// <summary>
    /// The kinds of tokens the lexical analyzer can produce
    /// </summary>
    public enum TokenType
    {
        DIGIT ,
        PLUS,
        MINUS,
        EOF,
        TIMES,
        LPAREN,
        RPAREN,
        DIVIDE,
        UNKNOWN
       
    }
    /// <summary>
    /// The token that we are are going to use
    /// </summary>
    public class Token
    {
        public TokenType type; //ref the token type
        public String attribute; //hold the value

        public Token(TokenType type, String attribute)
        {
            // The parser compares this against TokenType values only; attribute carries the digits
            // as text for DIGIT tokens and the symbol for operators.
            this.type = type;
            this.attribute = attribute;
        }

        /// <summary> The function to return an empty token
        /// </summary>
        /// <returns> the empty token we used</returns>
        public static Token Empty
        {
            get
            {
                return new Token(TokenType.EOF, "None");
            }

        }
        
        public override string ToString()
        {
            return "Token with attribute : "+attribute;
        }

        /// <summary>
        /// Compares only the kind, so tokens with different attributes still match; this overload
        /// takes a TokenType, not another Token.
        /// </summary>
        public Boolean Equals(TokenType type)
        {
            return type == this.type;
        }
    }


}

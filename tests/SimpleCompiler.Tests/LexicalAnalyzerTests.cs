/*
 * Feeds each input string to the lexical analyzer, collects the type and attribute of every token
 * until the end token, and compares the joined list.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace SimpleCompiler.Tests
{
    public class LexicalAnalyzerTests
    {
        [Theory]
        [InlineData("12\t+ (3 -4)*5/6", "DIGIT 12, PLUS +, LPAREN (, DIGIT 3, MINUS -, DIGIT 4, RPAREN ), TIMES *, DIGIT 5, DIVIDE /, DIGIT 6")]
        [InlineData("7 $ 8", "DIGIT 7, UNKNOWN $, DIGIT 8")]
        [InlineData("\u0664\u0662", "DIGIT 42")]
        public void readsTokensUntilEof(String input, String expected)
        {
            LexicalAnalyzer lex = new LexicalAnalyzer(input);
            List<String> tokens = new List<String>();
            Token token = lex.getNextToken();
            // The end token is checked before it is added, so it never appears in the list; tabs
            // and spaces produce no tokens.
            while (!token.Equals(TokenType.EOF))
            {
                tokens.Add(token.type + " " + token.attribute);
                token = lex.getNextToken();
            }
            Assert.Equal(expected, String.Join(", ", tokens));
        }
    }
}

/*
 * Drives Main end to end over a fresh test database. The console's input, output and error are
 * swapped for in-memory readers and writers.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Ixdalin.Ace.Authorization.Tests
{
    public class ProgramTests
    {
        [Fact]
        public async Task AnswersEachLineOfStandardInput()
        {
            const string Alice = "eyJhbGciOiJub25lIiwidHlwIjoiSldUIn0.eyJuYW1lIjoiYWxpY2UifQ.";
            var output = new StringWriter();
            var error = new StringWriter();
            // The first line maps to one item that WS1 is granted. The second maps to two items
            // WS1 is not granted. The third has only two fields.
            Console.SetIn(new StringReader(Alice + " WS1 Ixdalin.Ace.AccessApi\n" + Alice + " WS1 Ixdalin.Ace.DlgMgrApi\n" + Alice + " WS1\n"));
            Console.SetOut(output);
            Console.SetError(error);

            Assert.Equal(0, await Program.Main(new[] { TestDatabase.Create().ConnectionString }));
            // Carriage returns are stripped so the comparison holds whatever the platform's
            // newline is.
            Assert.Equal(
                "FF00000800000A2F: http://dalrilin.com/claims/userid=u1 http://dalrilin.com/claims/username=alice http://dalrilin.com/claims/personid=p1 http://dalrilin.com/claims/granteddivision=d1 http://dalrilin.com/claims/canissuedoorcommands=true http://dalrilin.com/claims/configalarms=true\n"
                + "FF00000800000A33: denied\nFF00000800000C03: denied\n",
                output.ToString().Replace("\r", ""));
            Assert.Contains("Expected: accessToken workstationName apiProcessName", error.ToString());
            // Called with no arguments, Main returns 1.
            Assert.Equal(1, await Program.Main(new string[0]));
        }
    }
}

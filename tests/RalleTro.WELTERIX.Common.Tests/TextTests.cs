/*
 * Checks the text, hex, Base64, dictionary and web-response helpers by their expected outputs,
 * including the empty, null and bad-input cases. The response test starts a loopback HttpListener
 * on a port found free, serves one request on a background task, and reads that reply through
 * WebRequest and BodyAsString.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using RalleTro.WELTERIX.Common.Extensions;
using RalleTro.WELTERIX.Common.Formatting;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class TextTests
    {
        [Fact]
        public void Base64AndHexRoundTrip()
        {
            Assert.Equal("SGVsbG8=", Base64Util.EncodeTo64("Hello"));
            Assert.Equal("Hello", Base64Util.DecodeFrom64(Base64Util.EncodeTo64("Hello")));
            Assert.Equal("", Base64Util.EncodeTo64(""));
            // A null input is expected to decode to an empty string rather than throw.
            Assert.Equal("", Base64Util.DecodeFrom64(null));
            // Cyrillic text checks that characters taking more than one byte survive the encode
            // and decode in both directions.
            Assert.Equal("0J/RgNC40LLQtdGC", Base64Util.EncodeTo64("Привет"));
            Assert.Equal("Привет", Base64Util.DecodeFrom64("0J/RgNC40LLQtdGC"));

            // Encoding is expected to give uppercase digits, while the next line shows that
            // decoding accepts lowercase.
            Assert.Equal("0AFF10", new byte[] { 0x0A, 0xFF, 0x10 }.BytesToHexString());
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, HexUtil.HexStringToBytes("0aff10"));
            Assert.Equal("", new byte[0].BytesToHexString());
        }

        [Fact]
        public void HexOfOddLengthOrWithANonHexPairIsRefused()
        {
            Assert.Throws<ArgumentException>(() => HexUtil.HexStringToBytes("ABC"));
            Assert.Throws<ArgumentException>(() => HexUtil.HexStringToBytes("0AZZ"));
        }

        [Fact]
        public void StringsAreDividedAndExpressionsRecognised()
        {
            // Seven characters in chunks of three give two full pieces and a last piece holding
            // the one character left over.
            Assert.Equal(new[] { "abc", "def", "g" }, "abcdefg".Divide(3));
            Assert.True("${{user.name}}".IsExpression());
            // GetExpression is expected to return only the text inside the ${{ }} wrapper.
            Assert.Equal("user.name", "${{user.name}}".GetExpression());
            Assert.False("user.name".IsExpression());
        }

        [Fact]
        public void DictionariesMergeWithTheSecondWinning()
        {
            var one = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } };
            var another = new Dictionary<string, int> { { "b", 20 }, { "c", 30 } };
            var expected = new Dictionary<string, int> { { "a", 1 }, { "b", 20 }, { "c", 30 } };

            // Both merge variants should give the same result, where a key in the second
            // dictionary overwrites the first ("b" becomes 20).
            Assert.Equal(expected, one.Merge(another));
            Assert.Equal(expected, one.MergeWithReplace(another));
            // The merges must leave the source dictionary unchanged, unlike
            // CreateNewOrUpdateExisting below, which changes it in place.
            Assert.Equal(new Dictionary<string, int> { { "a", 1 }, { "b", 2 } }, one);

            one.CreateNewOrUpdateExisting("a", 10);
            one.CreateNewOrUpdateExisting("d", 40);
            Assert.Equal(new Dictionary<string, int> { { "a", 10 }, { "b", 2 }, { "d", 40 } }, one);
        }

        [Fact]
        public async Task ResponseBodyIsReadAsString()
        {
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            // GetContext blocks until a request arrives, so it runs on its own task before the
            // client sends its request.
            var serve = Task.Run(() =>
            {
                var context = listener.GetContext();
                var body = Encoding.UTF8.GetBytes("response body");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });

            using (var response = WebRequest.Create(string.Format("http://127.0.0.1:{0}/", port)).GetResponse())
            {
                Assert.Equal("response body", response.BodyAsString());
            }
            // Awaiting the server task lets any exception thrown while serving fail the test
            // before the listener stops.
            await serve;
            listener.Stop();
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the OS choose an unused port, which is released so the
            // HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}

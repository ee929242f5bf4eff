/*
 * Checks the three IQuiz sources and the MaruBatsu token rules by turning each quiz into question,
 * answer and description rows and comparing them with expected arrays. The web test serves one
 * HTTP request on a free loopback port and sends WebQuiz through it as a proxy, so both the
 * requested URL and the parsed reply are checked.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuizLib;
using Xunit;

namespace Tests
{
    public class QuizTests
    {
        /// <summary>
        /// Builds one {question, answer, description} row per index; an absent description appears
        /// as an empty string in the expected rows.
        /// </summary>
        private static string[][] Items(IQuiz quiz)
        {
            return Enumerable.Range(0, quiz.Count)
                .Select(i => new[] { quiz.GetQuestion(i), quiz.GetAnswer(i), quiz.GetDescription(i) })
                .ToArray();
        }

        [Fact]
        public void CsvQuizReadsAnswersDescriptionsAndStopsAtTen()
        {
            string path = Path.GetTempFileName();
            // Twelve question lines follow one line with no comma; the expected items show that
            // line skipped, x read as ×, and only q0 through q9 kept.
            File.WriteAllLines(path, new[] { "q0,○,d0", "no answer", "q1,x" }.Concat(Enumerable.Range(2, 10).Select(i => "q" + i + ",1")));

            string[][] items = Items(CsvQuiz.FromFile(path));

            Assert.Equal(10, items.Length);
            Assert.Equal(new[] { "q0", "○", "d0" }, items[0]);
            Assert.Equal(new[] { "q1", "×", "" }, items[1]);
            Assert.Equal(new[] { "q9", "○", "" }, items[9]);
        }

        [Fact]
        public void WebQuizReadsJsonQuestionsAndFirstAnswers()
        {
            var quiz = new WebQuiz("[{\"question\": \"Q1\", \"answers\": [\"○\", \"×\"]}, {\"question\": \"Q2\", \"answers\": [\"×\"]}]");

            Assert.Equal(new[] { new[] { "Q1", "○", "" }, new[] { "Q2", "×", "" } }, Items(quiz));
        }

        [Fact]
        public async Task WebQuizFetchesCountFromQuizApi()
        {
            // Binding port 0 lets the OS pick a free port; the probe is stopped so the
            // HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://+:" + port + "/");
                listener.Start();
                string requested = null;
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    requested = context.Request.UserHostName + context.Request.Url.AbsolutePath;
                    // The last path segment is the requested count, so a count of 3 makes the
                    // reply hold Q1, Q2 and Q3.
                    int count = int.Parse(context.Request.Url.Segments.Last());
                    string json = "[" + string.Join(",", Enumerable.Range(1, count)
                        .Select(i => "{\"question\": \"Q" + i + "\", \"answers\": [\"○\"]}")) + "]";
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                // Routing WebQuiz's request through this proxy lands it on the local listener
                // while UserHostName still carries the API host it was addressed to.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

                var quiz = new WebQuiz(3);
                await server;

                Assert.Equal("api.quizken.jp/api/get-quiz-type-only/api_key/YOUR_API_KEY/type/yn/count/3", requested);
                Assert.Equal(new[] { new[] { "Q1", "○", "" }, new[] { "Q2", "○", "" }, new[] { "Q3", "○", "" } }, Items(quiz));
            }
        }

        [Fact]
        public void MyQuizGivesBackAddedQuestions()
        {
            var quiz = new MyQuiz();
            quiz.AddQuestion("Q1", MaruBatsu.Maru);
            quiz.AddQuestion("Q2", MaruBatsu.Batsu);

            Assert.Equal(new[] { new[] { "Q1", "○", "" }, new[] { "Q2", "×", "" } }, Items(quiz));
        }

        [Fact]
        public void MaruBatsuRecognisesTokens()
        {
            string[] tokens = { "1", "o", "O", "○", "◯", "0", "x", "×", "?" };

            // The tokens are five maru forms, three batsu forms and one unknown; Translate turns
            // anything not maru, including ?, into ×.
            Assert.Equal("TTTTTFFFF", string.Concat(tokens.Select(t => MaruBatsu.IsMaru(t) ? "T" : "F")));
            Assert.Equal("FFFFFTTTF", string.Concat(tokens.Select(t => MaruBatsu.IsBatsu(t) ? "T" : "F")));
            Assert.Equal("○○○○○××××", string.Concat(tokens.Select(MaruBatsu.Translate)));
        }
    }
}

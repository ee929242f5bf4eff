/*
 * Builds a yes/no quiz from a JSON array, either downloaded from a web API for a requested item
 * count or passed in as text. Both constructors hand the JSON to Initialize. Initialize keeps each
 * element's "question" and the first entry of its "answers" array in parallel lists.
 */
using System.Collections.Generic;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace QuizLib
{
    public class WebQuiz : IQuiz
    {
        private const string UrlFormat =
            "http://api.quizken.jp/api/get-quiz-type-only/api_key/YOUR_API_KEY/type/yn/count/{0}";

        private readonly List<string> questions = new List<string>();
        private readonly List<string> answers = new List<string>();

        public WebQuiz(int count)
        {
            // The requested count fills the {0} placeholder at the end of the request path.
            string url = string.Format(UrlFormat, count);
            WebRequest request = WebRequest.Create(url);
            WebResponse response = request.GetResponse();
            Stream stream = response.GetResponseStream();
            StreamReader reader = new StreamReader(stream);

            // The whole response body is read synchronously before parsing.
            this.Initialize(reader.ReadToEnd());
        }

        public WebQuiz(string json)
        {
            this.Initialize(json);
        }

        private void Initialize(string json)
        {
            // The top-level JSON must be a container whose elements each carry "question" and a
            // non-empty "answers" array.
            JContainer container = (JContainer)JsonConvert.DeserializeObject(json);
            foreach (JToken token in container)
            {
                this.questions.Add((string)token["question"]);
                // The answer is stored as received and is not passed through MaruBatsu.Translate.
                this.answers.Add((string)token["answers"][0]);
            }
        }

        public int Count
        {
            get { return this.questions.Count; }
        }

        public string GetQuestion(int index)
        {
            return this.questions[index];
        }

        public string GetAnswer(int index)
        {
            return this.answers[index];
        }

        public string GetDescription(int index)
        {
            // The web source supplies no descriptions.
            return "";
        }
    }
}

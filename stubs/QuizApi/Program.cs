// Stand-in for the quiz API server (api.quizken.jp) that WebQuiz(int) calls, which cannot be reached here.
// Usage: dotnet run --project stubs/QuizApi -- <quiz.csv> <port>
// Answers GET .../count/{count} with the first count questions of the CSV file (question,answer[,description]).
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;

string[][] rows = File.ReadAllLines(args[0]).Select(line => line.Split(',')).Where(columns => 2 <= columns.Length).ToArray();

WebApplication app = WebApplication.Create();
app.Urls.Add("http://127.0.0.1:" + args[1]);
app.MapGet("/api/get-quiz-type-only/api_key/{key}/type/yn/count/{count:int}", (int count) =>
    rows.Take(count).Select(columns => new { question = columns[0], answers = new[] { columns[1] } }));
app.Run();

using System;
using Logging;
using QuizLib;

namespace Example
{
    public static class Program
    {
        // dotnet run --project example -- <file.csv>   loads the quiz from a CSV file
        // dotnet run --project example -- <count>      fetches count questions from the quiz API
        public static int Main(string[] args)
        {
            // Logging starts before the try, so a failure to open the log file is not caught by
            // the handler below.
            TraceLog.InitializeFile("quiz.log");
            try
            {
                int count;
                // Any argument that parses as an integer is taken as a count, never as a file
                // name. With no argument, args[0] throws and the handler returns 1.
                IQuiz quiz = int.TryParse(args[0], out count) ? new WebQuiz(count) : CsvQuiz.FromFile(args[0]);
                TraceLog.WriteLine("Loaded {0} questions ({1})", quiz.Count, args[0]);
                for (int i = 0; i < quiz.Count; i++)
                {
                    Console.WriteLine("Q{0}. {1}  {2}  {3}", i + 1, quiz.GetQuestion(i), quiz.GetAnswer(i), quiz.GetDescription(i));
                }
                return 0;
            }
            catch (Exception ex)
            {
                TraceLog.WriteExceptionInfo(ex);
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}

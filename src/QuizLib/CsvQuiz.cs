/*
 * Loads up to ten quiz items from a comma-separated text file, one item per line, into three
 * parallel lists that are read by index through IQuiz. FromFile is the only way to build one. It
 * converts each answer to the circle or cross mark with MaruBatsu.Translate and adds to all three
 * lists together, so their lengths always match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace QuizLib
{
    public class CsvQuiz : IQuiz
    {
        private readonly List<string> questions = new List<string>();
        private readonly List<string> answers = new List<string>();
        private readonly List<string> descriptions = new List<string>();

        private CsvQuiz()
        {
        }

        public int Count
        {
            get { return this.questions.Count; }
        }

        public static IQuiz FromFile(string fileName)
        {
            StreamReader reader = new StreamReader(fileName);
            try
            {
                CsvQuiz quiz = new CsvQuiz();
                while (true)
                {
                    string line = reader.ReadLine();
                    if (line == null)
                        break;

                    // Lines with fewer than two columns, such as blank lines, are skipped and do
                    // not count toward the limit.
                    string[] columns = line.Split(',');
                    if (2 <= columns.Length)
                    {
                        quiz.questions.Add(columns[0]);
                        quiz.answers.Add(MaruBatsu.Translate(columns[1]));
                        // A missing third column gets an empty description, which keeps the
                        // indices of the three lists aligned.
                        if (3 <= columns.Length)
                            quiz.descriptions.Add(columns[2]);
                        else
                            quiz.descriptions.Add("");
                        // Stops after the tenth accepted item, so any later lines are never read.
                        if (10 == quiz.Count)
                            break;
                    }
                }
                return quiz;
            }
            finally
            {
                // Runs even if reading or translating throws.
                reader.Close();
            }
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
            return this.descriptions[index];
        }
    }
}

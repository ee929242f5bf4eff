/*
 * Builds a serializable quiz in memory through AddQuestion. It holds question and answer pairs in
 * two fixed arrays, and Count marks the next free slot.
 */
using System;

namespace QuizLib
{
    [Serializable]
    public class MyQuiz : IQuiz
    {
        public MyQuiz()
        {
            // Capacity is ten, so an eleventh AddQuestion indexes past the end of the array and
            // throws.
            this.Questions = new string[10];
            this.Answers = new string[10];
        }

        private int _count;
        public int Count
        {
            get { return this._count; }
            // Count and the array setters are public, and nothing checks Count against the array
            // length.
            set { this._count = value; }
        }

        private string[] _questions;
        public string[] Questions
        {
            get { return this._questions; }
            set { this._questions = value; }
        }

        private string[] _answers;
        public string[] Answers
        {
            get { return this._answers; }
            set { this._answers = value; }
        }

        public string GetQuestion(int index)
        {
            return this.Questions[index];
        }

        public string GetAnswer(int index)
        {
            return this.Answers[index];
        }

        public void AddQuestion(string text, string answer)
        {
            // Writes at Count and then increments it. After two adds Count is 2, so the third pair
            // goes to index 2.
            this.Questions[this.Count] = text;
            this.Answers[this.Count] = answer;
            this.Count++;
        }

        public string GetDescription(int index)
        {
            // This type stores no descriptions.
            return "";
        }
    }
}

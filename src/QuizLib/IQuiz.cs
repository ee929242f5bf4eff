/*
 * Read-only indexed access to a quiz's question, answer and description text.
 */
namespace QuizLib
{
    public interface IQuiz
    {
        int Count { get; }
        string GetQuestion(int index);
        string GetAnswer(int index);
        string GetDescription(int index);
    }
}

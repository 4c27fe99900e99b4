/*
 * Contract for quiz maintenance: adding, looking up by id, saving edits and removing Quize
 * records.
 */
using System.Web;

namespace online_quiz.Models
{
    public interface ITeacher 
    {
        void ADD_Quiz(Quize quiz);
        Quize UpdateQuiz(int id);
        Quize Update(int id);
        void save(Quize q);
        Quize DeleteQuiz(int id);
        Quize Delete(int id); 
        void remove(Quize q);
        Quize ViewQuiz(int id);

    }
}

/*
 * Contract for login checks, student lookup by name and student registration.
 */
using System.Web;

namespace online_quiz.Models
{
    public interface Ihome
    {
        bool validateSTD(Student s);
        bool validateTEC(Teacher t);

        Student checkAvailability(string n);

        void Add(Student s);
    }
}

/*
 * Checks student and teacher logins, registers students and looks students up by name against the
 * QuizEntities10 store. Each method opens its own context and disposes it before returning.
 */
using System;
using System.Linq;
using System.Web;

namespace online_quiz.Models
{
    public class Homeclass : Ihome
    {
        public bool validateSTD(Student s)
        {
            using (QuizEntities10 h = new QuizEntities10())
            {
                try
                {
                    // First throws when no row matches both name and password, and the catch below
                    // turns that into false.
                    Student s1 = h.Students.First(x => x.Name.Equals(s.Name) && x.Password.Equals(s.Password));
                    // On success the caller's object receives the stored SId, so the key is handed
                    // back through the argument.
                    s.SId = s1.SId;
                    return true;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
        }

        public bool validateTEC(Teacher t)
        {
            using (QuizEntities10 h = new QuizEntities10())
            {
                try
                {
                    // Same pattern as the student check: no match makes First throw, otherwise
                    // EmployeeId is copied back into t.
                    Teacher t1 = h.Teachers.First(y => y.Name.Equals(t.Name) && y.Password.Equals(t.Password));
                    t.EmployeeId = t1.EmployeeId;
                    return true;
                }
                catch (InvalidOperationException) { return false; }
            }
        }
        public void Add(Student s)
        {
            using (QuizEntities10 h = new QuizEntities10())
            {
                h.Students.Add(s);
                h.SaveChanges();
            }
        }

        public Student checkAvailability(string n)
        {
            Student s = null;
            using (QuizEntities10 h = new QuizEntities10())
            {
                // With no matching name First throws, and nothing here catches it, so the
                // exception reaches the caller.
                s = h.Students.First(x => x.Name.Equals(n));
            }

            return s;
        }
    }
}

/*
 * Stores, edits, deletes and fetches Quize rows, with each call using a short-lived QuizEntities10
 * context. Five lookup methods share one body: Find by key, which returns null if the id is
 * absent, with the entity detached once the context is disposed. save and remove instead reload
 * the row by Id inside their own context, because changes and deletions are tracked only on
 * entities loaded by the context that saves them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace online_quiz.Models
{
    public class Teacherclass : ITeacher
    {
        
            public void ADD_Quiz(Quize quiz)
            {
            using (QuizEntities10 q1 = new QuizEntities10())
            {
                q1.Quizes.Add(quiz);
                q1.SaveChanges();
            }
            }

            public Quize UpdateQuiz(int id)
            {
                Quize q;
                using (QuizEntities10 q1 = new QuizEntities10())
                {
                    q = q1.Quizes.Find(id);
                }
                return q;
            }

            public Quize Update(int id)
            {
                Quize q;

                using (QuizEntities10 q1 = new QuizEntities10())
                {
                    q = q1.Quizes.Find(id);
                }
                return q;
            }

            public void save(Quize q)
            {
            using (QuizEntities10 h = new QuizEntities10())
            {
                // First throws if no quiz has this Id. Otherwise the tracked copy receives the
                // seven edited fields, and SaveChanges writes them.
                Quize q2 = h.Quizes.First(x => x.Id.Equals(q.Id));
                q2.Question = q.Question;
                q2.opt1 = q.opt1;
                q2.opt2 = q.opt2;
                q2.opt3 = q.opt3;
                q2.opt4 = q.opt4;
                q2.CrtOpt = q.CrtOpt;
                q2.type = q.type;
                h.SaveChanges();
            }
            }

            public Quize DeleteQuiz(int id)
            {
                Quize q;

                using (QuizEntities10 q1 = new QuizEntities10())
                {
                    q = q1.Quizes.Find(id);
                }
                return q;
            }

            public Quize Delete(int id)
            {
                Quize q;

                using (QuizEntities10 q1 = new QuizEntities10())
                {
                    q = q1.Quizes.Find(id);
                }
                return q;
            }

            public void remove(Quize q)
            {
                using (QuizEntities10 h = new QuizEntities10())
                {
                    // Remove needs an entity this context tracks, hence the reload. A missing Id
                    // makes First throw before anything is deleted.
                    Quize q2 = h.Quizes.First(x => x.Id.Equals(q.Id));
                    h.Quizes.Remove(q2);
                    h.SaveChanges();
                }
            }

            public Quize ViewQuiz(int id)
            {
                Quize q;
                using (QuizEntities10 q1 = new QuizEntities10())
                {
                    q = q1.Quizes.Find(id);
                }
                return q;
            }
    }
}

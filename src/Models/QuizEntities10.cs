using System.Data.Entity;

namespace online_quiz.Models
{
    public class QuizEntities10 : DbContext
    {
        // The tables come from schema.sql; EF must not try to create or check them.
        static QuizEntities10()
        {
            Database.SetInitializer<QuizEntities10>(null);
        }

        public QuizEntities10() : base("name=QuizEntities10") { }

        public DbSet<Student> Students { get; set; }
        public DbSet<Teacher> Teachers { get; set; }
        public DbSet<Quize> Quizes { get; set; }
    }
}

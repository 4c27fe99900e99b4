/*
 * Runs the teacher's quiz pages. Each GET shows a form or a confirmation view, and each POST
 * checks the anti-forgery token, changes data through the injected ITeacher, then redirects.
 */
using System.Web.Mvc;
using online_quiz.Models;

namespace online_quiz.Controllers
{
    public class TeacherController : Controller
    {
        private ITeacher t;

        /// <summary>
        /// With no parameterless constructor, MVC can build this controller only through a
        /// dependency resolver that supplies an ITeacher.
        /// </summary>
        public TeacherController(ITeacher t1)
        {
            t = t1;
        }

        //GET: /Teacher/Index
        public ActionResult Index()
        {
            return View();
        }

        //GET: /Teacher/ADD_Quiz
        public ActionResult ADD_Quiz()
        {
            return View("QuizForm");
        }

        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult ADD_Quiz(Quize quiz)
        {
            t.ADD_Quiz(quiz);
            // quiz.Id is read after ADD_Quiz runs, so the redirect targets whatever Id that call
            // left on the object.
            return RedirectToAction("ViewQuiz", new { id = quiz.Id });
        }

        //GET: /Teacher/ViewQuiz/5
        public ActionResult ViewQuiz(int id)
        {
            return View(t.ViewQuiz(id));
        }

        //GET: /Teacher/UpdateQuiz/5
        public ActionResult UpdateQuiz(int id)
        {
            return View("QuizForm", t.UpdateQuiz(id));
        }

        [ValidateAntiForgeryToken]
        [HttpPost, ActionName("UpdateQuiz")]
        public ActionResult UpdateConfirmed(int id)
        {
            Quize q = t.Update(id);
            // UpdateModel copies the posted form values onto the loaded quiz before it is saved,
            // and throws if binding fails.
            UpdateModel(q);
            t.save(q);
            return RedirectToAction("ViewQuiz", new { id });
        }

        //GET: /Teacher/DeleteQuiz/5
        public ActionResult DeleteQuiz(int id)
        {
            return View(t.DeleteQuiz(id));
        }

        [ValidateAntiForgeryToken]
        [HttpPost, ActionName("DeleteQuiz")]
        public ActionResult DeleteConfirmed(int id)
        {
            Quize q = t.Delete(id);
            t.remove(q);
            return RedirectToAction("Index");
        }
    }
}

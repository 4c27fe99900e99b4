/*
 * Serves the student landing page through its default view, with no model.
 */
using System.Web.Mvc;

namespace online_quiz.Controllers
{
    public class StudentController : Controller
    {
        //GET: /Student/Index
        public ActionResult Index()
        {
            return View();
        }
    }
}

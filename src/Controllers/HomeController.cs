/*
 * Handles the home pages, login, sign-up and an AJAX name check, using the injected Ihome for
 * validation, lookup and storage. A successful login stores a new Student or Teacher in
 * Session["UserProfile"] and redirects to that role's controller.
 */
using System;
using System.Web.Mvc;
using online_quiz.Models;

namespace online_quiz.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// Set once by the constructor from the Ninject binding.
        /// </summary>
        private Ihome h;

        public HomeController(Ihome h1)
        {
            h = h1;
        }

        //GET: /home/Index
        public ActionResult Index()
        {
            return View();
        }

        //Get : /home/login
        public ActionResult Login()
        {
            return View();
        }

        //Post : /home/login

        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult Login(Student s) //model binding
        {
            // On failed validation, the form is shown again with the entered values.
            if (ModelState.IsValid)
            {
               
                // Role comes from the raw form, and any value other than "Student", including a
                // missing one, takes the teacher branch.
                string role = Request["role"];
                //authentication
                if (role == "Student")
                {
                    bool exists = h.validateSTD(s);
                    if (exists)
                    {
                        // Only SId, Name and Password are copied into the Student kept in session.
                        Student std = new Student();
                        std.SId = s.SId;
                        std.Name = s.Name;
                        std.Password = s.Password;
                        Session["UserProfile"] = std;
                     
                        return RedirectToAction("Index","Student");
                    }
                    else
                        return RedirectToAction("login");
                }
                else
                {
                    // The teacher's Name and Password are read straight from the form, not from
                    // the bound Student.
                    Teacher t = new Teacher();
                    t.Name= Request["Name"];
                    t.Password= Request["Password"];
                    bool exists = h.validateTEC(t);
                    if (exists)
                    {
                        Teacher tec = new Teacher();
                        // validateTEC sets EmployeeId on t from the matching record.
                        tec.EmployeeId = t.EmployeeId;
                        tec.Name = t.Name;
                        tec.Password = t.Password;
                        // The same session key holds either a Student or a Teacher, so code
                        // reading it must check the type.
                        Session["UserProfile"] = tec;  
                        return RedirectToAction("Index","Teacher");
                    }
                    else
                        return RedirectToAction("login");
                }
               
            }
            else
            {
                return View(s); //again login for to enter the information by the user
            }
        }

       // ajax
        public JsonResult checkAvailability()
        {
            try
            {
                var Name = Request["Name"];

                // A student with this name is found, so the name is taken; the lookup throws when
                // none has it, and the name is available.
                h.checkAvailability(Name);

                // AllowGet is required because MVC refuses JSON results for GET requests without
                // it.
                return Json(false, JsonRequestBehavior.AllowGet);
            }
            catch (InvalidOperationException)
            {
                // Only InvalidOperationException counts as an available name, and other exceptions
                // still propagate.
                return Json(true, JsonRequestBehavior.AllowGet);
            }
        }

        public ActionResult SignIn()
        {
            return View();
        }


        //Annotation
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult SignIn(Student s) 
        {
            if (ModelState.IsValid)
            {

                // Cpassword comes from the form and must match exactly, case included.
                string cpassword = Request["Cpassword"];
                if (s.Password.Equals(cpassword))
                {
                    // Registration saves the student but sets no session profile before
                    // redirecting.
                    h.Add(s);

                    return RedirectToAction("Index","Student");
                     
                }
                else
                {
                    return RedirectToAction("Index");
                }
            }
            else
            {
                return View(s);
            }
        }
    }
}

/*
 * Required-field rules for a student's Name and Password, each with its own message when left
 * empty.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace online_quiz.Models
{
    public class StudentMetaData
    {
        [Required(ErrorMessage = "Must Enter Name")]
        public string Name { get; set; }
        [Required(ErrorMessage = "Must Enter Password")]
        public string Password { get; set; }
    }
}

/*
 * Student account record keyed by SId, with annotations taken from StudentMetaData.
 */
using System.ComponentModel.DataAnnotations;

namespace online_quiz.Models
{
    [MetadataType(typeof(StudentMetaData))]
    public class Student
    {
        [Key]
        public int SId { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
    }
}

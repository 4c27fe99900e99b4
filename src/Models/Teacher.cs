/*
 * Teacher account record keyed explicitly by EmployeeId, with annotations taken from
 * TeacherMetaData.
 */
using System.ComponentModel.DataAnnotations;

namespace online_quiz.Models
{
    [MetadataType(typeof(TeacherMetaData))]
    public class Teacher
    {
        [Key]
        public int EmployeeId { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
    }
}

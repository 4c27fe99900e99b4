/*
 * Holds one question: its text, four option strings, the correct option, and a type string, with
 * Id as its key.
 */
namespace online_quiz.Models
{
    public class Quize
    {
        public int Id { get; set; }
        public string Question { get; set; }
        public string opt1 { get; set; }
        public string opt2 { get; set; }
        public string opt3 { get; set; }
        public string opt4 { get; set; }
        public string CrtOpt { get; set; }
        public string type { get; set; }
    }
}

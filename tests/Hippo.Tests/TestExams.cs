/*
 * Builds throwaway exam XML files from short specs and loads them into HippoExam.Instance() for
 * the tests. Also provides a control lookup for the form tests. Tests reach that instance and
 * clear it on each load, so parallel runs are turned off to keep one test's questions out of
 * another's.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hippo.Tests
{
    /// <summary>
    /// テストで使う試験問題を、プログラムと同じ XML 読み込みで HippoExam に入れます。
    /// </summary>
    static class TestExams
    {
        /// <summary>
        /// 問題は「番号|正解|分類」で書きます。分類が空なら分類なしです。
        /// </summary>
        public static string Xml(string year, params string[] questions)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<exams year=\"" + year + "\">" + string.Concat(questions.Select(question =>
            {
                // Each spec needs two bars. An empty last part, as in "3|1|", leaves out the
                // category attribute.
                var parts = question.Split('|');
                return "<question num=\"" + parts[0] + "\" correct=\"" + parts[1] + "\""
                    + (parts[2].Length > 0 ? " category=\"" + parts[2] + "\"" : "") + ">"
                    + "<statement>問" + parts[0] + "</statement>"
                    + string.Concat(Enumerable.Range(1, 4).Select(num => "<choice num=\"" + num + "\">選" + parts[0] + "-" + num + "</choice>"))
                    + "</question>";
            })) + "</exams>");
            return path;
        }

        public static HippoExam Load(params string[] pathfilesXml)
        {
            var exams = HippoExam.Instance();
            // Clearing first means Load() with no paths gives an empty exam set.
            exams.VanishExams();
            foreach (var pathfileXml in pathfilesXml)
                exams.SalvageExamsXml(pathfileXml);
            return exams;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Single throws unless exactly one control with that name exists anywhere under the
            // form.
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}

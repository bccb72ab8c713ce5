/*
 * Checks the exam file format end to end. Questions are serialized with SinkExams, encrypted with
 * SinkExamFile, and read back with SalvageExamsFile and SalvageExams, as FormHippoExaminer does on
 * load. The cases are a full round trip, a file without the expected header, a truncated
 * serialization, and the file at SettingsDefault.PathFileExams.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Hippo.Tests
{
    public class ExamFileTests
    {
        [Fact]
        public void ExamFileRoundTripGivesBackCaptionCategoriesQuestionsAndExhibit()
        {
            var pathfileXml = TestExams.Xml("2015", "1|1,3|0", "2|2|");
            var exams = TestExams.Load(pathfileXml);
            // Reading the same XML again after Load adds no questions, so the call returns 0.
            Assert.Equal(0, exams.SalvageExamsXml(pathfileXml));
            exams.ReplaceCategory(new List<string> { "テクノロジ系", "ストラテジ系" });
            exams.Caption = "演習";
            exams.Type = "午前";
            exams.Stone = string.Empty;
            HippoQues ques = null;
            exams.SalvageQues(exams.FindIndexQues("2015", "2"), ref ques);
            ques.Exhibit = new byte[] { 1, 2, 3 };
            exams.SinkQues(ques);
            var pathfileExams = Path.GetTempFileName();
            HippoFunctions.SinkExamFile(exams.SinkExams(), pathfileExams, "password", "seedSalt", 10);

            // Clearing the exam and the caption first makes sure the asserted values come from the
            // file.
            exams.VanishExams();
            exams.Caption = null;
            Assert.Equal(2, exams.SalvageExams(HippoFunctions.SalvageExamsFile(pathfileExams)));

            Assert.Equal("演習", exams.Caption);
            Assert.Equal(new[] { "テクノロジ系", "ストラテジ系" }, exams.Category());
            exams.SalvageQues(exams.FindIndexQues("2015", "1"), ref ques);
            Assert.Equal(new[] { 1, 3 }, ques.Correct);
            Assert.Equal("選1-4", ques.Choice(4));
            exams.SalvageQues(exams.FindIndexQues("2015", "2"), ref ques);
            // The empty third field of "2|2|" gives CodeCategory -1.
            Assert.Equal(-1, ques.CodeCategory);
            Assert.Equal(new byte[] { 1, 2, 3 }, ques.Exhibit);
        }

        [Fact]
        public void FileWithoutHeaderGivesNull()
        {
            var pathfile = Path.GetTempFileName();
            File.WriteAllText(pathfile, "HIPPO not encrypted");
            // This null is what makes FormHippoExaminer.SalvageExams report failure.
            Assert.Null(HippoFunctions.SalvageExamsFile(pathfile));
        }

        [Fact]
        public void CutExamKeepsTheQuestionsReadWhole()
        {
            var exams = TestExams.Load(TestExams.Xml("2015", "1|1|0", "2|2|0"));
            exams.Caption = exams.Type = exams.Stone = string.Empty;
            var valueExams = exams.SinkExams();
            exams.VanishExams();
            // Cutting the last 3 bytes loses the second question, but the first, read whole, is
            // kept, so the call returns 1 rather than 0 or an exception.
            Assert.Equal(1, exams.SalvageExams(valueExams.Take(valueExams.Length - 3).ToArray()));
        }

        [Fact]
        public void SampleExamFileOpensAsTheProgramOpensIt()
        {
            var exams = TestExams.Load();
            // 試験ファイルを他が読み取り中でも開ける
            using (File.OpenRead(SettingsDefault.PathFileExams))
                Assert.True(exams.SalvageExams(HippoFunctions.SalvageExamsFile(SettingsDefault.PathFileExams)) >= 12);
            Assert.False(string.IsNullOrEmpty(exams.Caption));
            // Years come back newest first.
            Assert.Equal(new[] { "2015", "2014" }, exams.Years());
            Assert.Equal(3, exams.Category().Count);
            // SalvageNoCategoryQues must find a question in this file rather than return -1.
            Assert.NotEqual(-1, exams.SalvageNoCategoryQues());
            HippoQues ques = null;
            exams.SalvageQues(exams.FindIndexQues("2014", "6"), ref ques);
            Assert.NotEmpty(ques.Exhibit);
        }
    }
}

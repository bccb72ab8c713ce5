/*
 * Drives the reviewer and history forms on real Windows Forms controls. The tests check grid
 * contents after questions are handed out and marked, and after history lines are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hippo.Tests
{
    public class ReviewTests
    {
        [Fact]
        public void ReviewerListsTheHandedOutQuestionsWithTheirAnswers()
        {
            var exams = TestExams.Load(TestExams.Xml("2015", "1|1,3|0", "2|2|0"));
            exams.HandOutExams(50, new List<string>(), new List<int>(), false, false);
            // Only the second handed-out question gets answer 4. So the first row shows
            // Values.Hiding, while its correct answer still sits in the hidden column.
            exams.SalvageQuesFavorited(1).Marking(4, false);
            var reviewer = new FormHippoReviewer();
            reviewer.ArrangeReviewer();
            reviewer.Show();

            var rows = TestExams.Find<DataGridView>(reviewer, "reviewerAnswer").Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal(HippoFunctions.BuildYearHeld("2015", "1"), rows[0].Cells[Columns.YearHeld].Value);
            Assert.Equal("1,3", rows[0].Cells[Columns.CorrectHide].Value);
            Assert.Equal(new object[] { Values.Hiding, "4" }, rows.Select(row => row.Cells[Columns.Answer].Value));
            reviewer.Close();
        }

        [Fact]
        public void HistoryShowsTheScoredLineAndItsRates()
        {
            var pathfileExams = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hippo");
            var pathfileChronicl = Path.ChangeExtension(pathfileExams, Contents.ExtensionChronicl);
            var exams = HippoExam.Instance();
            exams.TakeChronicl();
            var chronicler = new FormHippoChronicler();
            chronicler.ArrangeChronicler(pathfileExams);
            // The malformed line is written after arranging the form, and the single row expected
            // below shows it is not listed.
            File.WriteAllLines(pathfileChronicl, new[] { "broken,a,b,c" });

            // 採点と同じ形式の１行: 実施日時,問題数,解答数,正解数
            exams.SinkChronicl(string.Format("{0},{1},{2},{3}", DateTime.Now.ToBinary(), 10, 9, 8));
            chronicler.Show();
            var rows = TestExams.Find<DataGridView>(chronicler, "viewerChronicl").Rows;
            Assert.Equal(1, rows.Count);
            // Rates are correct over questions, 8/10 = 0.8, and correct over answered, 8/9; both
            // are compared to six decimal places.
            Assert.Equal(0.8, (double)rows[0].Cells[Columns.RateCorrect1].Value, 6);
            Assert.Equal(8.0 / 9.0, (double)rows[0].Cells[Columns.RateCorrect2].Value, 6);
            chronicler.Close();

            var chroniclerNext = new FormHippoChronicler();
            // A fresh form reading the same path still sees a total of 10, so the scored line was
            // saved to the file and not only shown.
            chroniclerNext.ArrangeChronicler(pathfileExams);
            Assert.Equal(10, TestExams.Find<DataGridView>(chroniclerNext, "viewerChronicl").Rows[0].Cells[Columns.TotalQues].Value);
        }

        [Fact]
        public void HistoryFileIsTrimmedToTheLimit()
        {
            var pathfileChronicl = Path.GetTempFileName();
            File.WriteAllLines(pathfileChronicl, Enumerable.Range(0, Values.LimitChronicl).Select(num => "line " + num));
            var exams = HippoExam.Instance();
            exams.SalvageChronicl(pathfileChronicl);
            exams.SinkChronicl("new");

            var chronicls = File.ReadAllLines(pathfileChronicl);
            Assert.Equal(Values.LimitChronicl, chronicls.Length);
            Assert.Equal("line 1", chronicls.First());
            Assert.Equal("new", chronicls.Last());
        }
    }
}

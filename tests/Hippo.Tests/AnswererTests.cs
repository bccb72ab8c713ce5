/*
 * Drives FormHippoAnswerer as a user would. Each test builds a one-year exam from compact question
 * specs, hands out every question with no shuffling, and shows the window without blocking. It
 * then clicks controls found by name and checks both the controls and the question state kept in
 * HippoExam. Every test ends through Quit, which closes the form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Hippo.Tests
{
    public class AnswererTests
    {
        private static FormHippoAnswerer ShowAnswerer(params string[] questions)
        {
            // In these specs, "1|1,3|0" is question 1 with correct choices 1 and 3, as
            // ExamFileTests confirms; an empty third field gives CodeCategory -1.
            return ShowAnswerer(TestExams.Load(TestExams.Xml("2015", questions)));
        }

        private static FormHippoAnswerer ShowAnswerer(HippoExam exams)
        {
            // 50 is above the question counts used here, empty year and category lists still yield
            // questions in these tests, and both shuffles are off, so question 1 comes first.
            exams.HandOutExams(50, new List<string>(), new List<int>(), false, false);
            var answerer = new FormHippoAnswerer();
            // Show rather than ShowDialog keeps the test thread free to click controls.
            answerer.Show();
            return answerer;
        }

        private static void Quit(FormHippoAnswerer answerer)
        {
            // Close runs only after the private closeOffensive_ is set through reflection;
            // renaming that field makes GetField return null, and every test then fails here.
            typeof(FormHippoAnswerer).GetField("closeOffensive_", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(answerer, true);
            answerer.Close();
        }

        [Fact]
        public void MovingBetweenQuestionsKeepsEachAnswerAndMark()
        {
            var answerer = ShowAnswerer("1|1|0", "2|2|0");
            TestExams.Find<RadioButton>(answerer, "answer2").PerformClick();
            TestExams.Find<CheckBox>(answerer, "chkLater").Checked = true;
            // After Next, the controls must be reset for question 2 rather than carry over the
            // first question's choice and mark.
            TestExams.Find<Button>(answerer, "btnNext").PerformClick();

            Assert.Equal("問2", TestExams.Find<TextBox>(answerer, "txtStatement").Text);
            Assert.False(TestExams.Find<RadioButton>(answerer, "answer2").Checked);
            Assert.False(TestExams.Find<CheckBox>(answerer, "chkLater").Checked);

            // Returning through the sequence combo and its sync button must restore what was
            // recorded for question 1.
            TestExams.Find<ComboBox>(answerer, "cboSeqQues").SelectedIndex = 0;
            TestExams.Find<Button>(answerer, "btnSyncSeqQues").PerformClick();
            Assert.True(TestExams.Find<RadioButton>(answerer, "answer2").Checked);
            Assert.True(TestExams.Find<CheckBox>(answerer, "chkLater").Checked);
            // The answer and the mark are kept in the HippoExam instance, not only in the
            // controls.
            var ques = HippoExam.Instance().SalvageQuesFavorited(0);
            Assert.Equal(2, ques.Answer);
            Assert.True(ques.Later);
            Quit(answerer);
        }

        [Fact]
        public void ViewingCorrectMarksTheCorrectChoices()
        {
            var answerer = ShowAnswerer("1|1,3|0");
            var btnViewCorrect = TestExams.Find<Button>(answerer, "btnViewCorrect");
            btnViewCorrect.PerformClick();

            Assert.Equal(Messages.TextButtonHidingCorrect, btnViewCorrect.Text);
            Assert.Equal(Columns.WidthViewCorrect, TestExams.Find<TableLayoutPanel>(answerer, "pnlQues").ColumnStyles[1].Width);
            // Only labels 1 and 3, the correct choices, get Values.Correct, and lblCorrect3 and
            // lblCorrect2 show that only the correct ones get the highlight color.
            Assert.Equal(new[] { Values.Correct, "", Values.Correct, "" },
                Enumerable.Range(1, 4).Select(num => TestExams.Find<Label>(answerer, "lblCorrect" + num).Text));
            Assert.Equal(ColorTranslator.FromOle(Values.ColorLabelBack), TestExams.Find<Label>(answerer, "lblCorrect3").BackColor);
            Assert.Equal(SystemColors.Control, TestExams.Find<Label>(answerer, "lblCorrect2").BackColor);
            Quit(answerer);
        }

        [Fact]
        public void ExhibitShowsThePictureUntilTheQuestionChanges()
        {
            var exams = TestExams.Load(TestExams.Xml("2015", "1|1|0", "2|1|0"));
            HippoQues ques = null;
            exams.SalvageQues(exams.FindIndexQues("2015", "1"), ref ques);
            var picture = new MemoryStream();
            // A 30 by 20 PNG makes the size of the shown image checkable.
            new Bitmap(30, 20).Save(picture, ImageFormat.Png);
            ques.Exhibit = picture.ToArray();
            var answerer = ShowAnswerer(exams);

            TestExams.Find<Button>(answerer, "btnExhibit").PerformClick();
            // Single also asserts that exactly one exhibit window is open.
            var exhibiter = Application.OpenForms.OfType<FormHippoExhibiter>().Single();
            Assert.Equal(new Size(30, 20), TestExams.Find<PictureBox>(exhibiter, "picExhibit").Image.Size);

            TestExams.Find<Button>(answerer, "btnNext").PerformClick();
            // Moving to the next question must close the exhibit window.
            Assert.Empty(Application.OpenForms.OfType<FormHippoExhibiter>());
            Quit(answerer);
        }
    }
}

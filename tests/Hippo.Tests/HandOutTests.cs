/*
 * Tests HippoExam's two hand-out paths on small generated exam files. The licensed overload takes
 * a count, a year list, a category list and two flags, and the trial overload takes one year. Each
 * test loads fixtures through TestExams, hands questions out, then reads the picks back with
 * SalvageQuesFavorited.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Hippo.Tests
{
    public class HandOutTests
    {
        /// <summary>
        /// Turns the handed-out questions into year-number keys, so one array comparison checks
        /// both which questions were picked and their order.
        /// </summary>
        private static string[] Picked(HippoExam exams)
        {
            return exams.SalvageQuesFavorited().Select(ques => ques.Year + "-" + ques.NumQues).ToArray();
        }

        [Fact]
        public void LicensedHandOutFiltersByYearAndCategoryAndKeepsOrder()
        {
            var exams = TestExams.Load(
                TestExams.Xml("2014", "1|1|0", "2|1|1"),
                TestExams.Xml("2015", "10|1|0", "2|1|1", "9|1|0", "3|1|"));

            // Filtering to 2015 and category 0 leaves questions 10 and 9. Question 3 has no
            // category, so it is dropped. Expecting 9 before 10 shows the numbers are ordered as
            // numbers, not as text.
            exams.HandOutExams(50, new List<string> { "2015" }, new List<int> { 0 }, false, false);
            Assert.Equal(new[] { "2015-9", "2015-10" }, Picked(exams));

            // Empty year and category lists apply no filter, so all six questions come back with
            // the newer year first.
            exams.HandOutExams(50, new List<string>(), new List<int>(), false, false);
            Assert.Equal(new[] { "2015-2", "2015-3", "2015-9", "2015-10", "2014-1", "2014-2" }, Picked(exams));

            exams.HandOutExams(4, new List<string>(), new List<int>(), false, false);
            Assert.Equal(4, exams.CountSelectedQues());
        }

        [Fact]
        public void TrialHandsOutAtMostFiveOfTheLastTenOfTheYear()
        {
            var exams = TestExams.Load(
                TestExams.Xml("2015", Enumerable.Range(1, 12).Select(num => num + "|1|0").ToArray()),
                TestExams.Xml("2014", "1|1|0", "2|1|0"));

            // Ten rounds give several draws. Each draw must hold five 2015 questions numbered 3 to
            // 12, the last ten of twelve, in numeric order.
            for (var round = 0; round < 10; round++)
            {
                exams.HandOutExams("2015", false, false);
                var picked = exams.SalvageQuesFavorited();
                Assert.Equal(5, picked.Count);
                Assert.All(picked, ques => Assert.Equal("2015", ques.Year));
                Assert.All(picked, ques => Assert.True(int.Parse(ques.NumQues) >= 3));
                Assert.Equal(picked.OrderBy(ques => int.Parse(ques.NumQues)), picked);
            }

            // 2014 has only two questions, so both are handed out even though the trial gives up
            // to five.
            exams.HandOutExams("2014", false, false);
            Assert.Equal(new[] { "2014-1", "2014-2" }, Picked(exams));
        }

        [Fact]
        public void ShuffledChoicesKeepTheirCorrectAnswers()
        {
            var exams = TestExams.Load(TestExams.Xml("2015", "1|1,3|0", "2|4|0", "3|2|0"));
            for (var round = 0; round < 10; round++)
            {
                exams.HandOutExams(50, new List<string>(), new List<int>(), true, true);
                // The choice texts sort in the same order as their numbers, so sorting the
                // shuffled correct texts rebuilds the order of the original correct list.
                Assert.All(exams.SalvageQuesFavorited(), ques => Assert.Equal(
                    ques.Correct.Select(ques.Choice),
                    ques.CorrectShuffled.Select(ques.ChoiceShuffled).OrderBy(text => text)));
            }
        }
    }
}

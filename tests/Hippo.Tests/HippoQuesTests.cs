/*
 * Checks HippoQues answer encoding and sort order on their own, without loading any exam file.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Hippo.Tests
{
    public class HippoQuesTests
    {
        [Fact]
        public void CorrectAnswersAgreeFromIntStringAndList()
        {
            var ques = new HippoQues();
            // The packed value sets one bit per choice: 5 is binary 101, giving choices 1 and 3,
            // and the list {2,4} packs to 2+8=10.
            ques.SalvageCorrect(5);
            Assert.Equal(new[] { 1, 3 }, ques.Correct);
            ques.SalvageCorrect("1,3");
            Assert.Equal(5, ques.CorrectSinking);
            ques.SalvageCorrect(new List<int> { 2, 4 });
            Assert.Equal(10, ques.CorrectSinking);
        }

        [Fact]
        public void SortPutsNewerYearsFirstAndNumbersInNumericOrder()
        {
            var pool = new[] { "2014-2", "2015-10", "2015-9", "2014-1" }
                .Select(key => new HippoQues { Year = key.Split('-')[0], NumQues = key.Split('-')[1] })
                .ToList();
            // The expected order puts 2015 before 2014 and 9 before 10; comparing the numbers as
            // text would reverse the second pair.
            pool.Sort();
            Assert.Equal(new[] { "2015-9", "2015-10", "2014-1", "2014-2" },
                pool.Select(ques => ques.Year + "-" + ques.NumQues));
        }
    }
}

/*
 * Holds one quiz question with four numbered choices, its correct choices and the learner's
 * answer, and can show the choices in shuffled order. The correct set is kept both as a list and
 * as a bitmask in CorrectSinking, and each SalvageCorrect overload rebuilds both together.
 * ArrangeQues must run after the correct set is loaded, since it maps correct choices to display
 * positions for ChoiceShuffled and CorrectShuffled. Questions sort by Year descending, then by
 * NumQues as a number.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Security.Principal;
using System.Windows.Forms;

namespace Hippo
{
	public class HippoQues : IComparable
	{
		#region
		public string Year
		{
			get;
			set;
		}

		public override bool Equals(object obj) => Year == ((HippoQues)obj).Year && NumQues == ((HippoQues)obj).NumQues;

		public int CompareTo(object obj)
		{
			var ques = (HippoQues) obj;
			// Arguments are swapped, so later years (by string order) sort first.
			if (Year != ques.Year)
				return string.Compare(ques.Year, Year);
			try
			{
				// Orders by question number as integers; if either NumQues fails to parse, the two
				// count as equal.
				return int.Parse(NumQues) - int.Parse(ques.NumQues);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public override int GetHashCode() => (Year + NumQues).GetHashCode();

		public string NumQues
		{
			get;
			set;
		}
		
		public int CodeCategory
		{
			get;
			set;
		} = -1;
		
		public int CorrectSinking
		{
			get;
			set;
		} = 0;
		
		private List<int> poolCorrect_ = new List<int>();		
		public List<int> Correct
		{
			get { return poolCorrect_; }
			set { poolCorrect_ = value; }
		}

		private List<int> poolCorrectShuffled_ = new List<int>();
		public List<int> CorrectShuffled
		{
			get { return poolCorrectShuffled_; }
			set { poolCorrectShuffled_ = value; }
		}
		
		public string Statement
		{
			get;
			set;
		}

		private readonly Dictionary<int, string> poolChoice_ = new Dictionary<int, string>();
		private List<int> poolChoiceShuffled_ = new List<int>();

		public byte[] Exhibit
		{
			get;
			set;
		} = new byte[0];

		public int Answer
		{
			get;
			set;
		} = 0;

		public bool Later
		{
			get;
			set;
		} = false;
		#endregion
	
		public HippoQues()
		{
			poolChoice_.Add(1, string.Empty);
			poolChoice_.Add(2, string.Empty);
			poolChoice_.Add(3, string.Empty);
			poolChoice_.Add(4, string.Empty);
			poolChoiceShuffled_ = Enumerable.Range(1, 4).ToList();
		}
		
		/// <summary>
		/// Bit i-1 set means choice i is correct; only the low four bits are read. For example, 5
		/// (binary 101) gives [1, 3].
		/// </summary>
		public void SalvageCorrect(int correctSinking)
		{
			CorrectSinking = correctSinking;
			poolCorrect_.Clear();
			for (var i = 1; i <= 4; ++i)
			{
				if ((correctSinking & 1) > 0)
					poolCorrect_.Add(i);
				correctSinking = correctSinking >> 1;
			}
		}
		
		public void SalvageCorrect(string poolCorrect)
		{
			CorrectSinking = 0;
			poolCorrect_.Clear();
			foreach (var strCorrect in poolCorrect.Split(','))
			{
				int correct;
				if (int.TryParse(strCorrect, out correct))
				{
					poolCorrect_.Add(correct);
					// Builds the same mask as the int overload: "2,4" gives 2 + 8 = 10. Items that
					// are not integers are skipped.
					CorrectSinking += (1 << (correct - 1));
				}
			}
		}
		
		public void SalvageCorrect(List<int> poolCorrect)
		{
			CorrectSinking = 0;
			poolCorrect_.Clear();
			foreach (var correct in poolCorrect)
			{
				poolCorrect_.Add(correct);
				CorrectSinking += (1 << (correct - 1));
			}
		}
		
		public string Choice(int numChoice) => !poolChoice_.ContainsKey(numChoice) ? string.Empty : poolChoice_[numChoice];

		/// <summary>
		/// numChoice is a display position from 1 to 4, mapped through the shuffled order to the
		/// original choice.
		/// </summary>
		public string ChoiceShuffled(int numChoice) => !poolChoice_.ContainsKey(numChoice) ? string.Empty : poolChoice_[poolChoiceShuffled_[numChoice - 1]];

		public void Choice(string choice1, string choice2, string choice3, string choice4)
		{
			poolChoice_[1] = choice1;
			poolChoice_[2] = choice2;
			poolChoice_[3] = choice3;
			poolChoice_[4] = choice4;
		}
		
		public void ArrangeQues(bool shuffleChoice)
		{
			if (shuffleChoice)
			{
				poolChoiceShuffled_ = poolChoiceShuffled_
					.OrderBy(num => Guid.NewGuid()).ToList();
			}
			else
			{
				// Sorting restores the order 1, 2, 3, 4, so display positions match the original
				// numbers.
				poolChoiceShuffled_.Sort();
			}
			poolCorrectShuffled_.Clear();
			// Each correct choice becomes its display position: with order [3,1,4,2], correct
			// choice 1 shows at position 2.
			poolCorrect_.ForEach(correct => { poolCorrectShuffled_.Add(poolChoiceShuffled_.IndexOf(correct) + 1); });
			poolCorrectShuffled_.Sort();
			Answer = 0;
			Later = false;
		}

		public void Marking(int answer, bool later)
		{
			Answer = answer;
			Later = later;
		}
	}
}

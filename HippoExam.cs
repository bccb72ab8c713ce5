/*
 * Holds one shared exam in memory: three header strings, a category list, the full question pool,
 * a selected pool for one sitting, and a result history. Questions enter the full pool from a
 * binary blob or from an XML file, and SinkExams writes the same binary layout that SalvageExams
 * reads. HandOutExams filters and samples the full pool into the selected pool, and ShuffleExams
 * then sets question order and arranges choices. The selected-pool accessors need a HandOutExams
 * call first, because that field starts null. SalvageChronicl must set the history path before
 * SinkChronicl appends to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace Hippo
{
    /// <summary>
    /// Single shared object: the constructor is private, so callers reach it only through
    /// Instance().
    /// </summary>
    public class HippoExam
    {
        #region 考試の宣誓{2}

        /// <summary>
        /// Created lazily on the first Instance() call and kept for the life of the process.
        /// </summary>
        private static HippoExam exams_ = null;

        /// <summary>
        /// Guards creation of exams_ so that two threads cannot each build an instance.
        /// </summary>
        private static object lockInstance_ = new object();

        #endregion 考試の宣誓{2}

        /// <summary>
        /// 完全カテゴリプール
        /// </summary>
        private List<string> poolCategory_;

        /// <summary>
        /// 完全問題プール
        /// </summary>
        private List<HippoQues> poolQuesFull_;

        /// <summary>
        /// 演習問題プール
        /// </summary>
        private List<HippoQues> poolQuesFavorited_;

        /// <summary>
        /// History file path, set by SalvageChronicl and read by ShrinkChronicl and SinkChronicl.
        /// </summary>
        private string pathfileChronicl_;

        /// <summary>
        /// 受験結果プール
        /// </summary>
        private List<string> poolChronicl_;

        /// <summary>
        /// 試験名
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 種類
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Third header string, stored in the binary layout right after Type.
        /// </summary>
        public string Stone { get; set; }

        #region 考試の任命{1}

        /// <summary>
        /// The outer null test skips the lock once the instance exists. The inner test stops a
        /// second thread that also saw null from replacing the instance the first thread built.
        /// </summary>
        public static HippoExam Instance()
        {
            if (exams_ == null)
            {
                lock (lockInstance_)
                {
                    if (exams_ == null)
                    {
                        exams_ = new HippoExam();
                    }
                }
            }

            return exams_;
        }

        #endregion 考試の任命{1}

        #region 考試の口約{3}

        /// <summary>
        /// 引数なしコンストラクタ
        /// </summary>
        private HippoExam()
        {
            // poolQuesFavorited_ is not created here, so it stays null until HandOutExams assigns
            // it.
            poolCategory_ = new List<string>();
            poolQuesFull_ = new List<HippoQues>();
            poolChronicl_ = new List<string>();
        }

        ~HippoExam()
        {
        }

        #endregion 考試の口約{3}

        #region 考試の要求{4}

        /// <summary>
        /// Refills the existing list rather than swapping it, so a list already returned by
        /// Category() shows the new contents.
        /// </summary>
        public void ReplaceCategory(
            List<string> poolCategory)
        {
            poolCategory_.Clear();
            poolCategory_.AddRange(poolCategory);
        }

        /// <summary>
        /// カテゴリプールを返します。
        /// </summary>
        /// <returns>
        /// カテゴリプールを返します。
        /// </returns>
        public List<string> Category()
        {
            // Returns the live list, not a copy, so edits made by the caller change the pool.
            return poolCategory_;
        }

        /// <summary>
        /// カテゴリプールから該当位置のカテゴリを返します。指定したカテゴリ位置が不正な場合は空文字列を返します。
        /// </summary>
        /// <param name="posCategory">指定したカテゴリ位置</param>
        /// <returns>カテゴリプールから該当位置のカテゴリ</returns>
        public string CategoryAt(
            int posCategory)
        {
            // Only -1 and indexes at or past Count give the empty string. Other negative values,
            // such as -2, reach the indexer and throw ArgumentOutOfRangeException.
            if (posCategory == -1 ||
                posCategory >= poolCategory_.Count)
            {
                return string.Empty;
            }

            return poolCategory_[posCategory];
        }

        /// <summary>
        /// Lists each year found in the full pool once.
        /// </summary>
        public List<string> Years()
        {
            return
                (from ques in poolQuesFull_
                 select ques.Year)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Clears only the categories and the full pool. The selected pool, the history and the
        /// header strings are left as they are.
        /// </summary>
        public void VanishExams()
        {
            poolCategory_.Clear();
            poolQuesFull_.Clear();
        }

        #endregion 考試の要求{4}

        /// <summary>
        /// Reads three header strings, an Int32 category count with that many strings, and then
        /// question records until the stream ends. It appends to the current pools without clearing
        /// them, and returns the full pool size after sorting.
        /// </summary>
        public int SalvageExams(
            byte[] valueExams)
        {
            BinaryReader reader = null;

            try
            {
                reader = new BinaryReader(
                    new MemoryStream(valueExams));

                Caption = reader.ReadString();
                Type = reader.ReadString();
                Stone = reader.ReadString();

                // A count of zero or less reads no categories.
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    poolCategory_.Add(reader.ReadString());
                }

                string textChoice1, textChoice2, textChoice3, textChoice4;
                textChoice1 = string.Empty;
                textChoice2 = string.Empty;
                textChoice3 = string.Empty;
                textChoice4 = string.Empty;
                int lengthExhibit;

                // Each record holds Year, NumQues, category, correct value, statement, four choice
                // strings, and an Int32 length followed by that many exhibit bytes.
                while (reader.BaseStream.Position < reader.BaseStream.Length) {
                    HippoQues hippoQues = new HippoQues();
                    hippoQues.Year = reader.ReadString();
                    hippoQues.NumQues = reader.ReadString();
                    hippoQues.CodeCategory = reader.ReadInt32();
                    hippoQues.SalvageCorrect(reader.ReadInt32());
                    hippoQues.Statement = reader.ReadString();
                    textChoice1 = reader.ReadString();
                    textChoice2 = reader.ReadString();
                    textChoice3 = reader.ReadString();
                    textChoice4 = reader.ReadString();
                    hippoQues.Choice(textChoice1, textChoice2, textChoice3, textChoice4);
                    lengthExhibit = reader.ReadInt32();
                    hippoQues.Exhibit = reader.ReadBytes(lengthExhibit);

                    // A question is added only after all its fields are read, so a record cut
                    // short is never added.
                    poolQuesFull_.Add(hippoQues);
                };
            }
            catch (Exception)
            {
                // When reading fails, for example on truncated data, the records read so far are
                // kept, sorted like in the normal path, and counted.
                poolQuesFull_.Sort();
                return poolQuesFull_.Count;
            }
            finally
            {
                if (reader != null)
                {
                    // Closing the reader also closes the MemoryStream it wraps.
                    reader.Close();
                }
            }
            
            poolQuesFull_.Sort();

            return poolQuesFull_.Count;
        }

        /// <summary>
        /// Streams through the XML. An Exams element sets the year used by the questions after it.
        /// A Question start tag creates a question and clears the four choice texts. Statement and
        /// Choice elements then fill that question. The Question end tag attaches the choices and
        /// adds the question when it is not already in the pool. Returns how many questions were
        /// added, and does not sort.
        /// </summary>
        public int SalvageExamsXml(
            string pathfileExams)
        {
            XmlTextReader reader = new XmlTextReader(pathfileExams);
            // With no resolver, external resources such as DTDs or entities are not fetched.
            reader.XmlResolver = null;
            HippoQues hippoQues = null;
            string textChoice1 = string.Empty,
                textChoice2 = string.Empty,
                textChoice3 = string.Empty,
                textChoice4 = string.Empty;
            // Stays in force across questions until the next Exams element. A missing Year
            // attribute makes it null.
            string yearHeld = string.Empty;
            int numCategory;
            string strCorrect, numChoice;
            int countAdded = 0;

            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        #region 要素の開き
                    
                        if (reader.Name == Xmls.Exams)
                        {
                            yearHeld = reader.GetAttribute(Xmls.Year);
                        }
                        else if (reader.Name == Xmls.Question)
                        {
                            hippoQues = new HippoQues();
                            textChoice1 = string.Empty;
                            textChoice2 = string.Empty;
                            textChoice3 = string.Empty;
                            textChoice4 = string.Empty;
                            hippoQues.Year = yearHeld;
                            hippoQues.NumQues = reader.GetAttribute(Xmls.Number);
                            // A missing or non-integer category attribute gives -1, which is the
                            // value SalvageNoCategoryQues searches for.
                            if (int.TryParse(reader.GetAttribute(Xmls.Category),
                                out numCategory))
                            {
                                hippoQues.CodeCategory = numCategory;
                            }
                            else
                            {
                                hippoQues.CodeCategory = -1;
                            }

                            strCorrect = reader.GetAttribute(Xmls.Correct);
                            hippoQues.SalvageCorrect(strCorrect);
                        } 
                        else if (reader.Name == Xmls.Statement)
                        {
                            // A Statement element before any Question leaves hippoQues null here,
                            // so it throws NullReferenceException. The exception leaves the method
                            // after the reader is closed.
                            hippoQues.Statement = reader.ReadString();
                        } 
                        else if (reader.Name == Xmls.Choice)
                        {
                            // A choice whose number matches none of the four constants is ignored,
                            // and that choice stays empty.
                            numChoice = reader.GetAttribute(Xmls.Number);
                            if (numChoice == Xmls.Number1)
                            {
                                textChoice1 = reader.ReadString();
                            }
                            else if (numChoice == Xmls.Number2)
                            {
                                textChoice2 = reader.ReadString();
                            }
                            else if (numChoice == Xmls.Number3)
                            {
                                textChoice3 = reader.ReadString();
                            }
                            else if (numChoice == Xmls.Number4)
                            {
                                textChoice4 = reader.ReadString();
                            }
                        }
                        #endregion 要素の開き
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        #region 要素の閉じ

                        if (reader.Name == Xmls.Question)
                        {
                            hippoQues.Choice(
                                textChoice1, textChoice2, textChoice3, textChoice4);

                            // Contains uses HippoQues equality, so a question equal to one already
                            // in the pool is neither added nor counted.
                            if (!poolQuesFull_.Contains(hippoQues))
                            {
                                // 問題プールに同じ問題が無い場合に、新規登録
                                poolQuesFull_.Add(hippoQues);
                                countAdded++;
                            }
                        }
                        #endregion 要素の閉じ
                    }
                }
            }
            finally
            {
                // Closes the file even when the XML is malformed. The exception still reaches the
                // caller.
                reader.Close();
            }
            
            return countAdded;
        }

        #region HippoQues向け

        public bool HasQues(int numQues)
        {
            // With 3 questions, HasQues(3) is true and HasQues(4) is false. HasQues(0) is true
            // even for an empty pool.
            return poolQuesFull_.Count >= numQues;
        }

        public int FindIndexQues(
            string year, string numQues)
        {
            // Returns the first index whose year and number both match exactly, or -1 when there
            // is none.
            return poolQuesFull_.FindIndex(
                probe => (
                probe.Year == year &&
                probe.NumQues == numQues));
        }

        /// <summary>
        /// 分類がされていない問題から探し出す
        /// </summary>
        /// <returns>
        /// 分類がされていない問題の先頭位置。見つからなかった場合は、見つからなかったことをしらせます。
        /// </returns>
        public int SalvageNoCategoryQues()
        {
            // Returns -1 when every question has a category.
            return poolQuesFull_.FindIndex(
                probe => probe.CodeCategory == -1);
        }

        public bool SalvageQues(
            int posQues, ref HippoQues ques)
        {
            // If Count is 5, then posQues 5 fails because 5 < 6, and the caller gets a new empty
            // question and false. A negative posQues passes this test and then makes ElementAt
            // throw.
            if (poolQuesFull_.Count < posQues + 1)
            {
                ques = new HippoQues();
                return false;
            }

            ques = poolQuesFull_.ElementAt(posQues);

            return true;
        }

        /// <summary>
        /// 指定した問題が問題プールに存在するかどうか
        /// </summary>
        /// <param name="ques">指定した問題</param>
        /// <returns>指定した問題が存在する場合はtrue</returns>
        public bool ExistsQues(HippoQues ques)
        {
            return poolQuesFull_.Contains(ques);
        }

        /// <summary>
        /// 指定した問題を上書き保存します。
        /// </summary>
        /// <param name="ques">指定した問題</param>
        public void SinkQues(HippoQues ques)
        {
            // IndexOf uses the same equality as Contains. An equal question is replaced in place
            // and keeps its position. Any other question is appended at the end, and the pool is
            // not re-sorted.
            int posQues = poolQuesFull_.IndexOf(ques);
            if (posQues == -1)
            {
                poolQuesFull_.Add(ques);
            }
            else
            {
                poolQuesFull_[posQues] = ques;
            }
        }

        #endregion HippoQues向け
        
        /// <summary>
        /// Writes the layout that SalvageExams reads, in the same field order. A null Caption, Type
        /// or Stone makes BinaryWriter.Write throw, and the finally block still closes the writer.
        /// </summary>
        public byte[] SinkExams() {
            BinaryWriter writerExams = null;

            try {
                writerExams = new BinaryWriter(
                    new MemoryStream());

                writerExams.Write(Caption);
                writerExams.Write(Type);
                writerExams.Write(Stone);

                writerExams.Write(poolCategory_.Count);
                poolCategory_.ForEach(value => {
                    writerExams.Write(value);
                });

                int lengthExhibit;
                foreach (var item in poolQuesFull_) {
                    writerExams.Write(item.Year);
                    writerExams.Write(item.NumQues);
                    writerExams.Write(item.CodeCategory);
                    writerExams.Write(item.CorrectSinking);
                    writerExams.Write(item.Statement);
                    writerExams.Write(item.Choice(1));
                    writerExams.Write(item.Choice(2));
                    writerExams.Write(item.Choice(3));
                    writerExams.Write(item.Choice(4));

                    lengthExhibit = item.Exhibit.Length;
                    // The length prefix tells SalvageExams exactly how many exhibit bytes to read.
                    writerExams.Write(lengthExhibit);
                    writerExams.Write(item.Exhibit);
                }

                // Takes the bytes before the finally block closes the writer and its stream.
                return ((MemoryStream) writerExams.BaseStream).ToArray();
            }
            finally {
                writerExams.Close();
            }
        }

        /// <summary>
        /// 受験用のひな形を渡します。
        /// </summary>
        /// <param name="totalQues">設定された総数。</param>
        /// <param name="poolYear">年度のプール。</param>
        /// <param name="poolGenre">カテゴリのプール。</param>
        /// <param name="shuffleQues">出題順はランダムです。となっているか。</param>
        /// <param name="shuffleChoice">選択肢はランダムです。となっているか。</param>
        public void HandOutExams(
            int totalQues,
            List<string> poolYear,
            List<int> poolGenre,
            bool shuffleQues, bool shuffleChoice)
        {
            // Filters a copy, so the full pool keeps all of its entries.
            poolQuesFavorited_ = new List<HippoQues>(poolQuesFull_);

            // An empty year list applies no year filter, and the same holds for the genre list.
            if (poolYear.Count > 0)
            {
                poolQuesFavorited_ = poolQuesFavorited_.FindAll(
                    ques => poolYear.Contains(ques.Year));
            }

            if (poolGenre.Count > 0)
            {
                poolQuesFavorited_ = poolQuesFavorited_.FindAll(
                    ques => poolGenre.Contains(ques.CodeCategory));
            }

            // 総数を越えた分は、必要ないので、
            // ランダムに並べ替えて先頭（＝ランダム）から必要な分を取り出した結果にする。
            if (poolQuesFavorited_.Count > totalQues)
            {
                // Ordering by a fresh Guid for each item gives a random order before the cut. For
                // example, with 40 matches and totalQues 20, 20 random questions remain. With 20
                // or fewer matches, all are kept.
                poolQuesFavorited_ = (
                    from seq in poolQuesFavorited_
                    orderby Guid.NewGuid()
                    select seq)
                    .Take(totalQues)
                    .ToList();
            }

            ShuffleExams(shuffleQues, shuffleChoice);
        }

        /// <summary>
        /// 受験用のひな形を渡します。
        /// </summary>
        /// <param name="year">年度。</param>
        /// <param name="shuffleQues">出題順はランダムです。となっているか。</param>
        /// <param name="shuffleChoice">選択肢はランダムです。となっているか。</param>
        public void HandOutExams(
            string year,
            bool shuffleQues, bool shuffleChoice)
        {
            // Keeps only the exact year, then takes at most 10 from the end in pool order,
            // shuffles them and keeps 5. For example, 12 matches skip 2, and 5 of the last 10
            // remain. With 3 matches, all 3 remain.
            poolQuesFavorited_ = poolQuesFull_.FindAll(
                ques => ques.Year == year);

            poolQuesFavorited_ =
                // 末尾の最大10問をランダムに並び替えた結果から
                (from seq in poolQuesFavorited_.Skip(
                    Math.Max(poolQuesFavorited_.Count - 10, 0))
                 orderby Guid.NewGuid()
                 select seq).ToList();
            poolQuesFavorited_ = (poolQuesFavorited_)
                // ランダムに並び替えた上から指定した数だけ取り出している。
                .Take(Math.Min(poolQuesFavorited_.Count,5))
                .ToList();

            ShuffleExams(shuffleQues, shuffleChoice);
        }

        /// <summary>
        /// プールの並べ替えを行います。
        /// </summary>
        /// <param name="shuffleQues">問題の並べ替えをします。となっているか。</param>
        /// <param name="shuffleChoice">選択肢の並べ替えをします。となっているか。</param>
        public void ShuffleExams(
            bool shuffleQues, bool shuffleChoice)
        {
            // 出題順に並び替え
            if (shuffleQues)
            {
                // Needs the selected pool from HandOutExams. Before that the field is null, and
                // this method throws.
                poolQuesFavorited_ = (
                    from seq in poolQuesFavorited_
                    orderby Guid.NewGuid()
                    select seq)
                    .ToList();
            }
            else
            {
                // Without shuffling, questions follow HippoQues's own sort order.
                poolQuesFavorited_.Sort();
            }

            // 選択肢の取り出し順変更
            poolQuesFavorited_.ForEach(ques =>
            {
                // Runs for every selected question whatever the flag is, passing the flag to
                // ArrangeQues.
                ques.ArrangeQues(shuffleChoice);
            });
        }

        #region 受験用向け

        /// <summary>
        /// 受験用問題プールを返します。
        /// </summary>
        /// <returns>受験用問題プールを返します。</returns>
        public List<HippoQues> SalvageQuesFavorited()
        {
            // Returns the live list, which is null before the first HandOutExams call.
            return poolQuesFavorited_;
        }

        /// <summary>
        /// 受験用問題プールから該当位置の問題を返します。
        /// </summary>
        /// <param name="posSeqQues">指定した問題位置</param>
        /// <returns>受験用問題プールから該当位置の問題</returns>
        public HippoQues SalvageQuesFavorited(
            int posSeqQues)
        {
            // A position outside the selected pool throws ArgumentOutOfRangeException.
            return poolQuesFavorited_[posSeqQues];
        }

        public int CountSelectedQues()
        {
            // Throws NullReferenceException if HandOutExams has not run yet.
            return poolQuesFavorited_.Count;
        }

        #endregion 受験用向け

        #region 実績の味方{5}

        public string[] SalvageChronicl(
            string pathfileChronicl)
        {
            // Stores the path for the later SinkChronicl calls, then trims the file and returns
            // the lines it kept.
            pathfileChronicl_ = pathfileChronicl;

            return ShrinkChronicl();
        }

        private string[] ShrinkChronicl()
        {
            try
            {
                // ファイルを取り出し、大量なので小さくする
                string[] chronicls = File.ReadAllLines(pathfileChronicl_)
                    .Reverse()
                    .Take(Values.LimitChronicl)
                    .Reverse()
                    .ToArray();
                File.WriteAllLines(pathfileChronicl_, chronicls);

                return chronicls;
            }
            catch (Exception)
            {
                // Any read or write failure, such as a missing file, gives null.
                return null;
            }
        }

        /// <summary>
        /// 記憶した履歴を渡します。
        /// </summary>
        /// <returns>
        /// 記憶した履歴を渡します。
        /// </returns>
        public string[] TakeChronicl()
        {
            // Hands over the entries added since the last call and then empties the list. The file
            // is not touched.
            string[] chronicl = poolChronicl_.ToArray();
            poolChronicl_.Clear();
            return chronicl;
        }

        public void SinkChronicl(
            string comingNew)
        {
            // The entry goes into memory before the file write, so it stays there even if the
            // append throws. The return value of ShrinkChronicl is ignored.
            poolChronicl_.Add(comingNew);

            File.AppendAllLines(pathfileChronicl_, new string[] { comingNew });

            ShrinkChronicl();
        }

        #endregion 実績の味方{5}
    }
}

/*
 * Builds the exam on the shared HippoExam instance in steps: questions from every XML file,
 * categories replaced from the text file, caption and type set, and then each image attached to
 * the question its file name gives. SinkExams then serializes the result, and SinkExamFile writes
 * it to the source folder.
 */
using System;
using System.IO;
using System.Linq;

namespace Hippo
{
    /// <summary>
    /// 試験のソース（年度ごとのXML、分類の一覧 category.txt、「年度_問題番号.png」の参考資料）から
    /// 暗号化した試験ファイル mnkn.hippo を作ります。
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // The source folder defaults to "exams", relative to the working directory.
            string pathExams = (args.Length > 0) ? args[0] : "exams";
            HippoExam exams = HippoExam.Instance();

            // Files are read in path order, so the import order does not depend on the order
            // Directory.GetFiles returns.
            foreach (string pathfileXml in Directory.GetFiles(pathExams, "*.xml").OrderBy(path => path))
            {
                Console.WriteLine("{0}: {1}問", pathfileXml, exams.SalvageExamsXml(pathfileXml));
            }

            exams.ReplaceCategory(File.ReadAllLines(Path.Combine(pathExams, "category.txt")).ToList());
            exams.Caption = "情報処理基礎 演習問題";
            exams.Type = "午前";
            // ライセンスの照合値は作成者の秘密鍵で署名するもの。ここでは作らない。
            exams.Stone = string.Empty;

            foreach (string pathfileExhibit in Directory.GetFiles(pathExams, "*.png"))
            {
                // For 2015_6.png this yields "2015" and "6", the year and question number that
                // FindIndexQues looks up.
                string[] yearNumQues = Path.GetFileNameWithoutExtension(pathfileExhibit).Split('_');
                int posQues = exams.FindIndexQues(yearNumQues[0], yearNumQues[1]);
                HippoQues ques = null;
                // Images whose question is not found are skipped; SinkQues hands the changed
                // question back to the exam.
                if ((posQues != -1) && exams.SalvageQues(posQues, ref ques))
                {
                    ques.Exhibit = File.ReadAllBytes(pathfileExhibit);
                    exams.SinkQues(ques);
                }
            }

            string pathfileExams = Path.Combine(pathExams, "mnkn.hippo");
            // Fresh GUID strings are used on each run, in the positions the tests fill with
            // "password" and "seedSalt".
            HippoFunctions.SinkExamFile(exams.SinkExams(), pathfileExams,
                Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), 1000);
            Console.WriteLine("{0}: {1}", pathfileExams, exams.Caption);
        }
    }
}

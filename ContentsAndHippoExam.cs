/*
 * Defines constant strings, formats, grid column names, default values and XML element names, plus
 * one shared HippoExam object that holds the loaded question pool. Questions enter the pool from a
 * byte array (SalvageExams), from an XML file (SalvageExamsXml) or one at a time (SinkQues), and
 * SinkExams writes the pool back in the same binary layout that SalvageExams reads. HandOutExams
 * copies a filtered, size-limited selection into a second list, which ShuffleExams orders and the
 * SalvageQuesFavorited and CountSelectedQues members read; both lists hold the same question
 * objects. A separate text log of past results is bound to a path by SalvageChronicl, appended to
 * by SinkChronicl and cut down to at most Values.LimitChronicl lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Hippo
{
    /// <summary>
    /// 定数値を格納するstaticクラスです。
    /// </summary>
    public class Contents
    {
        /// <summary>
        /// ファイルのヘッダー情報です。
        /// </summary>
        public const string CodeMagic = "HEDH";

        /// <summary>
        /// 合言葉の定数値です。
        /// </summary>
        public const string CodeMagicPhrase = "YOUR_CODE_MAGIC_PHRASE";

        /// <summary>
        /// ハッシュアルゴリズム「SHA1」を明記した定数値です。
        /// </summary>
        public const string AlgorithmHashSignature = "SHA1";

        /// <summary>
        /// 過去問データを出力するファイルの拡張子「hst」を文字列で表現した定数値です。
        /// </summary>
        public const string ExtensionChronicl = "hst";

        /// <summary>
        /// マーセンヌツイスタの数列に用いる定数値です。
        /// </summary>
        public const int N = 624;

        /// <summary>
        /// マーセンヌツイスタの数列に用いる定数値です。
        /// </summary>
        public const int M = 397;

        /// <summary>
        /// マーセンヌツイスタの数列に用いる定数値です。
        /// </summary>
        public const ulong MatrixA = 2567483615UL;

        /// <summary>
        /// マーセンヌツイスタの数列に用いる定数値です。
        /// </summary>
        public const ulong MaskLower = 2147483647UL;

        /// <summary>
        /// マーセンヌツイスタの数列に用いる定数値です。
        /// </summary>
        public const ulong MaskUpper = 2147483648UL;

        /// <summary>
        /// 定数クラスのインスタンスを初期化します。
        /// </summary>
        public Contents() : base() { }
    }

    /// <summary>
    /// 書式を格納するstaticクラスです。
    /// </summary>
    public class Formats
    {
        /// <summary>
        /// 出題年と問題番号を宣言するテキストの書式です。
        /// </summary>
        public const string NumQuesYearHeld = "{0} 問題{1, 2}";

        /// <summary>
        /// 出題年を宣言するテキストの書式です。
        /// </summary>
        public const string YearHeld = "{0}(平成{1})年度";

        /// <summary>
        /// ラベルにセットする問題の総数を表現する書式です。
        /// </summary>
        public const string TotalQues = "/ {0}";

        /// <summary>
        /// 書式クラスのインスタンスを初期化します。
        /// </summary>
        public Formats() : base() { }
    }

    /// <summary>
    /// 常用句を格納するstaticクラスです。
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// 申し訳ございませんという意味の文字列です。
        /// </summary>
        public const string TitleSorry = "申し訳ございません";

        /// <summary>
        /// 何かしらのエラーで処理を継続できませんという意味の文字列です。
        /// </summary>
        public const string NoticeNotBeContinued1 = "何かしらのエラーで処理を継続できません。";

        /// <summary>
        /// 環境を確認して再起動をお願いしますという意味の文字列です。
        /// </summary>
        public const string NoticeNotBeContinued2 = "環境を確認して再起動してください。";

        /// <summary>
        /// どうにもならない場合は再インストールをお願いしますの意味の述語部です。
        /// </summary>
        public const string NoticeNotBeContinued3 = "どうにもならない場合は再インストールしてみてください。";

        /// <summary>
        /// キャンセルはできませんという意味の述語部です。
        /// </summary>
        public const string NoticeNotBeCanceled = "キャンセルはできません。";

        /// <summary>
        /// ライセンスの確認という意味の文字列です。
        /// </summary>
        public const string TitleLicensing = "ライセンスの確認";

        /// <summary>
        /// ライセンス登録を促す表現の文章です。
        /// </summary>
        public const string ConfirmLicensingPromotion1 = "ライセンス登録すると、収録したすべての試験問題を使用できるようになります。";

        /// <summary>
        /// ライセンス登録を促す表現の文章です。
        /// </summary>
        public const string ConfirmLicensingPromotion2 = "お気に召しましたら、是非、ライセンス登録をお願いいたします。";

        /// <summary>
        /// ライセンスの要否をお伺いする表現の文章です。
        /// </summary>
        public const string ConfirmLicensingPromotion3 = "すべての試験問題を使用可能にする場合は[はい(Y)]を選択してください。";

        /// <summary>
        /// ライセンスの要否をお伺いする表現の文章です。
        /// </summary>
        public const string ConfirmLicensingPromotion4 = "このまま試用を開始する場合は[いいえ(N)]を選択してください。";

        /// <summary>
        /// どうされましたか?という意味の文字列です。
        /// </summary>
        public const string TitleWhatsUp = "どうされましたか?";

        /// <summary>
        /// すばらしい!!という意味の文字列です。
        /// </summary>
        public const string TitleWonderful = "すばらしい!!";

        /// <summary>
        /// ライセンスキーの入力欄を曝すことを求める文章です。
        /// </summary>
        public const string PromoteLicense1 = "ライセンスキーを入力し、[登録]を選択してください。";

        /// <summary>
        /// ライセンスキーの入力欄を曝すことを求める文章です。
        /// </summary>
        public const string PromoteLicense2 = "ライセンスキーは数字のみでハイフン「-」は入力不要です。";

        /// <summary>
        /// ライセンスの登録が完了したことに対する喜びの表現の文章です。
        /// </summary>
        public const string NoticeLicenseSucceeded1 = "ご登録くださいまして誠にありがとうございます。";

        /// <summary>
        /// ライセンスの登録が完了したことに対する感謝の表現の文章です。
        /// </summary>
        public const string NoticeLicenseSucceeded2 = "今後とも末永くご愛顧賜りますよう、お願い申し上げます。";

        /// <summary>
        /// ライセンスキーを認証できなかった旨を伝えるための述語部です。
        /// </summary>
        public const string NoticeLicenseFailed1 = "ライセンスキーが確認できませんでした。";

        /// <summary>
        /// ライセンスキーの再入力を求めるための述語部です。
        /// </summary>
        public const string NoticeLicenseFailed2 = "お手数ですが内容をご確認の上、もう一度ご入力くださいますでしょうか。";

        /// <summary>
        /// 添付資料を鑑賞し終え、解答する問題文の直前だという意味の述語部です。
        /// </summary>
        public const string NoticeBeginningQues = "試験問題の先頭です。";

        /// <summary>
        /// 添付資料が存在しないという意味の述語部です。
        /// </summary>
        public const string NoticeNoExhibits = "この試験問題に参考資料はありません。";

        /// <summary>
        /// 採点を開始確認という意味の文字列です。
        /// </summary>
        public const string TitleScoring = "採点開始の確認";

        /// <summary>
        /// 採点の開始するか否かの素朴な問いの文章です。
        /// </summary>
        public const string ConfirmScoringAllAnswered1 = "解答の見直しはもうお済みでしょうか?";

        /// <summary>
        /// 採点の開始するか否かの素朴な問いの文章です。
        /// </summary>
        public const string ConfirmScoringAllAnswered2 = "解答を確定して採点する場合は[OK]を選択してください。";

        /// <summary>
        /// 採点の開始するか否かの素朴な問いの文章です。
        /// </summary>
        public const string ConfirmScoringAllAnswered3 = "まだお済みでない場合は[キャンセル]を選択してください。";

        /// <summary>
        /// 採点の開始するか否かの使命的な問いの文章です。
        /// </summary>
        public const string ConfirmScoringInAnswer1 = "まだ解答していない問題があるようです。";

        /// <summary>
        /// 採点の開始するか否かの素朴な問いの文章です。
        /// </summary>
        public const string ConfirmScoringInAnswer2 = "このまま採点する場合は[OK]を選択してください。";

        /// <summary>
        /// 採点の開始するか否かの素朴な問いの文章です。
        /// </summary>
        public const string ConfirmScoringInAnswer3 = "解答を続ける場合は[キャンセル]を選択してください。";

        /// <summary>
        /// 試験終了を確認するという意味の文字列です。
        /// </summary>
        public const string TitleFinishing = "試験終了の確認";

        /// <summary>
        /// 試験を終了するか否かを問いかける先行部分です。
        /// </summary>
        public const string ConfirmFinishingNoScoring1 = "まだ採点していないようです。";

        /// <summary>
        /// 試験を終了するか否かを問いかける表現の文章です。
        /// </summary>
        public const string ConfirmFinishingNoScoring2 = "このまま試験を終了する場合は[OK]を選択してください。";

        /// <summary>
        /// 試験を終了するか否かを問いかける表現の文章です。
        /// </summary>
        public const string ConfirmFinishingNoScoring3 = "試験を続ける場合は[キャンセル]を選択してください。";

        /// <summary>
        /// 正解を見るという意味のボタンの文字列です。
        /// </summary>
        public const string TextButtonViewingCorrect = "正解を見る";

        /// <summary>
        /// 正解を隠すという意味のボタンの文字列です。
        /// </summary>
        public const string TextButtonHidingCorrect = "正解を隠す";

        /// <summary>
        /// すばらしい!!もう何も言うことはありませんという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation95 = "すばらしい!!もう何も言うことはありません。";

        /// <summary>
        /// 完璧に近い仕上がりです。さすがです。という意味の文字列です。
        /// </summary>
        public const string TitleEvaluation90 = "完璧に近い仕上がりです。さすがです。";

        /// <summary>
        /// 十分な出来です。確実にいきましょうという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation80 = "十分な出来です。確実にいきましょう。";

        /// <summary>
        /// なかなかよいです。年度によってはいけますという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation70 = "なかなかよいです。年度によってはいけます。";

        /// <summary>
        /// もう一皮剥ければ確実にいけますという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation60 = "もう一皮剥ければ確実にいけます。";

        /// <summary>
        /// ひらめけばいける可能性がありますという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation50 = "ひらめけばいける可能性があります。";

        /// <summary>
        /// 好みを見つけてみましょうという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation40 = "好みを見つけてみましょう。";

        /// <summary>
        /// 確率論的に忠実な感じですという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation30 = "確率論的に忠実な感じです。";

        /// <summary>
        /// まだまだこれからですという意味の文字列です。
        /// </summary>
        public const string TitleEvaluation00 = "まだまだこれからです。";

        /// <summary>
        /// 採点結果を知らせる表現の文章です。
        /// </summary>
        public const string ConfirmScored1 = "問題数:{0}問、正解数:{1}問、正解率:{2:P2}でした。";

        /// <summary>
        /// 採点後の操作を問いかける表現の文章です。
        /// </summary>
        public const string ConfirmScoredFollowing1 = "解答画面に戻る場合は[OK]を選択してください。";

        /// <summary>
        /// 採点後の操作を問いかける表現の文章です。
        /// </summary>
        public const string ConfirmScoredFollowing2 = "採点画面のままにする場合は[キャンセル]を選択してください。";

        /// <summary>
        /// 常用句クラスのインスタンスを初期化します。
        /// </summary>
        public Messages() : base() { }
    }

    /// <summary>
    /// 列ヘッダーを格納するstaticクラスです。
    /// </summary>
    public class Columns
    {
        /// <summary>
        /// チェックボックス列ヘッダーを格納する文字列です。
        /// </summary>
        public const string Later = "chkLater";

        /// <summary>
        /// 問題番号列ヘッダーを格納する文字列です。
        /// </summary>
        public const string SeqQues = "txtSeqQues";

        /// <summary>
        /// 出題年列ヘッダーを格納する文字列です。
        /// </summary>
        public const string YearHeld = "txtYearHeld";

        /// <summary>
        /// 解答列ヘッダーを格納する文字列です。
        /// </summary>
        public const string Answer = "txtAnswer";

        /// <summary>
        /// 正解列ヘッダーを格納する文字列です。
        /// </summary>
        public const string Correct = "txtCorrect";

        /// <summary>
        /// 正解を隠す列ヘッダーを格納する文字列です。
        /// </summary>
        public const string CorrectHide = "txtCorrectHide";

        /// <summary>
        /// 正解の正誤列ヘッダーを格納する文字列です。
        /// </summary>
        public const string Errata = "txtErrata";

        /// <summary>
        /// 過去問数列ヘッダーを格納する文字列です。
        /// </summary>
        public const string NumChronicl = "txtNumChronicl";

        /// <summary>
        /// 出題問題数列ヘッダーを格納する文字列です。
        /// </summary>
        public const string TotalQues = "txtTotalQues";

        /// <summary>
        /// 解答済列ヘッダーを格納する文字列です。
        /// </summary>
        public const string NumAnswer = "txtNumAnswer";

        /// <summary>
        /// 正解数列ヘッダーを格納する文字列です。
        /// </summary>
        public const string NumCorrect = "txtNumCorrect";

        /// <summary>
        /// 正解率列ヘッダーを格納する文字列です。
        /// </summary>
        public const string RateCorrect1 = "txtRateCorrect1";

        /// <summary>
        /// 正解率列ヘッダーを格納する文字列です。
        /// </summary>
        public const string RateCorrect2 = "txtRateCorrect2";

        /// <summary>
        /// 正解列の幅をex文字数で表現する定数値です。
        /// </summary>
        public const int WidthViewCorrect = 22;

        /// <summary>
        /// 正解を隠す列の幅をex文字数で表現する定数値です。
        /// </summary>
        public const int WidthHideCorrect = 2;

        /// <summary>
        /// 列ヘッダークラスのインスタンスを初期化します。
        /// </summary>
        public Columns() : base() { }
    }

    /// <summary>
    /// フィールドの既定値を格納するstaticクラスです。
    /// </summary>
    public class Values
    {
        /// <summary>
        /// 出題問題数の既定値を格納する定数値です。
        /// </summary>
        public const int TotalQues = 50;

        /// <summary>
        /// 過去問配列数の上限値を格納する定数値です。
        /// </summary>
        public const int LimitChronicl = 1000;

        /// <summary>
        /// 正解と日本語で宣言するための定数値です。
        /// </summary>
        public const string Correct = "正解";
        
        /// <summary>
        /// 正解であることを示す記号の定数値です。
        /// </summary>
        public const string Right = "○";

        /// <summary>
        /// 不正解であることを示す記号の定数値です。
        /// </summary>
        public const string Wrong = "×";
        
        /// <summary>
        /// 正解を隠していることを示す記号の定数値です。
        /// </summary>
        public const string Hiding = "-";

        /// <summary>
        /// ラベルの奥側の文字列を表現する色の定数値です。
        /// </summary>
        public const int ColorLabelHead = 0x660000;

        /// <summary>
        /// ラベルの手前側の文字列を表現する色の定数値です。
        /// </summary>
        public const int ColorLabelTail = 0xD7BDBD;

        /// <summary>
        /// ラベルの奥の背景色を表現するための定数値です。
        /// </summary>
        public const int ColorLabelBack = 0xD8CECE;

        /// <summary>
        /// 採点開始ボタンの本格運用中の訳語です。
        /// </summary>
        public const string StartLicensed = "開始";

        /// <summary>
        /// 採点開始ボタンの試用期間中の訳語です。
        /// </summary>
        public const string StartTrial = "試用開始";

        /// <summary>
        /// フィールドの既定値クラスのインスタンスを初期化します。
        /// </summary>
        public Values() : base() { }
    }

    /// <summary>
    /// 過去問データから参照する文字列を格納するstaticクラスです。
    /// </summary>
    public class Xmls
    {
        /// <summary>
        /// 過去問データにおける試験名を示す表現です。
        /// </summary>
        public const string Exams = "exams";

        /// <summary>
        /// 過去問データにおける出題年度を示す表現です。
        /// </summary>
        public const string Year = "year";

        /// <summary>
        /// 過去問データにおける問題を示す表現です。
        /// </summary>
        public const string Question = "question";

        /// <summary>
        /// 過去問データにおける問題番号を示す表現です。
        /// </summary>
        public const string Number = "num";

        /// <summary>
        /// 過去問データにおける正解を示す表現です。
        /// </summary>
        public const string Correct = "correct";

        /// <summary>
        /// 過去問データにおける問題分類を示す表現です。
        /// </summary>
        public const string Category = "category";

        /// <summary>
        /// 過去問データにおける問題文を示す表現です。
        /// </summary>
        public const string Statement = "statement";

        /// <summary>
        /// 過去問データにおける選択肢を示す表現です。
        /// </summary>
        public const string Choice = "choice";

        /// <summary>
        /// 過去問データにおける選択肢の番号その一を示す表現です。
        /// </summary>
        public const string Number1 = "1";

        /// <summary>
        /// 過去問データにおける選択肢の番号その二を示す表現です。
        /// </summary>
        public const string Number2 = "2";

        /// <summary>
        /// 過去問データにおける選択肢の番号その三を示す表現です。
        /// </summary>
        public const string Number3 = "3";

        /// <summary>
        /// 過去問データにおける選択肢の番号その四を示す表現です。
        /// </summary>
        public const string Number4 = "4";

        /// <summary>
        /// 過去問データから参照する文字列クラスのインスタンスを初期化します。
        /// </summary>
        public Xmls() : base() { }
    }

    /// <summary>
    /// 定数値を格納するstaticクラスです。
    /// </summary>
    public class SettingsKey
    {
        /// <summary>
        /// 試験問題ファイルの置き場を記録する参照キーです
        /// </summary>
        public const string PathFileExams = "PathFileExams";

        /// <summary>
        /// 定数クラスのインスタンスを初期化します。
        /// </summary>
        public SettingsKey() : base() { }
    }

    /// <summary>
    /// 定数値を格納するstaticクラスです。
    /// </summary>
    public class SettingsDefault
    {
        /// <summary>
        /// 既定の試験問題ファイルです
        /// </summary>
        public const string PathFileExams = @".\exams\mnkn.hippo";

        /// <summary>
        /// 定数クラスのインスタンスを初期化します。
        /// </summary>
        public SettingsDefault() : base() { }
    }

    /// <summary>
    /// 試験データの読込・参照・回収を担うsingletonクラスです。
    /// </summary>
    public class HippoExam
    {
        /// <summary>
        /// 唯一のインスタンスです。
        /// </summary>
        private static HippoExam exams_ = null;

        /// <summary>
        /// 生成済みの状態かを確認するための補助インスタンスです。
        /// </summary>
        private static object lockInstance_ = new object();

        /// <summary>
        /// 試験問題全体の分類名群を格納しています。
        /// </summary>
        private List<string> poolCategory_;

        /// <summary>
        /// 試験問題オブジェクトの配列を格納しています。
        /// </summary>
        private List<HippoQues> poolQuesFull_;

        /// <summary>
        /// 採点画面に渡す試験問題オブジェクトの配列を格納しています。
        /// </summary>
        private List<HippoQues> poolQuesFavorited_;

        /// <summary>
        /// 文字列配列として取り扱う表現の過去問データのファイルの置き場を格納しています。
        /// </summary>
        private string pathfileChronicl_;

        /// <summary>
        /// 過去問データの文字列配列を格納しています。
        /// </summary>
        private List<string> poolChronicl_;

        /// <summary>
        /// 試験の題名を取得または設定します。
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 試験の実施区分を取得または設定します。
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 隠された鍵として取り扱う表現の文字列を取得または設定します。
        /// </summary>
        public string Stone { get; set; }

        /// <summary>
        /// 試験データクラスのインスタンスを返します。
        /// </summary>
        /// <returns>試験データクラスのインスタンス</returns>
        public static HippoExam Instance()
        {
            // The first check skips the lock once the instance exists, so most calls never contend
            // for lockInstance_.
            if (exams_ == null)
            {
                // Two threads can both see null above, so creation is serialized here.
                lock (lockInstance_)
                {
                    // Re-checks inside the lock. A thread that waited on the lock finds the
                    // instance already built and reuses it, so only one HippoExam is ever
                    // constructed.
                    exams_ = exams_ ?? new HippoExam();
                }
            }

            // Every caller gets the same object, so all pools below are shared program-wide state.
            return exams_;
        }

        /// <summary>
        /// メンバを初期化します。
        /// </summary>
        private HippoExam()
        {
            // Category, question and log pools start empty rather than null, so loaders can append
            // straight away.
            poolCategory_ = new List<string>();
            // poolQuesFavorited_ is deliberately not created here. It stays null until a
            // HandOutExams overload runs, so ShuffleExams, SalvageQuesFavorited and
            // CountSelectedQues need one of those calls first.
            poolQuesFull_ = new List<HippoQues>();
            // Holds only log lines added through SinkChronicl since the last TakeChronicl, not the
            // lines read from the file.
            poolChronicl_ = new List<string>();
        }

        /// <summary>
        /// メンバを破棄します。
        /// </summary>
        ~HippoExam() { }

        /// <summary>
        /// 試験問題全体の分類名群を入れ替えます。
        /// </summary>
        /// <param name="poolCategory">試験問題全体の分類名群</param>
        public void ReplaceCategory(List<string> poolCategory)
        {
            // Clearing first makes this a replacement, not a merge. A category index that pointed
            // past the new list's end will then resolve to an empty name in CategoryAt.
            poolCategory_.Clear();
            // AddRange copies the entries, so later changes to the caller's list do not reach the
            // pool.
            poolCategory_.AddRange(poolCategory);
        }

        /// <summary>
        /// 試験問題全体の分類名群を参照します。
        /// </summary>
        /// <returns>試験問題全体の分類名群</returns>
        public List<string> Category()
        {
            // Returns the live list, not a copy, so a caller that edits it changes what CategoryAt
            // and SinkExams see.
            return poolCategory_;
        }

        /// <summary>
        /// 指定した分類コードに対照する分類名を参照します。
        /// </summary>
        /// <param name="posCategory">分類コード</param>
        /// <returns>試験問題全体の分類名</returns>
        public string CategoryAt(int posCategory)
        {
            // Both -1, which the XML loader uses for a question with no usable category, and an
            // index past the end yield an empty string. For example, with 3 names, index 3 gives 3
            // < 4 and returns empty, while index 2 gives 3 < 3, which is false, and returns the
            // third name. Other negative values reach the list indexer, which throws
            // ArgumentOutOfRangeException.
            return posCategory == -1 || poolCategory_.Count < posCategory + 1 ? string.Empty : poolCategory_[posCategory];
        }

        /// <summary>
        /// 試験問題全体の出題年を参照します。
        /// </summary>
        /// <returns>試験問題全体の出題年</returns>
        public List<string> Years()
        {
            // Builds the list fresh on each call from the questions' Year strings, with duplicates
            // removed. Years that differ only in spelling count as separate entries.
            return poolQuesFull_.Select(ques => ques.Year).Distinct().ToList();
        }

        /// <summary>
        /// 試験問題全体のすべてを破棄します。
        /// </summary>
        public void VanishExams()
        {
            // Empties only the categories and the full question pool. Caption, Type, Stone, the
            // selection from HandOutExams and the log pool keep their values.
            poolCategory_.Clear();
            // Loaders append to this pool, so this is the call that lets a new load start from
            // nothing.
            poolQuesFull_.Clear();
        }

        /// <summary>
        /// 試験問題全体の配列を引き揚げます。
        /// </summary>
        /// <param name="valueExams">試験問題の引き揚げ先配列</param>
        /// <returns>試験問題全体の配列の行数</returns>
        public int SalvageExams(byte[] valueExams)
        {
            // Declared outside the try so the finally block can close it.
            BinaryReader dscExams = null;

            // Reads a layout of three strings, an Int32 category count and that many strings, then
            // question records one after another until the stream ends.
            try
            {
                // BinaryReader defaults to UTF-8 and length-prefixed strings, which matches how
                // BinaryWriter in SinkExams writes them.
                dscExams = new BinaryReader(new MemoryStream(valueExams));

                // Header strings are overwritten on every call. Categories and questions, by
                // contrast, are appended to what the pools already hold.
                Caption = dscExams.ReadString();
                Type = dscExams.ReadString();
                Stone = dscExams.ReadString();

                // 分類配列の表現を引き揚げます。
                int numCategory = dscExams.ReadInt32();
                // A count of zero or below skips the loop, leaving the category pool unchanged.
                while (numCategory > 0)
                {
                    // Names are added in file order, so a question's CodeCategory stays an index
                    // into this list as long as the pool was empty before the load.
                    poolCategory_.Add(dscExams.ReadString());
                    // Counts down to zero, reading exactly numCategory strings.
                    numCategory--;
                }

                // 問題文、選択肢の表現を引き揚げます。
                string optChoice1 = string.Empty;
                // These locals carry each record's four choices from the reads below into the
                // single Choice call.
                string optChoice2 = string.Empty;
                // Overwritten for every record, so no value carries over between questions.
                string optChoice3 = string.Empty;
                // Overwritten for every record, so no value carries over between questions.
                string optChoice4 = string.Empty;

                // There is no question count in the layout, so the end of the stream marks the
                // last record. A stream that ends partway through a record raises
                // EndOfStreamException, which the catch below handles.
                while (dscExams.BaseStream.Position < dscExams.BaseStream.Length)
                {
                    // 問題単体の表現を引き揚げます。
                    var hippoQues = new HippoQues();

                    // Field order in each record must mirror the writes in SinkExams: year,
                    // number, category, correct sign, statement, four choices, exhibit length and
                    // bytes.
                    hippoQues.Year = dscExams.ReadString();
                    // Read as a string, not a number, so question numbers keep the exact text they
                    // were written with.
                    hippoQues.NumQues = dscExams.ReadString();
                    // The category is stored as an Int32 code, not a name. It is resolved through
                    // CategoryAt.
                    hippoQues.CodeCategory = dscExams.ReadInt32();

                    // The correct answer is stored as an Int32 and decoded by HippoQues, not by
                    // this method.
                    int oppSign = dscExams.ReadInt32();
                    // Decoding happens before the choices are read. This matches where SinkExams
                    // writes the value, between the category code and the statement.
                    hippoQues.SalvageCorrect(oppSign);

                    // The statement follows the correct-answer value in the record.
                    hippoQues.Statement = dscExams.ReadString();
                    // Choices are read in order 1 to 4, matching Choice(1) to Choice(4) in
                    // SinkExams.
                    optChoice1 = dscExams.ReadString();
                    // Second choice, read right after the first.
                    optChoice2 = dscExams.ReadString();
                    // Third choice, read right after the second.
                    optChoice3 = dscExams.ReadString();
                    // Fourth choice, the last string field of the record.
                    optChoice4 = dscExams.ReadString();

                    // All four choices are handed over together once read.
                    hippoQues.Choice(optChoice1, optChoice2, optChoice3, optChoice4);

                    // 添付資料を引き揚げます。
                    int numExhibit = dscExams.ReadInt32();
                    // The exhibit is length-prefixed, so a length of 0 gives an empty array. If
                    // the stream holds fewer bytes than the length, ReadBytes returns only what is
                    // left, and the next loop test then ends the load.
                    hippoQues.Exhibit = dscExams.ReadBytes(numExhibit);

                    // The question is added only after every field has been read, so a record cut
                    // off midway never enters the pool.
                    poolQuesFull_.Add(hippoQues);
                }
            }
            catch (Exception)
            {
                // On a read failure, the questions fully read so far stay in the pool, sorted as
                // below, and their count is returned. The half-read question is dropped. The
                // finally block still closes the reader.
                poolQuesFull_.Sort();
                // The count covers the whole pool, including questions that were there before this
                // call.
                return poolQuesFull_.Count;
            }
            finally
            {
                // Closing the reader also closes the MemoryStream wrapped around the caller's
                // array.
                if (dscExams != null) dscExams.Close();
            }

            // 問題番号の昇順に並べ替えます。
            poolQuesFull_.Sort();

            // Returns the total pool size, not the number added. For example, 40 questions already
            // loaded plus 60 read gives 100. SalvageExamsXml, by contrast, returns only what it
            // added.
            return poolQuesFull_.Count;
        }

        /// <summary>
        /// XML形式の試験問題全体の配列を引き揚げます。
        /// </summary>
        /// <param name="pathfileExams">試験問題ファイルの置き場</param>
        /// <returns>追加した試験問題の数</returns>
        public int SalvageExamsXml(string pathfileExams)
        {
            // Reads the XML file as a forward-only stream of nodes, so each question is built up
            // across several Read calls.
            var dscExams = new XmlTextReader(pathfileExams);
            // With no resolver, the reader does not fetch external DTDs or entities that the file
            // refers to.
            dscExams.XmlResolver = null;

            // 問題単体とサブノードの表現を宣言します。
            HippoQues hippoQues = null;
            // Choice texts collected from choice elements wait here until the question's end tag.
            string optChoice1 = string.Empty;
            // Reset at each question start, so a missing choice element leaves this choice empty.
            string optChoice2 = string.Empty;
            // Reset at each question start, so a missing choice element leaves this choice empty.
            string optChoice3 = string.Empty;
            // Reset at each question start, so a missing choice element leaves this choice empty.
            string optChoice4 = string.Empty;
            // Holds the year attribute of the most recent exams element and is copied onto every
            // question that follows it.
            string optYear = string.Empty;

            // Counts only questions actually added, so duplicates already in the pool are left out
            // of the result.
            int seqMakingKernel = 0;
            // The try has no catch. A malformed file throws an XmlException to the caller, and
            // questions added before the error stay in the pool.
            try
            {
                // Each Read moves to the next node. The branches below react only to start tags
                // and to the question end tag.
                while (dscExams.Read())
                {
                    // Start tags carry the attributes and text needed to build a question.
                    if (dscExams.NodeType == XmlNodeType.Element)
                    {
                        // Element names are compared exactly, so case must match the Xmls
                        // constants.
                        if (dscExams.Name == Xmls.Exams)
                        {
                            // 問題単体の出題年をルートノードから取得します。
                            optYear = dscExams.GetAttribute(Xmls.Year);
                        }
                        else if (dscExams.Name == Xmls.Question)
                        {
                            // 問題ノードから問題番号、解答番号を取得します。
                            hippoQues = new HippoQues();
                            // Clearing the choices here stops the previous question's choices from
                            // leaking into this one.
                            optChoice1 = string.Empty;
                            // Cleared for the same reason as the first choice.
                            optChoice2 = string.Empty;
                            // Cleared for the same reason as the first choice.
                            optChoice3 = string.Empty;
                            // Cleared for the same reason as the first choice.
                            optChoice4 = string.Empty;
                            // A question takes the year of the last exams element read before it.
                            // If there is none, it gets an empty string.
                            hippoQues.Year = optYear;
                            // GetAttribute returns null when the attribute is missing, so NumQues
                            // can be null here.
                            hippoQues.NumQues = dscExams.GetAttribute(Xmls.Number);

                            // 分類番号は空白の場合があるので、int型に変換します。
                            int optParseIntCategory = 0;
                            // A missing attribute gives null and an empty one gives "". TryParse
                            // fails on both and on any non-integer text, such as "3a", while "3"
                            // gives 3.
                            if (int.TryParse(dscExams.GetAttribute(Xmls.Category), out optParseIntCategory))
                            {
                                // The parsed code is stored as is. A code past the category list's
                                // end later shows as an empty name through CategoryAt.
                                hippoQues.CodeCategory = optParseIntCategory;
                            }
                            else
                            {
                                // -1 marks "no category". CategoryAt maps it to an empty name and
                                // SalvageNoCategoryQues searches for it.
                                hippoQues.CodeCategory = -1;
                            }

                            // 解答番号は空白の場合があるので、サブルーチンに任せます。
                            var optCorrect = dscExams.GetAttribute(Xmls.Correct);
                            // The string overload is passed the raw attribute, which may be null
                            // when missing.
                            hippoQues.SalvageCorrect(optCorrect);
                        }
                        else if (dscExams.Name == Xmls.Statement)
                        {
                            // 問題文を取得します。
                            hippoQues.Statement = dscExams.ReadString();
                        }
                        else if (dscExams.Name == Xmls.Choice)
                        {
                            // 選択肢のブロックから番号毎に表現を取得します。
                            var optNumber = dscExams.GetAttribute(Xmls.Number);
                            // The four choice variables are reset at each question, so a question
                            // without some numbered choice element keeps that choice empty. Choice
                            // numbers other than 1 to 4 are ignored.
                            if (optNumber == Xmls.Number1)
                            {
                                // ReadString reads the element's text content. The matching number
                                // decides which of the four slots it fills.
                                optChoice1 = dscExams.ReadString();
                            }
                            else if (optNumber == Xmls.Number2)
                            {
                                // Text of the choice numbered 2.
                                optChoice2 = dscExams.ReadString();
                            }
                            else if (optNumber == Xmls.Number3)
                            {
                                // Text of the choice numbered 3.
                                optChoice3 = dscExams.ReadString();
                            }
                            else if (optNumber == Xmls.Number4)
                            {
                                // Text of the choice numbered 4.
                                optChoice4 = dscExams.ReadString();
                            }
                        }
                    }

                    // 問題ノードの終了時に選択肢を入力します。
                    else if (dscExams.NodeType == XmlNodeType.EndElement
                        && dscExams.Name == Xmls.Question)
                    {
                        // Choices are set at the end tag because the choice elements arrive after
                        // the question start tag.
                        hippoQues.Choice(optChoice1, optChoice2, optChoice3, optChoice4);

                        // 問題単体の表現を指定する配列に格納します。
                        if (!poolQuesFull_.Contains(hippoQues))
                        {
                            // New questions go to the end in file order. This method does not sort
                            // the pool the way SalvageExams does.
                            poolQuesFull_.Add(hippoQues);
                            // For example, a file of 12 questions where 2 are already pooled
                            // returns 10.
                            seqMakingKernel += 1;
                        }
                    }
                }
            }
            finally
            {
                // Closing in finally releases the file handle even when parsing throws.
                dscExams.Close();
            }

            // Returns questions added by this call only, not the pool size.
            return seqMakingKernel;
        }

        /// <summary>
        /// 試験問題数が指定した数を満たしているか否かを参照します。
        /// </summary>
        /// <param name="numQues">必要な問題数</param>
        /// <returns>試験問題数が指定した数を満たしているか否か</returns>
        public bool HasQues(int numQues)
        {
            // For example, with 50 questions pooled, HasQues(50) is true and HasQues(51) is false.
            return poolQuesFull_.Count >= numQues;
        }

        /// <summary>
        /// 指定した問題に対応する位置を引き揚げます。
        /// </summary>
        /// <param name="year">出題年</param>
        /// <param name="numQues">問題番号</param>
        /// <returns>問題の位置</returns>
        public int FindIndexQues(string year, string numQues)
        {
            // Both year and number must match as strings. The first match wins, and -1 means none
            // was found.
            return poolQuesFull_.FindIndex(probe => probe.Year == year && probe.NumQues == numQues);
        }

        /// <summary>
        /// 分類が不明な問題に対応する位置を引き揚げます。
        /// </summary>
        /// <returns>分類が不明な問題の位置</returns>
        public int SalvageNoCategoryQues()
        {
            // Returns the first question whose category code is -1, as set by the XML loader for a
            // missing or non-integer category, or -1 if there is none.
            return poolQuesFull_.FindIndex(probe => probe.CodeCategory == -1);
        }

        /// <summary>
        /// 試験問題オブジェクトを引き揚げます。
        /// </summary>
        /// <param name="posQues">引っ掻く位置</param>
        /// <param name="ques">引き揚げ先の試験問題オブジェクト</param>
        /// <returns>処理の成否</returns>
        public bool SalvageQues(int posQues, ref HippoQues ques)
        {
            // For example, with 10 questions, position 10 gives 10 < 11, which is true, and fails.
            // Position 9 gives 10 < 10 and succeeds. A negative position passes this test and
            // reaches ElementAt, which throws, so callers must pass 0 or more.
            if (poolQuesFull_.Count < posQues + 1)
            {
                // On failure the caller still receives a fresh empty question rather than null.
                ques = new HippoQues();

                // The false result is the caller's only sign that the question is a placeholder.
                return false;
            }

            // Hands out the pooled object itself, so changes the caller makes to it show up in the
            // pool and in SinkExams output.
            ques = poolQuesFull_.ElementAt(posQues);
            // True means ques now refers to a question held in the pool.
            return true;
        }

        /// <summary>
        /// 指定した問題が存在するか否かを参照します。
        /// </summary>
        /// <param name="ques">試験問題オブジェクト</param>
        /// <returns>指定した問題が存在するか否か</returns>
        public bool ExistsQues(HippoQues ques)
        {
            // Uses HippoQues's equality, the same test SinkQues and SalvageExamsXml use.
            return poolQuesFull_.Contains(ques);
        }

        /// <summary>
        /// 試験問題オブジェクトを沈めます。
        /// </summary>
        /// <param name="ques">沈める試験問題オブジェクト</param>
        public void SinkQues(HippoQues ques)
        {
            // Finds an existing entry by HippoQues's equality. This makes the method an
            // insert-or-replace.
            int posQues = poolQuesFull_.IndexOf(ques);
            // -1 means no equal question exists yet.
            if (posQues == -1)
            {
                // A new question goes to the end. The pool is not re-sorted here.
                poolQuesFull_.Add(ques);
            }
            else
            {
                // An equal question is replaced in place and keeps its position.
                poolQuesFull_[posQues] = ques;
            }
        }

        /// <summary>
        /// 試験問題ファイルに沈めるバイナリサイズの配列を参照します。
        /// </summary>
        /// <returns>沈めるバイナリサイズの配列</returns>
        public byte[] SinkExams()
        {
            // The write order here is the format that SalvageExams reads back and must stay in
            // step with it. Any exception, such as a null string field, since
            // BinaryWriter.Write(string) does not accept null, goes on to the caller instead of a
            // partial array.
            BinaryWriter dscExams = null;

            // Reading is SalvageExams' job. This block writes the layout it expects.
            try
            {
                // The MemoryStream grows as data is written, so no size has to be known
                // beforehand.
                dscExams = new BinaryWriter(new MemoryStream());

                // 題名を格納します。
                dscExams.Write(Caption);

                // 実施区分を格納します。
                dscExams.Write(Type);

                // 取り扱い条件を格納します。
                dscExams.Write(Stone);

                // 分類を格納します。
                dscExams.Write(poolCategory_.Count);
                // Names are written in list order, right after their count, which is how
                // SalvageExams reads them.
                poolCategory_.ForEach(value => { dscExams.Write(value); });

                // 問題文、選択肢のグループを沈めます。
                foreach (var hippoQues in poolQuesFull_)
                {
                    // 試験問題のグループを沈めます。
                    dscExams.Write(hippoQues.Year);
                    // Question number as a string.
                    dscExams.Write(hippoQues.NumQues);
                    // Category code as a number, read back with ReadInt32.
                    dscExams.Write(hippoQues.CodeCategory);
                    // Read back as an Int32 and decoded by SalvageCorrect(int).
                    dscExams.Write(hippoQues.CorrectSinking);
                    // The statement follows the correct-answer value, as SalvageExams expects.
                    dscExams.Write(hippoQues.Statement);
                    // Choices 1 to 4 are written in order, matching the four reads in
                    // SalvageExams.
                    dscExams.Write(hippoQues.Choice(1));
                    // Second choice.
                    dscExams.Write(hippoQues.Choice(2));
                    // Third choice.
                    dscExams.Write(hippoQues.Choice(3));
                    // Fourth choice.
                    dscExams.Write(hippoQues.Choice(4));

                    // 添付資料を沈めます。
                    var hippoExhibit = hippoQues.Exhibit;
                    // Exhibit must not be null, since its Length is read here. An empty array
                    // writes a length of 0 and no bytes.
                    var lenExhibit = hippoExhibit.Length;
                    // The length prefix lets ReadBytes in SinkExams' reader counterpart know where
                    // this record ends.
                    dscExams.Write(lenExhibit);
                    // Write(byte[]) writes the raw bytes with no length of its own, hence the
                    // explicit length above.
                    dscExams.Write(hippoExhibit);
                }

                // ToArray copies only the written bytes. It runs before the finally block closes
                // the writer and its stream.
                return ((MemoryStream)dscExams.BaseStream).ToArray();
            }
            finally
            {
                // Runs after the return value has been computed, closing the writer and the
                // MemoryStream.
                dscExams.Close();
            }
        }

        /// <summary>
        /// 試験問題を渡します。
        /// </summary>
        /// <param name="totalQues">渡しする試験問題数</param>
        /// <param name="poolYear">年度区分の配列</param>
        /// <param name="poolGenre">分類区分の配列</param>
        /// <param name="shuffleQues">試験問題文のシャッフル要否を宣言する真理値</param>
        /// <param name="shuffleChoice">試験問題の解答肢のシャッフル要否を宣言する真理値</param>
        public void HandOutExams(int totalQues, List<string> poolYear, List<int> poolGenre, bool shuffleQues, bool shuffleChoice)
        {
            // 問題文配列の問題文オブジェクトの配列を生成します。
            poolQuesFavorited_ = new List<HippoQues>(poolQuesFull_);

            // 条件たる要素の文字列を含む行を抽出します。
            if (poolYear.Count > 0)
            {
                // An empty year list means no year filter. Otherwise a question is kept only if
                // its Year matches one entry exactly.
                poolQuesFavorited_ = poolQuesFavorited_.FindAll(ques => poolYear.Contains(ques.Year));
            }

            // Same rule for categories: an empty list keeps all, otherwise the category code must
            // be in the list.
            if (poolGenre.Count > 0)
            {
                // Questions with code -1 are dropped whenever a category filter is given, unless
                // -1 itself is in the list.
                poolQuesFavorited_ = poolQuesFavorited_.FindAll(ques => poolGenre.Contains(ques.CodeCategory)); 
            }

            // 出題数の制限数だけ合わせる処理を反映します。
            if (poolQuesFavorited_.Count > totalQues)
            {
                // Ordering by fresh GUIDs picks a random subset. For example, 120 matches with
                // totalQues 50 leaves 50 random questions, while 30 matches keep all 30.
                poolQuesFavorited_ = poolQuesFavorited_.OrderBy(seq => Guid.NewGuid()).Take(totalQues).ToList();
            }

            // 問題文、解答をシャッフルします。
            ShuffleExams(shuffleQues, shuffleChoice);
        }

        /// <summary>
        /// 試験問題を渡します。
        /// </summary>
        /// <param name="year">出題年</param>
        /// <param name="shuffleQues">試験問題文のシャッフル要否を宣言する真理値</param>
        /// <param name="shuffleChoice">試験問題の解答肢のシャッフル要否を宣言する真理値</param>
        public void HandOutExams(string year, bool shuffleQues, bool shuffleChoice)
        {
            // 問題文配列の問題文オブジェクトの配列を生成します。
            poolQuesFavorited_ = poolQuesFull_.FindAll(ques => ques.Year == year);
            // Keeps at most the last ten questions of the year in pool order, then mixes them. For
            // example, 80 questions give Skip(70), leaving the last 10, and 7 questions give
            // Skip(0), leaving all 7.
            poolQuesFavorited_ = poolQuesFavorited_.Skip(Math.Max(poolQuesFavorited_.Count - 10, 0)).OrderBy(seq => Guid.NewGuid()).ToList();
            // At most five of those remain. 10 become 5, 3 stay 3, and a year with no questions
            // gives an empty list.
            poolQuesFavorited_ = poolQuesFavorited_.Take(Math.Min(poolQuesFavorited_.Count, 5)).ToList();

            // 問題文、解答をシャッフルします。
            ShuffleExams(shuffleQues, shuffleChoice);
        }

        /// <summary>
        /// 試験問題をシャッフルします。
        /// </summary>
        /// <param name="shuffleQues">試験問題文のシャッフル要否を宣言する真理値</param>
        /// <param name="shuffleChoice">試験問題の解答肢のシャッフル要否を宣言する真理値</param>
        public void ShuffleExams(bool shuffleQues, bool shuffleChoice)
        {
            // 問題文をシャッフルします。
            if (shuffleQues)
            {
                // Each call produces a new random order, because every element gets a new GUID
                // key.
                poolQuesFavorited_ = poolQuesFavorited_.OrderBy(seq => Guid.NewGuid()).ToList();
            }
            else
            {
                // Without shuffling, order comes from HippoQues's own comparison, the same one
                // SalvageExams uses.
                poolQuesFavorited_.Sort();
            }

            // 解答をシャッフルします。
            poolQuesFavorited_.ForEach(ques => { ques.ArrangeQues(shuffleChoice); });
        }

        /// <summary>
        /// 抽出した問題の配列を参照します。
        /// </summary>
        /// <returns>抽出した問題の配列</returns>
        public List<HippoQues> SalvageQuesFavorited()
        {
            // Returns the live list, which is null before any HandOutExams call. The next
            // HandOutExams swaps in a new list, so references to the old one stop seeing changes.
            return poolQuesFavorited_;
        }

        /// <summary>
        /// 指定した試験問題オブジェクトを参照します。
        /// </summary>
        /// <param name="posSeqQues">試験問題オブジェクトの位置</param>
        /// <returns>試験問題オブジェクト</returns>
        public HippoQues SalvageQuesFavorited(int posSeqQues)
        {
            // The position must be between 0 and Count - 1. The list indexer throws otherwise.
            return poolQuesFavorited_[posSeqQues];
        }

        /// <summary>
        /// 採点対象の問題数を参照します。
        /// </summary>
        /// <returns>採点対象の問題数</returns>
        public int CountSelectedQues()
        {
            // This is the size after filtering and the totalQues limit, not the full pool size.
            return poolQuesFavorited_.Count;
        }

        /// <summary>
        /// 過去問データを引き揚げます。
        /// </summary>
        /// <param name="pathfileChronicl">過去問データのファイルの置き場</param>
        /// <returns>文字列配列として取り扱う表現の過去問データの全行の配列</returns>
        public string[] SalvageChronicl(string pathfileChronicl)
        {
            // The stored path is also used by SinkChronicl, so this must be called before that
            // method.
            pathfileChronicl_ = pathfileChronicl;

            // 配列の過去問データを切り詰めて引き揚げます。
            return ShrinkChronicl();
        }

        /// <summary>
        /// 過去問データを切り詰めて引き揚げます。
        /// </summary>
        /// <returns>文字列配列として取り扱う表現の過去問データ</returns>
        private string[] ShrinkChronicl()
        {
            try
            {
                string[] wrkChronicl = System.IO.File.ReadAllLines(pathfileChronicl_).Reverse().Take(Values.LimitChronicl).Reverse().ToArray();
                // The file is rewritten on every call, even when nothing was cut.
                System.IO.File.WriteAllLines(pathfileChronicl_, wrkChronicl);

                // Returns the lines that are now in the file.
                return wrkChronicl;
            }
            catch(Exception)
            {
                // Any failure, such as a missing file or a null path, gives null instead of an
                // exception, so callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// 過去問データを渡します。
        /// </summary>
        /// <returns>文字列配列として取り扱う表現の過去問データ</returns>
        public string[] TakeChronicl()
        {
            // 後腐れのないように配列をクリアしてから渡します。
            var poolChronicl = poolChronicl_.ToArray();
            // Clearing after the copy means each added line is handed out only once. A second call
            // with nothing new returns an empty array.
            poolChronicl_.Clear();

            // Only lines added through SinkChronicl since the last call are returned, not the
            // file's content.
            return poolChronicl;
        }

        /// <summary>
        /// 過去問データを沈めます。
        /// </summary>
        /// <param name="comingNew">最新の過去問データの表現</param>
        public void SinkChronicl(string comingNew)
        {
            // 最新の過去問データを配列に追加して、ファイルに追記します。
            poolChronicl_.Add(comingNew);
            // AppendAllLines creates the file if it is missing. Its exceptions, for example from a
            // path never set by SalvageChronicl, go to the caller, while those in ShrinkChronicl
            // below are swallowed and its return value is ignored.
            System.IO.File.AppendAllLines(pathfileChronicl_, new string[] { comingNew });

            // ファイルを切り詰めて置きます。
            ShrinkChronicl();
        }
    }
}

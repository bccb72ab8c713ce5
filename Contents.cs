/*
 * Holds the compile-time constants that the rest of the program shares: a file header code, values
 * used when hashing license keys, the text of dialogs and buttons, format strings, grid column
 * names, default and limit values, the element and attribute names of the XML question file, and a
 * settings key with its default path. Every member is a const, so each value is copied into the
 * code that uses it when that code is compiled.
 */
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Hippo
{
    public class Contents
    {
        /// <summary>
        /// マジックコードあるいはヘッドコード その１。<br />
        /// <br />
        /// 暗号化したファイルの先頭に付けておくと、サクッと暗号化ファイルかどうか判別できる。
        /// </summary>
        public const string CodeMagic = "HEDH";

        /// <summary>
        /// マジックコードあるいはヘッドコード その２。<br />
        /// <br />
        /// ライセンス照合用のハッシュ値を求める際に、ライセンスキーの前に付けています。
        /// </summary>
        public const string CodeMagicPhrase = "d)4a'yf-ys4irf@ode";

        /// <summary>
        /// ライセンスキー認証について
        /// </summary>
        public const string AlgorithmHashSignature = "SHA1";

        #region THEFT行為現出の証跡

        /// <summary>
        /// Stored without a leading dot, so code that builds a file name has to add the separator
        /// itself.
        /// </summary>
        public const string ExtensionChronicl = "hst";

        #endregion THEFT行為現出の証跡

        #region BEAST行為現出の証跡

        public const int N = 624;

        public const int M = 397;

        /// <summary>
        /// Held as ulong, so these values combine with other ulong values without casts.
        /// </summary>
        public const ulong MatrixA = 0x9908b0df;

        /// <summary>
        /// Covers the low 31 bits of a 32-bit word. MaskUpper covers only bit 31, so the two masks
        /// do not overlap and together make 0xFFFFFFFF.
        /// </summary>
        public const ulong MaskLower = 0x7fffffff;

        public const ulong MaskUpper = 0x80000000;

        #endregion BEAST行為現出の証跡
    }

    public class Formats
    {
        /// <summary>
        /// The ", 2" right-aligns the question number in a width of two characters. For example,
        /// string.Format with "2015" and "3" gives "2015 問題 3", and with "12" gives "2015 問題12".
        /// </summary>
        public const string NumQuesYearHeld = "{0} 問題{1, 2}";

        /// <summary>
        /// Needs two arguments, the year and the second value for the brackets. A call with only
        /// one throws FormatException.
        /// </summary>
        public const string YearHeld = "{0}(平成{1})年度";

        /// <summary>
        /// For example, a total of 50 gives "/ 50".
        /// </summary>
        public const string TotalQues = "/ {0}";
    }

    public class Messages
    {
        #region 警告メッセージ

        public const string TitleSorry = "申し訳ございません";

        public const string NoticeNotBeContinued1 = "何かしらのエラーで処理を継続できません。";

        public const string NoticeNotBeContinued2 = "環境を確認して再起動してください。";

        public const string NoticeNotBeContinued3 = "どうにもならない場合は再インストールしてみてください。";

        public const string NoticeNotBeCanceled = "キャンセルはできません。";

        #endregion 警告メッセージ

        #region ライセンスの確認

        public const string TitleLicensing = "ライセンスの確認";

        public const string ConfirmLicensingPromotion1 = "ライセンス登録すると、収録したすべての試験問題を使用できるようになります。";

        public const string ConfirmLicensingPromotion2 = "お気に召しましたら、是非、ライセンス登録をお願いいたします。";

        public const string ConfirmLicensingPromotion3 = "すべての試験問題を使用可能にする場合は[はい(Y)]を選択してください。";

        public const string ConfirmLicensingPromotion4 = "このまま試用を開始する場合は[いいえ(N)]を選択してください。";

        public const string TitleWhatsUp = "どうされましたか?";

        public const string TitleWonderful = "すばらしい!!";

        public const string PromoteLicense1 = "ライセンスキーを入力し、[登録]を選択してください。";

        public const string PromoteLicense2 = "ライセンスキーは数字のみでハイフン「-」は入力不要です。";

        public const string NoticeLicenseSucceeded1 = "ご登録くださいまして誠にありがとうございます。";

        public const string NoticeLicenseSucceeded2 = "今後とも末永くご愛顧賜りますよう、お願い申し上げます。";

        public const string NoticeLicenseFailed1 = "ライセンスキーが確認できませんでした。";

        public const string NoticeLicenseFailed2 = "お手数ですが内容をご確認の上、もう一度ご入力くださいますでしょうか。";

        #endregion ライセンスの確認

        #region ナビゲーションボタン

        public const string NoticeBeginningQues = "試験問題の先頭です。";

        public const string NoticeNoExhibits = "この試験問題に参考資料はありません。";

        #endregion ナビゲーションボタン

        #region 採点開始の確認

        public const string TitleScoring = "採点開始の確認";

        public const string ConfirmScoringAllAnswered1 = "解答の見直しはもうお済みでしょうか?";

        public const string ConfirmScoringAllAnswered2 = "解答を確定して採点する場合は[OK]を選択してください。";

        public const string ConfirmScoringAllAnswered3 = "まだお済みでない場合は[キャンセル]を選択してください。";

        public const string ConfirmScoringInAnswer1 = "まだ解答していない問題があるようです。";

        public const string ConfirmScoringInAnswer2 = "このまま採点する場合は[OK]を選択してください。";

        public const string ConfirmScoringInAnswer3 = "解答を続ける場合は[キャンセル]を選択してください。";

        #endregion 採点開始の確認

        #region 試験終了の確認

        public const string TitleFinishing = "試験終了の確認";

        public const string ConfirmFinishingNoScoring1 = "まだ採点していないようです。";

        public const string ConfirmFinishingNoScoring2 = "このまま試験を終了する場合は[OK]を選択してください。";

        public const string ConfirmFinishingNoScoring3 = "試験を続ける場合は[キャンセル]を選択してください。";

        #endregion 試験終了の確認

        public const string TextButtonViewingCorrect = "正解を見る";

        public const string TextButtonHidingCorrect = "正解を隠す";

        #region 採点結果のご案内

        public const string TitleEvaluation95 = "すばらしい!!もう何も言うことはありません。";

        public const string TitleEvaluation90 = "完璧に近い仕上がりです。さすがです。";

        public const string TitleEvaluation80 = "十分な出来です。確実にいきましょう。";

        public const string TitleEvaluation70 = "なかなかよいです。年度によってはいけます。";

        public const string TitleEvaluation60 = "もう一皮剥ければ確実にいけます。";

        public const string TitleEvaluation50 = "ひらめけばいける可能性があります。";

        public const string TitleEvaluation40 = "好みを見つけてみましょう。";

        public const string TitleEvaluation30 = "確率論的に忠実な感じです。";

        public const string TitleEvaluation00 = "まだまだこれからです。";

        /// <summary>
        /// The P2 specifier multiplies the third argument by 100 and shows two decimals with a
        /// percent sign, so the argument must be a fraction. For example, 0.8 shows as 80.00 and
        /// not 0.80.
        /// </summary>
        public const string ConfirmScored1 = "問題数:{0}問、正解数:{1}問、正解率:{2:P2}でした。";

        public const string ConfirmScoredFollowing1 = "解答画面に戻る場合は[OK]を選択してください。";

        public const string ConfirmScoredFollowing2 = "採点画面のままにする場合は[キャンセル]を選択してください。";

        #endregion 採点結果のご案内
    }

    public class Columns
    {
        public const string Later = "chkLater";
        public const string SeqQues = "txtSeqQues";
        public const string YearHeld = "txtYearHeld";
        public const string Answer = "txtAnswer";
        public const string Correct = "txtCorrect";
        public const string CorrectHide = "txtCorrectHide";
        public const string Errata = "txtErrata";
        public const string NumChronicl = "txtNumChronicl";
        public const string TotalQues = "txtTotalQues";
        public const string NumAnswer = "txtNumAnswer";
        public const string NumCorrect = "txtNumCorrect";
        public const string RateCorrect1 = "txtRateCorrect1";
        public const string RateCorrect2 = "txtRateCorrect2";

        /// <summary>
        /// 採点しない場合の列幅
        /// </summary>
        public const int WidthViewCorrect = 22;

        /// <summary>
        /// 採点する場合の列幅
        /// </summary>
        public const int WidthHideCorrect = 2;
    }

    public class Values
    {
        /// <summary>
        /// 実施開始時点の問題演習数
        /// </summary>
        public const int TotalQues = 50;

        /// <summary>
        /// 試験履歴の蓄積限界値
        /// </summary>
        public const int LimitChronicl = 1000;

        public const string Correct = "正解";

        public const string Right = "○";

        public const string Wrong = "×";

        public const string Hiding = "-";

        #region ライセンスの確認

        /// <summary>
        /// The colours are packed as 0xRRGGBB with no alpha byte. For example, 0x660000 has red
        /// 0x66 and zero green and blue.
        /// </summary>
        public const int ColorLabelHead = 0x660000;

        public const int ColorLabelTail = 0xD7BDBD;

        public const int ColorLabelBack = 0xD8CECE;

        public const string StartLicensed = "開始";

        public const string StartTrial = "試用開始";

        #endregion ライセンスの確認
    }

    public class Xmls
    {
        /// <summary>
        /// The XML loader compares element names with these strings exactly, so a change in case or
        /// spelling silently skips those elements. Exams, Question, Statement and Choice are
        /// element names. Year, Number, Correct and Category are read as attributes, and Number is
        /// the attribute for both the question number and the choice number.
        /// </summary>
        public const string Exams = "exams";

        public const string Year = "year";

        public const string Question = "question";

        public const string Number = "num";

        public const string Correct = "correct";

        public const string Category = "category";

        public const string Statement = "statement";

        public const string Choice = "choice";

        /// <summary>
        /// The loader compares these with the attribute text as strings, so a value such as "01" or
        /// " 1" matches none of them, and that choice stays empty.
        /// </summary>
        public const string Number1 = "1";

        public const string Number2 = "2";

        public const string Number3 = "3";

        public const string Number4 = "4";
    }

    public class SettingsKey
    {
        #region setting

        public const string PathFileExams = "PathFileExams";

        #endregion setting
    }

    public class SettingsDefault
    {
        #region setting

        /// <summary>
        /// The backslashes are escaped here, which gives the same path as the verbatim form
        /// @".\exams\mnkn.hippo". The path is relative, so it resolves against the current working
        /// directory and not the program's own folder.
        /// </summary>
        public const string PathFileExams = ".\\exams\\mnkn.hippo";

        #endregion setting
    }
}

/*
 * Checks license verification and the gem/stone encoding. A gem is a name-to-bytes dictionary that
 * SinkGem turns into stone text and SalvageGem turns back. SalvageGemstone and SinkGemstone
 * convert between stone text and the raw gem bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Hippo.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void WrongOrEmptyKeyIsRefused()
        {
            var exams = TestExams.Load();
            exams.SalvageExams(HippoFunctions.SalvageExamsFile(SettingsDefault.PathFileExams));
            var copyright = typeof(HippoExam).Assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            // Makes a second stone from filler bytes, so refusal is checked against both the
            // default file's stone and an unrelated one.
            var stoneSigned = HippoFunctions.SinkGemstone(Enumerable.Repeat((byte)7, 128).ToArray());

            foreach (var stone in new[] { exams.Stone, stoneSigned })
            {
                Assert.False(HippoFunctions.DiagnoseLicense(HippoFunctions.BuildGemLicense("1234567890", copyright), stone));
                Assert.False(HippoFunctions.DiagnoseLicense(HippoFunctions.BuildGemLicense("", copyright), stone));
            }
        }

        [Fact]
        public void GemsComeBackAsTheyWentIn()
        {
            var poolGem = new Dictionary<string, byte[]> { { "key", new byte[] { 0, 1, 255 } }, { "empty", new byte[0] } };
            var poolBack = HippoFunctions.SalvageGem(HippoFunctions.SinkGem(poolGem));
            // Key order must survive the round trip too. The empty array checks that a key with a
            // zero-length value still comes back.
            Assert.Equal(poolGem.Keys, poolBack.Keys);
            Assert.Equal(new byte[] { 0, 1, 255 }, poolBack["key"]);
        }

        [Fact]
        public void BrokenStoneGivesNull()
        {
            Assert.Null(HippoFunctions.SalvageGem("not a stone!"));
            var stoneCut = HippoFunctions.SinkGem(new Dictionary<string, byte[]> { { "key", new byte[] { 1, 2, 3 } } });
            // 名前 "key" の後、長さの途中で切れた宝石
            var gemCut = HippoFunctions.SalvageGemstone(stoneCut);
            // Re-encoding the cut bytes gives well-formed stone text, so this null has to come
            // from parsing the gem itself.
            Assert.Null(HippoFunctions.SalvageGem(HippoFunctions.SinkGemstone(gemCut.Take(6).ToArray())));
        }
    }
}

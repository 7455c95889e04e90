/*
 * Checks the folder and file helpers of GlobalPatams by setting its static fields directly and
 * looking at what lands on disk. Each test uses a fresh temporary folder, and the static fields
 * carry over between tests, so each test sets the ones it needs.
 */
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using Xunit;

namespace OffLineBidingDocProduction.Tests
{
    public class GlobalPatamsTests
    {
        [Fact]
        public void CreateOutputFolder_MakesTheTenFoldersOrGivesEmptyWithoutSavePathOrDocTime()
        {
            string dir = TestFiles.NewDir();
            GlobalPatams.savePath = dir;
            GlobalPatams.docTime = "T1";

            string folder = GlobalPatams.CreateOutputFolder();

            // The result is savePath, then "BidDoc_" plus docTime, ending in a backslash.
            Assert.Equal(dir + "\\BidDoc_T1\\", folder);
            string[] made = Directory.GetDirectories(Path.Combine(dir, "BidDoc_T1")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // Exactly these ten subfolders are made; they are sorted here because GetDirectories
            // gives no set order.
            Assert.Equal(new[] { "attPart", "biz", "caPart", "configPart", "exportPart", "mainPart", "price", "qua", "tech", "zipPart" }, made);

            // A whitespace docTime counts as missing, just as an empty savePath does.
            GlobalPatams.docTime = " ";
            Assert.Equal("", GlobalPatams.CreateOutputFolder());
            GlobalPatams.docTime = "T1";
            GlobalPatams.savePath = "";
            Assert.Equal("", GlobalPatams.CreateOutputFolder());
        }

        [Fact]
        public void CreateTenderDocFilePath_MakesAFolderPerZipUnderTheSettingsRoot()
        {
            string dir = TestFiles.NewDir();
            TestFiles.NewDocument(dir);

            string folder = GlobalPatams.CreateTenderDocFilePath("A01");

            // The root comes from the store's savePath, and each zip gets its own folder under
            // TenderZipTemp.
            Assert.Equal(Path.Combine(dir, "out") + "\\TenderZipTemp\\A01\\", folder);
            Assert.True(Directory.Exists(Path.Combine(dir, "out", "TenderZipTemp", "A01")));

            // With savePath blank in the store, no folder is made and "" is returned.
            File.WriteAllText(XmlHelper.settingsPath, "<BidDocs bidName=\"\" savePath=\"\" />");
            Assert.Equal("", GlobalPatams.CreateTenderDocFilePath("A01"));
        }

        [Fact]
        public void CopyFile_CopiesKeepsAnEqualTargetReplacesADifferentOneAndNeedsASource()
        {
            string dir = TestFiles.NewDir();
            string source = Path.Combine(dir, "a.pdf");
            string target = Path.Combine(dir, "b.pdf");
            File.WriteAllText(source, "one");

            Assert.True(GlobalPatams.CopyFile(source, target));
            Assert.Equal("one", File.ReadAllText(target));

            System.DateTime old = new System.DateTime(2020, 1, 1);
            // The target is given an old write time so the check below can tell whether it was
            // rewritten.
            File.SetLastWriteTime(target, old);
            Assert.True(GlobalPatams.CopyFile(source, target));
            // Equal content leaves the target untouched, so the old time stays.
            Assert.Equal(old, File.GetLastWriteTime(target));

            File.WriteAllText(source, "two");
            // Different content replaces the target.
            Assert.True(GlobalPatams.CopyFile(source, target));
            Assert.Equal("two", File.ReadAllText(target));

            // A missing source gives false.
            Assert.False(GlobalPatams.CopyFile(Path.Combine(dir, "none.pdf"), target));
        }

        [Fact]
        public void SaveJson_WritesTheDocumentFilesAndTheSessionKeyIntoTheOutputFolder()
        {
            string dir = TestFiles.NewDir();
            GlobalPatams.savePath = dir;
            GlobalPatams.docTime = "T2";
            GlobalPatams.bidSecCode = "C01";
            string output = Path.Combine(dir, "BidDoc_T2");

            Assert.True(GlobalPatams.SaveJsonToTxt("{\"doc\":1}", "[\"att\"]"));
            Assert.True(GlobalPatams.SaveSessionKeyAndMd5ToJsonTxt("k", "m"));

            Assert.Equal("{\"doc\":1}", File.ReadAllText(Path.Combine(output, "exportPart", "BidDocInfo.txt")));
            Assert.Equal("[\"att\"]", File.ReadAllText(Path.Combine(output, "exportPart", "BidDocAttInfo.txt")));
            // The key file is JSON with three entries; bidSecCode comes from the static field, not
            // from the arguments.
            var saved = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(output, "caPart", "sessionKey.txt")));
            Assert.Equal(new Dictionary<string, string> { { "sessionKey", "k" }, { "zipMd5", "m" }, { "bidSecCode", "C01" } }, saved);

            // Without a savePath, neither writer has a folder, so both return false.
            GlobalPatams.savePath = "";
            Assert.False(GlobalPatams.SaveJsonToTxt("a", "b"));
            Assert.False(GlobalPatams.SaveSessionKeyAndMd5ToJsonTxt("k", "m"));
        }

        [Fact]
        public void FileMoveAndFileCopy_ReplaceTheTargetAndMoveDeletesTheSource()
        {
            string dir = TestFiles.NewDir();
            string source = Path.Combine(dir, "a.txt");
            string target = Path.Combine(dir, "b.txt");
            File.WriteAllText(source, "one");
            File.WriteAllText(target, "old");

            // The copy overwrites an existing target and keeps the source.
            Assert.True(GlobalPatams.FileCopy(source, target));
            Assert.Equal("one", File.ReadAllText(target));
            Assert.True(File.Exists(source));

            File.WriteAllText(source, "two");
            // The move also overwrites, and then the source is gone.
            Assert.True(GlobalPatams.FileMove(source, target));
            Assert.Equal("two", File.ReadAllText(target));
            Assert.False(File.Exists(source));

            // After the move there is no source, so both helpers return false.
            Assert.False(GlobalPatams.FileCopy(source, target));
            Assert.False(GlobalPatams.FileMove(source, target));
        }
    }
}

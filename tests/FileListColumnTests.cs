using System;
using System.IO;
using Xunit;

namespace ZalbeNix.Common.Controls.FileList.Tests
{
    public class FileListColumnTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random folder, which Dispose removes with its contents.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly FileInfo file;
        private readonly FileInfo folder;

        public FileListColumnTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // 2048 bytes, so the size column shows exactly "2 KB".
            File.WriteAllBytes(Path.Combine(dir, "a.txt"), new byte[2048]);
            file = new FileInfo(Path.Combine(dir, "a.txt"));
            folder = new FileInfo(Path.Combine(dir, "sub"));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void KindAndPathColumnsShowEntries()
        {
            Assert.Equal(file.FullName, new FileKindColumn().ToString(file));
            Assert.Equal(FileKindColumn.KIND_DIR, new FileKindColumn().ToString(folder));
            Assert.Equal(folder.FullName, new PathColumn().ToString(folder));
        }

        [Fact]
        public void NameColumnRenamesFileAndFolder()
        {
            FileNameColumn column = new FileNameColumn();
            // An unchanged name returns the same instance without renaming.
            Assert.Same(file, column.ValueChanged(file, "a.txt"));
            Assert.Equal("b.txt", column.ValueChanged(file, "b.txt").Name);
            Assert.True(File.Exists(Path.Combine(dir, "b.txt")));
            Assert.Equal("sub2", column.ValueChanged(folder, "sub2").Name);
            Assert.True(Directory.Exists(Path.Combine(dir, "sub2")));
        }

        [Fact]
        public void ExtensionColumnRenamesFilesOnly()
        {
            FileExtensionColumn column = new FileExtensionColumn();
            Assert.Equal(".txt", column.ToString(file));
            Assert.Null(column.ToString(folder));
            Assert.Same(file, column.ValueChanged(file, ".txt"));
            // Folders have no extension, so edits leave them as they are.
            Assert.Same(folder, column.ValueChanged(folder, "md"));
            Assert.Equal("a.md", column.ValueChanged(file, "md").Name);
            Assert.True(File.Exists(Path.Combine(dir, "a.md")));
            // The leading dot is optional, and the whole text, dots included, becomes the
            // extension.
            Assert.Equal("a.tar.gz", column.ValueChanged(new FileInfo(Path.Combine(dir, "a.md")), ".tar.gz").Name);
        }

        [Fact]
        public void ExtensionColumnClearsExtensionWithoutDot()
        {
            Assert.Equal("a", new FileExtensionColumn().ValueChanged(file, "").Name);
        }

        [Fact]
        public void SizeColumnShowsAndOrdersSizes()
        {
            FileSizeColumn column = new FileSizeColumn();
            Assert.Equal("2 KB", column.ToString(file));
            Assert.Equal("", column.ToString(folder));
            // Empty cells sort first, and sizes compare by amount and unit rather than by text: "5
            // B" comes before "2.9 KB".
            Assert.True(column.SortCompare("", "5 B") < 0);
            Assert.True(column.SortCompare("5 B", "2.9 KB") < 0);
            Assert.True(column.SortCompare("2.9 KB", "2.4 MB") < 0);
            Assert.True(column.SortCompare("2.4 MB", "2.9 KB") > 0);
            Assert.Equal(0, column.SortCompare("5 B", "5 B"));
            Assert.Equal(0, column.SortCompare("", ""));
        }

        [Fact]
        public void DateColumnSetsLastWriteTime()
        {
            FileUpdateDateColumn column = new FileUpdateDateColumn();
            DateTime before = File.GetLastWriteTime(file.FullName);
            // Text that is not a date leaves the time unchanged.
            column.ValueChanged(file, "no date");
            Assert.Equal(before, File.GetLastWriteTime(file.FullName));
            DateTime date = new DateTime(2021, 5, 6, 10, 20, 0);
            column.ValueChanged(file, date.ToString());
            Assert.Equal(date, File.GetLastWriteTime(file.FullName));
        }

        [Fact]
        public void DateColumnReturnsEntryWithNewTime()
        {
            FileUpdateDateColumn column = new FileUpdateDateColumn();
            DateTime date = new DateTime(2021, 5, 6, 10, 20, 0);
            // Reading LastWriteTime here fills the FileInfo cache, so the returned entry must hold
            // the new time.
            Assert.NotEqual(date, file.LastWriteTime);
            Assert.Equal(date, column.ValueChanged(file, date.ToString()).LastWriteTime);
        }
    }
}

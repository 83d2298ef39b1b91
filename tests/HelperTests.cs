/*
 * Exercises native helper routines from Module1 through raw pointers: C-string utilities, a
 * reference-counted string holder shared between string values, duration arithmetic, version
 * ordering, a logger's flags and timestamps, file and error helpers, and a daemon flag. Structures
 * are built in zeroed memory from Native.Alloc by writing ints at fixed byte offsets, and they are
 * read back with Word. C strings come from Native.Text, which allocates them with the module's own
 * malloc. Several tests change module-wide state such as the error record, logger flags and daemon
 * flag, and each restores it before it ends. The assembly attribute in Native disables parallel
 * test runs, so that state is never shared between tests at the same time.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using static Native;

public unsafe class HelperTests
{
    [Fact]
    public void TextHelpers()
    {
        sbyte* report = Text("report.json");
        // The three-argument strcpy takes a length and a start index: from index 2 of
        // "report.json", three characters give "por". The two-argument form copies the first three
        // characters, "rep".
        Assert.Equal("por", new string(Module1.strcpy(report, 2, 3)));
        Assert.Equal("rep", new string(Module1.strcpy(report, 3)));
        Assert.True(Module1.startsWith(report, Text("rep")));
        Assert.False(Module1.startsWith(report, Text("json")));
        Assert.True(Module1.endsWith(report, Text("json")));
        // TextEndsWith agrees with endsWith here, including when the suffix starts with a dot.
        Assert.True(Module1.TextEndsWith(report, Text(".json")));
        Assert.False(Module1.endsWith(report, Text("port")));
        // "report.json" has 'r' at index 0 and index 4, so the count is 2.
        Assert.Equal(2, Module1.countChar(report, (sbyte)'r'));
        // The length argument is the full text length. Only leading and trailing spaces are cut,
        // and the double space inside is kept.
        Assert.Equal("ab  c", new string(Module1.TrimSpaces(Text("  ab  c  "), 9)));
        // Only spaces are trimmed: the trailing tab stops the trim, so it and the space before it
        // stay.
        Assert.Equal("ab  c \t", new string(Module1.TrimSpaces(Text("  ab  c \t  "), 11)));
    }

    [Fact]
    public void TextEdges()
    {
        // A source shorter than the text it is tested against never matches; an empty one always does.
        Assert.False(Module1.endsWith(Text("on"), Text("json")));
        Assert.False(Module1.startsWith(Text("js"), Text("json")));
        Assert.True(Module1.endsWith(Text("json"), Text("")));
        Assert.True(Module1.startsWith(Text("json"), Text("")));
        // An all-space text trims to an empty string, not past its start.
        Assert.Equal("", new string(Module1.TrimSpaces(Text("   "), 3)));
        // Counting the zero char gives 0, so the terminator itself is never counted.
        Assert.Equal(0, Module1.countChar(Text("abc"), 0));
    }

    [Fact]
    public void SharedStrings()
    {
        // Both holders are 12 zeroed bytes. Word 0 is the owned buffer and word 4 is the borrowed
        // pointer.
        var owned = (cynoto.stringHolder*)Alloc(12);
        var borrowed = (cynoto.stringHolder*)Alloc(12);
        // An owned holder starts with a reference count of 1.
        Module1.InitOwnedStringHolder(owned, Text("hello"));
        Module1.InitBorrowedStringHolder(borrowed, Text("help"));
        Assert.Equal(1, Module1.GetStringReferenceCount(owned));

        // A string value is 12 bytes, with its holder pointer at offset 4 and its stored length at
        // offset 8.
        var a = (cynoto.@string*)Alloc(12);
        var b = (cynoto.@string*)Alloc(12);
        var c = (cynoto.@string*)Alloc(12);
        *(int*)((byte*)a + 4) = (int)owned;
        *(int*)((byte*)a + 8) = 6;
        // AssignString copies the holder pointer and the length, and adds a reference to the
        // shared holder, so the count goes from 1 to 2.
        Module1.AssignString(b, a);
        Assert.Equal(2, Module1.GetStringReferenceCount(owned));
        // The length is simply the stored word, 6, even though "hello" has five characters.
        Assert.Equal(6, Module1.GetStringLength(b));
        Assert.Equal("hello", new string(Module1.GetCharData(b)));
        Assert.True(Module1.StringEquals(a, b));
        Assert.False(Module1.StringNotEquals(a, b));
        Assert.Equal(0, Module1.CompareToChars(b, Text("hello")));
        // "hellz" sorts after "hello", so comparing b against it is negative.
        Assert.True(Module1.CompareToChars(b, Text("hellz")) < 0);
        // A longer text that b is only a prefix of does not compare as equal.
        Assert.NotEqual(0, Module1.CompareToChars(b, Text("hello world")));

        *(int*)((byte*)c + 4) = (int)borrowed;
        *(int*)((byte*)c + 8) = 6;
        // c points at the borrowed holder, and the borrowed-first getter returns its "help" text.
        Assert.Equal("help", new string(Module1.GetStringBorrowedOrOwnedData(c)));
        // a and c have the same stored length, 6, but different text, so they are not equal.
        Assert.False(Module1.StringEquals(a, c));
        Assert.True(Module1.StringNotEquals(a, c));

        // The count goes 2 → 1 → 2 → 1 over these three calls. Releasing down to 1 does not free
        // the holder.
        Module1.ReleaseStringReference(owned);
        Module1.AddStringReference(owned);
        Module1.ReleaseStringReference(owned);
        Assert.Equal(1, Module1.GetStringReferenceCount(owned));
        // FreeStringHolder clears the owned buffer pointer in word 0.
        Module1.FreeStringHolder(owned);
        Assert.Equal(0, Word(owned, 0));
        // With no owned buffer, the owned-first getter falls back to the borrowed text.
        Assert.Equal("help", new string(Module1.GetOwnedOrBorrowedData(borrowed)));
    }

    [Fact]
    public void SharedStringRules()
    {
        // With both slots set, A prefers the owned buffer and B the borrowed one.
        var holder = (cynoto.stringHolder*)Alloc(12);
        Module1.InitOwnedStringHolder(holder, Text("owned"));
        *(int*)((byte*)holder + 4) = (int)Text("borrowed");
        Assert.Equal("owned", new string(Module1.GetOwnedOrBorrowedData(holder)));
        Assert.Equal("borrowed", new string(Module1.GetBorrowedOrOwnedData(holder)));
        var s = (cynoto.@string*)Alloc(12);
        *(int*)((byte*)s + 4) = (int)holder;
        // The string-level getters follow the holder pointer at offset 4 and keep the same
        // preferences as the holder-level ones.
        Assert.Equal("borrowed", new string(Module1.GetStringBorrowedOrOwnedData(s)));
        Assert.Equal("owned", new string(Module1.GetStringOwnedOrBorrowedData(s)));

        // A null holder is shared as null, and has no text.
        var empty = (cynoto.@string*)Alloc(12);
        var copy = (cynoto.@string*)Alloc(12);
        // Copying a zeroed string leaves the copy's holder pointer at zero.
        Module1.AssignString(copy, empty);
        Assert.Equal(0, Word(copy, 4));
        Assert.True(Module1.GetCharData(copy) == null);

        // Same text, other stored lengths: not equal, without reading the text.
        var longer = (cynoto.@string*)Alloc(12);
        // longer first shares s's holder and text, and then only its stored length is changed to
        // 9.
        Module1.AssignString(longer, s);
        *(int*)((byte*)longer + 8) = 9;
        Assert.False(Module1.StringEquals(s, longer));
        Assert.True(Module1.StringNotEquals(s, longer));

        // The destroy flag: 0 frees only the buffer, 1 also the holder's own memory.
        Assert.True(Module1.DestroyStringHolder(holder, 0) == holder);
        Assert.Equal(0, Word(holder, 0));
        // The holder comes from the module's malloc because flag 1 also frees the holder's own
        // memory.
        var heap = (cynoto.stringHolder*)Module1.malloc(12);
        Module1.InitOwnedStringHolder(heap, Text("x"));
        Assert.True(Module1.DestroyStringHolder(heap, 1) == heap);
    }

    [Fact]
    public void Durations()
    {
        DTime t, u;
        // 1 h 2 min 3 s is 3600 + 120 + 3 = 3723 seconds. Total minutes truncate this to 62.
        Module1.CreateTimeFromParts(&t, 1, 2, 3);
        Assert.Equal(3723, Module1.GetTotalSeconds(&t));
        Assert.Equal(62, Module1.GetTotalMinutes(&t));
        Assert.Equal(1, Module1.GetHours(&t));
        Assert.Equal(2, Module1.GetMinutesPart(&t));
        Assert.Equal(3, Module1.GetSecondsPart(&t));
        int h, m, s;
        Module1.SplitTime(&t, &h, &m, &s);
        Assert.Equal((1, 2, 3), (h, m, s));
        // Starting from the copy's 3723: +60, +7, −10 gives 3780. AddSecondsCopy therefore changes
        // u too.
        Module1.CopyTime(&u, &t);
        Module1.AddSeconds(&u, 60);
        Module1.AddSecondsCopy(&u, 7);
        Module1.SubtractSeconds(&u, 10);
        Assert.Equal(3780, Module1.GetTotalSeconds(&u));
        Module1.ResetTime(&u);
        Assert.Equal(0, Module1.GetTotalSeconds(&u));
        Module1.CreateTimeZero(&u);
        // 90000 seconds is 25 hours, and the hours are not wrapped at 24.
        Module1.CreateTimeFromSeconds(&u, 90000);
        Assert.Equal(25, Module1.GetHours(&u));
    }

    [Fact]
    public void NegativeDurations()
    {
        DTime t;
        // Every part of a negative duration carries the sign: −3723 splits into −1 h, −2 min, −3
        // s.
        Module1.CreateTimeFromSeconds(&t, -3723);
        int h, m, s;
        Module1.SplitTime(&t, &h, &m, &s);
        Assert.Equal((-1, -2, -3), (h, m, s));
        Assert.Equal(-2, Module1.GetMinutesPart(&t));
        Assert.Equal(-3, Module1.GetSecondsPart(&t));
        Module1.CreateTimeFromSeconds(&t, -90);
        // −90 seconds gives −1 whole minute, because the division truncates toward zero.
        Assert.Equal(-1, Module1.GetTotalMinutes(&t));
        // The parts are not range-checked: 90 min − 30 s = 5400 − 30 = 5370 seconds.
        Module1.CreateTimeFromParts(&t, 0, 90, -30);
        Assert.Equal(5370, Module1.GetTotalSeconds(&t));
    }

    /// <summary>
    /// Builds a zeroed 40-byte version, with major, minor and patch as ints at offsets 28, 32 and
    /// 36.
    /// </summary>
    private static Version* Version(int major, int minor, int patch)
    {
        byte* v = Alloc(40);
        *(int*)(v + 28) = major;
        *(int*)(v + 32) = minor;
        *(int*)(v + 36) = patch;
        return (Version*)v;
    }

    [Fact]
    public void Versions()
    {
        // 2.1.0 against 2.0.9: the majors tie, so the minor decides.
        Version* newer = Version(2, 1, 0), older = Version(2, 0, 9);
        Assert.True(Module1.IsVersionGreater(newer, older));
        Assert.True(Module1.IsVersionGreaterOrEqual(newer, older));
        Assert.False(Module1.IsVersionLess(newer, older));
        Assert.False(Module1.IsVersionLessOrEqual(newer, older));
        // 1.9.9 < 2.0.0: the major decides, whatever the later parts are.
        Assert.True(Module1.IsVersionLess(Version(1, 9, 9), Version(2, 0, 0)));
        Assert.False(Module1.IsVersionEqual(newer, older));
    }

    [Fact]
    public void VersionParts()
    {
        // Only the last part differs.
        Version* a = Version(3, 4, 5), b = Version(3, 4, 6);
        Assert.True(Module1.IsVersionLess(a, b));
        Assert.False(Module1.IsVersionGreater(a, b));
        Assert.True(Module1.IsVersionGreater(b, a));
        Assert.False(Module1.IsVersionLess(b, a));
        // A later part never outweighs an earlier one.
        Assert.False(Module1.IsVersionGreater(Version(1, 0, 9), Version(1, 1, 0)));
        Assert.False(Module1.IsVersionLess(Version(2, 0, 0), Version(1, 9, 9)));
        // Equal versions, and bytes before offset 28 play no part.
        Version* c = Version(3, 4, 5);
        *(int*)c = 77;
        Assert.True(Module1.IsVersionEqual(a, c));
        Assert.True(Module1.IsVersionGreaterOrEqual(a, c));
        Assert.True(Module1.IsVersionLessOrEqual(a, c));
        Assert.False(Module1.IsVersionGreater(a, c));
        Assert.False(Module1.IsVersionLess(a, c));
    }

    [Fact]
    public void Logger()
    {
        // A zeroed 24-byte logger.
        var logger = (Logger*)Alloc(24);
        Assert.False(Module1.IsLoggerEnabled(logger));
        // Setting flag one alone does not enable the logger. The flag is cleared again so that
        // later tests see the default.
        Module1.loggerFlags[1] = 1;
        Assert.False(Module1.IsLoggerEnabled(logger));
        Assert.True(Module1.IsLoggerFlagOne(logger));
        Assert.False(Module1.IsLoggerFlagTwo(logger));
        Module1.loggerFlags[1] = 0;

        // The start time is stored as seconds at offset 8 and microseconds at 12, and the end time
        // at 16 and 20. These are combined into microseconds below.
        Module1.SetLoggerStartTime(logger);
        Thread.Sleep(50);
        Module1.SetLoggerEndTime(logger);
        long start = Word(logger, 8) * 1000000L + Word(logger, 12);
        long end = Word(logger, 16) * 1000000L + Word(logger, 20);
        Assert.InRange(Word(logger, 12), 0, 999999);
        // After a 50 ms sleep, the measured span must fall between 45 ms and 5 s, which leaves
        // room for timer granularity.
        Assert.InRange(end - start, 45000, 5000000);
    }

    [Fact]
    public void ErrorsAndFiles()
    {
        // A fresh directory name under the temp path, made unique with a GUID.
        string dir = Path.Combine(Path.GetTempPath(), "module-" + Guid.NewGuid().ToString("N"));
        Assert.True(Module1.makedir(Text(dir)));
        Assert.True(Directory.Exists(dir));
        // makedir returns false when the directory already exists.
        Assert.False(Module1.makedir(Text(dir)));

        string file = Path.Combine(dir, "data.txt");
        // "twelve bytes" is 12 characters, and so 12 bytes on disk.
        File.WriteAllText(file, "twelve bytes");
        var st = (stat*)Alloc(48);
        // GetFileStatusStat returns 0 and fills the 48-byte record. The int at offset 20 is
        // expected to hold the size.
        Assert.Equal(0, Module1.GetFileStatusStat(Text(file), st));
        Assert.Equal(12, Word(st, 20));
        // The 16-bit mode at offset 6, masked with 0xF000, must equal 0x8000, which is the
        // regular-file type.
        Assert.Equal(0x8000, *(ushort*)((byte*)st + 6) & 0xF000);
        // The 64-bit time at offset 32 must be within a minute of the current Unix time.
        long mtime = *(long*)((byte*)st + 32);
        Assert.InRange(mtime, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
        // A path that does not exist gives −1.
        Assert.Equal(-1, Module1.GetFileStatusStat(Text(Path.Combine(dir, "none")), st));

        // A failed remove records errno and its text; a later success keeps them.
        Module1.clearError();
        Assert.False(Module1.removeFile(Text(Path.Combine(dir, "none"))));
        Assert.True(Module1.errorOcurred());
        // The recorded code is errno 2, and the next line checks its matching text.
        Assert.Equal(2, Module1.lastErrorCode());
        Assert.Equal("No such file or directory", new string(Module1.lastErrorDescription()));
        Assert.True(Module1.removeFile(Text(file)));
        Assert.False(File.Exists(file));
        // The successful remove left the earlier code in place.
        Assert.Equal(2, Module1.lastErrorCode());
        Module1.clearError();
        Assert.False(Module1.errorOcurred());
        Assert.Equal(0, Module1.lastErrorCode());
        Directory.Delete(dir);
    }

    [Fact]
    public void DaemonFlag()
    {
        // setDaemon and isDaemon share one flag, and the test leaves it false.
        Module1.setDaemon(true);
        Assert.True(Module1.isDaemon());
        Module1.setDaemon(false);
        Assert.False(Module1.isDaemon());
    }
}

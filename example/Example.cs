/*
 * Runs a native text helper, a version comparison and a time split on five command-line arguments.
 * Each unmanaged buffer is released before the next step begins. The two arguments are first
 * copied as ANSI strings and trimmed, then tested for prefix and suffix and counted for spaces.
 * Two version arguments fill 40-byte stack blocks that are compared three ways. The seconds
 * argument fills a DTime that is split into hours, minutes and seconds.
 */
using System;
using System.Runtime.InteropServices;

// Calls a few of the module's functions on the command line's input and prints what they return:
//   Example TEXT SUFFIX VERSION1 VERSION2 SECONDS
internal static unsafe class Example
{
    private static int Main(string[] args)
    {
        if (args.Length != 5)
        {
            Console.Error.WriteLine("usage: Example TEXT SUFFIX VERSION1 VERSION2 SECONDS");
            // Exit code 2 is returned before any unmanaged memory is taken, so nothing needs
            // freeing on this path.
            return 2;
        }
        // Types.cs lays its structs out for 4-byte pointers, and this line shows the size this run
        // has.
        Console.WriteLine("pointer size: " + IntPtr.Size);

        // Each copy is a NUL-terminated unmanaged buffer and must be released with FreeHGlobal, as
        // the lines below do.
        sbyte* text = (sbyte*)Marshal.StringToHGlobalAnsi(args[0]);
        sbyte* suffix = (sbyte*)Marshal.StringToHGlobalAnsi(args[1]);
        // The trimmed result is released with Module1.free, not FreeHGlobal.
        sbyte* trimmed = Module1.TrimSpaces(text, (int)Module1.strlen(text));
        Console.WriteLine("trimmed: [" + new string(trimmed) + "]");
        Console.WriteLine("starts with [" + args[1] + "]: " + Module1.startsWith(trimmed, suffix));
        Console.WriteLine("ends with [" + args[1] + "]: " + Module1.endsWith(trimmed, suffix));
        // The untrimmed text is counted, so leading and trailing spaces are included.
        Console.WriteLine("spaces in the text: " + Module1.countChar(text, (sbyte)' '));
        Module1.free(trimmed);
        Marshal.FreeHGlobal((IntPtr)text);
        Marshal.FreeHGlobal((IntPtr)suffix);

        // 40 bytes matches the Version struct, which must reach offset 36 plus 4.
        byte* first = stackalloc byte[40];
        byte* second = stackalloc byte[40];
        // A missing part becomes 0, so "1.2" gives 1, 2, 0. A part that is not a number makes
        // int.Parse throw.
        SetVersion(first, args[2]);
        SetVersion(second, args[3]);
        Version* a = (Version*)first;
        Version* b = (Version*)second;
        Console.WriteLine(args[2] + " > " + args[3] + ": " + Module1.IsVersionGreater(a, b));
        Console.WriteLine(args[2] + " < " + args[3] + ": " + Module1.IsVersionLess(a, b));
        Console.WriteLine(args[2] + " == " + args[3] + ": " + Module1.IsVersionEqual(a, b));

        DTime time;
        int hours, minutes, seconds;
        Module1.CreateTimeFromSeconds(&time, int.Parse(args[4]));
        Module1.SplitTime(&time, &hours, &minutes, &seconds);
        Console.WriteLine(args[4] + " s: " + hours + " h " + minutes + " min " + seconds + " s, "
            + Module1.GetTotalMinutes(&time) + " whole minutes");
        return 0;
    }

    // A version's parts are ints at offsets 28, 32 and 36; the bytes before them are not compared.
    private static void SetVersion(byte* version, string text)
    {
        string[] parts = text.Split('.');
        for (int i = 0; i < 3; i++)
        {
            *(int*)(version + 28 + 4 * i) = i < parts.Length ? int.Parse(parts[i]) : 0;
        }
    }
}

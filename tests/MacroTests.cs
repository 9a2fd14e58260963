/*
 * Tests Macro.RecordMacro by feeding it hand-built raw-input records for key and mouse events,
 * then checking each recorded step's name, action, codes and delay, and the key byte built from
 * it. Delays come only between StartRecord and StopRecord; after StopRecord a step carries none.
 */
using System.Collections;
using System.Threading;
using HID;
using Xunit;

public class MacroTests
{
    // Lib.Rawinput.GetRawData's layout: header, mouse, keyboard, HID report.
    private static ArrayList[] Keyboard(int VKey, int MakeCode, int Flags)
    {
        // The header's second entry is the raw-input type, 1 for keyboard; a Flags value with bit
        // 0 set marks a key release and picks message 0x101 instead of 0x100.
        return new[] { new ArrayList { 32, 1, System.IntPtr.Zero, System.IntPtr.Zero }, new ArrayList(),
                       new ArrayList { MakeCode, Flags, 0, VKey, (Flags & 1) == 0 ? 0x100 : 0x101, 0 }, new ArrayList() };
    }

    private static ArrayList[] Mouse(int ButtonFlags)
    {
        // Type 0 marks a mouse record; only the button-flags entry is filled.
        return new[] { new ArrayList { 48, 0, System.IntPtr.Zero, System.IntPtr.Zero },
                       new ArrayList { 0, ButtonFlags, 0, 0, 0, 0 }, new ArrayList(), new ArrayList() };
    }

    // The key byte UpdateMacro and LKEY_Drop store for a recorded step.
    private static byte KeyByte(Macro.Macrox Step)
    {
        // Kcode is stored as hex text, so it is parsed base 16 before the scan code lookup.
        return Macro.GetKeyScanCode(Step.Button, Step.Action, System.Convert.ToInt32(Step.Kcode, 16));
    }

    [Fact]
    public void AKeyPressAndReleaseAreRecorded()
    {
        Macro.initKeyDatax();
        Macro.Macrox down = Macro.RecordMacro(Keyboard(65, 0x1E, 0));
        Macro.Macrox up = Macro.RecordMacro(Keyboard(65, 0x1E, 1));
        Assert.Equal(new[] { "A", "Key down", "1E", "65", null }, new[] { down.Button, down.Action, down.Kcode, down.VisualKcode, down.Delay });
        Assert.Equal(new[] { "A", "Key up", "1E", "65", null }, new[] { up.Button, up.Action, up.Kcode, up.VisualKcode, up.Delay });
        // The release byte is the press byte with the top bit set: 0x1E becomes 0x9E.
        Assert.Equal(new byte[] { 0x1E, 0x9E }, new[] { KeyByte(down), KeyByte(up) });
    }

    [Fact]
    public void AModifierPressStaysApartFromItsRelease()
    {
        Macro.Macrox down = Macro.RecordMacro(Keyboard(17, 0x1D, 0));
        Macro.Macrox up = Macro.RecordMacro(Keyboard(17, 0x1D, 1));
        Assert.Equal("LEFTCTRL", down.Button);
        Assert.Equal(new byte[] { 0x1D, 0x9D }, new[] { KeyByte(down), KeyByte(up) });
    }

    [Fact]
    public void AGermanLayoutSwapsYAndZ()
    {
        int layout = Language.Lan;
        try
        {
            Language.Lan = 1031;
            // Under layout 1031 the key with virtual code 89 reads as Z, as on a German keyboard.
            Assert.Equal("Z", Macro.RecordMacro(Keyboard(89, 0x2C, 0)).Button);
            Language.Lan = 1033;
            Assert.Equal("Y", Macro.RecordMacro(Keyboard(89, 0x15, 0)).Button);
        }
        finally
        {
            Language.Lan = layout;
        }
    }

    [Fact]
    public void AMouseButtonIsRecordedAndAMoveIsNot()
    {
        Macro.Macrox up = Macro.RecordMacro(Mouse(0x0008));
        Assert.Equal(new[] { "Right Click", "Key up", "02", "302" }, new[] { up.Button, up.Action, up.Kcode, up.VisualKcode });
        Assert.Equal("Backward", Macro.RecordMacro(Mouse(0x0040)).Button);
        // Button flags of zero, as for a move, give no button name.
        Assert.Null(Macro.RecordMacro(Mouse(0)).Button);
    }

    [Fact]
    public void RecordingTimeGivesTheDelaySinceThePreviousStep()
    {
        Macro.StartRecord(0);
        Thread.Sleep(60);
        // WndProc records no scroll step, so it takes no delay and moves no mark.
        Assert.Null(Macro.RecordMacro(Mouse(0x0400)).Delay);
        int first = int.Parse(Macro.RecordMacro(Keyboard(65, 0x1E, 0)).Delay);
        int second = int.Parse(Macro.RecordMacro(Keyboard(65, 0x1E, 1)).Delay);
        Macro.StopRecord();
        Assert.InRange(first, 60, 5000);
        // The second delay is measured from the first step, not from the start.
        Assert.InRange(second, 0, 50);
        Assert.Null(Macro.RecordMacro(Keyboard(65, 0x1E, 0)).Delay);
    }
}

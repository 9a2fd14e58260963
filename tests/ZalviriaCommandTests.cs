/*
 * Checks that a linked program written to the current user's registry reads back and an unknown
 * one does not, and that a profile read succeeds only when the reply fed in by a background task
 * has the right bytes.
 */
using System.Threading;
using System.Threading.Tasks;
using HID;
using Microsoft.Win32;
using Xunit;

public class ZalviriaCommandTests
{
    [Fact]
    public void ALinkedProgramIsFoundAgainAndAnotherIsNot()
    {
        try
        {
            ZalviriaCommand.writeLinkProgramRegister(2, new[] { "C:\\Games\\Game.exe", "Game", "Game" }, "TestProduct", "TestCompany");
            // The third field comes back as the slot number, "2", not the name passed in.
            Assert.Equal(new[] { "C:\\Games\\Game.exe", "Game", "2" }, ZalviriaCommand.GetLinkProfileData("Game", false, "TestProduct", "TestCompany"));
            // An unlinked program yields an empty second field.
            Assert.Equal("", ZalviriaCommand.GetLinkProfileData("notepad", false, "TestProduct", "TestCompany")[1]);
        }
        finally
        {
            // Passing false means cleanup does not throw when the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\TestCompany", false);
        }
    }

    [Fact]
    public void AReadWaitsForItsReplyAndGivesUpWithoutIt()
    {
        // An empty path sends nothing; the replies stand in for the mouse's input reports.
        Assert.True(ReadWhileReplying(new byte[] { 4, 3, 0x00, 0xBE, 41 }));
        // Only the third byte differs from the passing reply, and 0x80 there makes the read return
        // false.
        Assert.False(ReadWhileReplying(new byte[] { 4, 3, 0x80, 0xBE, 41 }));
    }

    private static bool ReadWhileReplying(byte[] Reply)
    {
        bool done = false;
        Task replies = Task.Run(() => { while (!Volatile.Read(ref done)) { ZalviriaCommand.SetFeedBackCommand(Reply); Thread.Sleep(5); } });
        bool result = ZalviriaCommand.ReadProfileData("", 0, 41);
        Volatile.Write(ref done, true);
        // Waiting stops the loop from feeding replies into a later read.
        replies.Wait();
        return result;
    }
}

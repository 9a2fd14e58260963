/*
 * Checks that UI steps 1 to 0x31 convert to sensor values and back unchanged.
 */
using HID;
using Xunit;

public class FunctionsTests
{
    [Fact]
    public void EveryDpiStepGoesToTheSensorAndBack()
    {
        for (byte ui = 1; ui <= 0x31; ui++)
        {
            Assert.Equal(ui, Functions.ConvertPMW3325ValueToUI(Functions.ConvertUIToPMW3325Value(ui)));
        }
        // One fixed point pins the mapping itself.
        Assert.Equal(0x20, Functions.ConvertUIToPMW3325Value(0x0d));
    }
}

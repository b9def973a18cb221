/*
 * Checks that held modifier keys set the step of MyNumericUpDown by calling its protected key and
 * wheel handlers through reflection. A key-down must come before the steps it changes, and a
 * key-up brings the step back to one.
 */
using System.Reflection;
using System.Windows.Forms;
using MyTools;
using Xunit;

public class MyNumericUpDownTests {
    /// <summary>
    /// Reflection reaches the non-public instance handlers, so the tests need no real input.
    /// </summary>
    static void Call(MyNumericUpDown box, string name, object e) =>
        typeof(MyNumericUpDown).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new[] { e });

    /// <summary>
    /// A delta of 120 is one wheel notch, and the method returns whether the handler marked the
    /// event handled.
    /// </summary>
    static bool Wheel(MyNumericUpDown box, int delta) {
        var e = new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, delta);
        Call(box, "OnMouseWheel", e);
        return e.Handled;
    }

    [Theory]
    [InlineData(Keys.Control, 10)]
    [InlineData(Keys.Shift, 100)]
    [InlineData(Keys.Control | Keys.Shift, 1000)]
    [InlineData(Keys.Alt, 0.1)]
    [InlineData(Keys.Control | Keys.Alt, 0.01)]
    public void HeldKeyPicksStep(Keys keys, double step) {
        // Four steps of room means that with Control the maximum is 40, so the up button and the
        // wheel reach 20 and two downs return to 0.
        var box = new MyNumericUpDown { Maximum = 4 * (decimal)step };
        Call(box, "OnKeyDown", new KeyEventArgs(keys));
        box.UpButton();
        Wheel(box, 120);
        Assert.Equal(2 * (decimal)step, box.Value);
        box.DownButton();
        Assert.True(Wheel(box, -120));
        Assert.Equal(0m, box.Value);
    }

    [Fact]
    public void KeyUpStepsByOneToRangeEnds() {
        var box = new MyNumericUpDown { Maximum = 10 };
        Call(box, "OnKeyDown", new KeyEventArgs(Keys.Control));
        box.UpButton();
        Assert.Equal(10m, box.Value);
        box.DownButton();
        Call(box, "OnKeyUp", new KeyEventArgs(Keys.None));
        Wheel(box, 120);
        Assert.Equal(1m, box.Value);
        // A further wheel step is clamped at Maximum and stays at 10.
        box.Value = 10;
        Wheel(box, 120);
        Assert.Equal(10m, box.Value);
    }
}

using System.Windows.Forms;

namespace MyTools {
    public class MyNumericUpDown : NumericUpDown {
        /// <summary>
        /// Added to Increment on each button step; with Increment 1, Ctrl steps by 10, Shift by
        /// 100, Ctrl+Shift by 1000, Alt by 0.1 and Ctrl+Alt by 0.01.
        /// </summary>
        private decimal ExtraStep = 0;

        protected override void OnKeyDown(KeyEventArgs e) {
            // Reset first so that a modifier combination not listed below falls back to the plain
            // Increment.
            ExtraStep = 0;
            base.OnKeyDown(e);

            if (e.Control && !e.Shift && !e.Alt) ExtraStep = 9;
            if (!e.Control && e.Shift && !e.Alt) ExtraStep = 99;
            if (e.Control && e.Shift && !e.Alt) ExtraStep = 999;
            if (!e.Control && !e.Shift && e.Alt) ExtraStep = -0.9M;
            if (e.Control && !e.Shift && e.Alt) ExtraStep = -0.99M;
        }

        protected override void OnKeyUp(KeyEventArgs e) {
            // Recomputed on release so the step follows the modifiers still held.
            ExtraStep = 0;
            base.OnKeyUp(e);

            if (e.Control && !e.Shift && !e.Alt) ExtraStep = 9;
            if (!e.Control && e.Shift && !e.Alt) ExtraStep = 99;
            if (e.Control && e.Shift && !e.Alt) ExtraStep = 999;
            if (!e.Control && !e.Shift && e.Alt) ExtraStep = -0.9M;
            if (e.Control && !e.Shift && e.Alt) ExtraStep = -0.99M;
        }

        public override void UpButton() {
            // Taken before base.UpButton changes Value; if it passes Maximum, the base result
            // stands.
            var v = Value + Increment + ExtraStep;
            base.UpButton();

            if (v <= Maximum) Value = v;
        }

        public override void DownButton() {
            var v = Value - Increment - ExtraStep;
            base.DownButton();

            if (v >= Minimum) Value = v;
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            // Base is not called, so each wheel event moves by ExtraStep + 1, whatever Increment
            // or the size of Delta.
            if (e is HandledMouseEventArgs a) a.Handled = true;
            if (e.Delta > 0 && Value + ExtraStep + 1 <= Maximum) Value += ExtraStep + 1;
            if (e.Delta < 0 && Value - ExtraStep - 1 >= Minimum) Value -= ExtraStep + 1;
        }
    }
}

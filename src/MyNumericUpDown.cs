using System.Windows.Forms;

namespace MyTools {
    public class MyNumericUpDown : NumericUpDown {
        private decimal PressKey = 0;

        protected override void OnKeyDown(KeyEventArgs e) {
            PressKey = 0;
            base.OnKeyDown(e);

            if (e.Control && !e.Shift && !e.Alt) PressKey = 9;
            if (!e.Control && e.Shift && !e.Alt) PressKey = 99;
            if (e.Control && e.Shift && !e.Alt) PressKey = 999;
            if (!e.Control && !e.Shift && e.Alt) PressKey = -0.9M;
            if (e.Control && !e.Shift && e.Alt) PressKey = -0.99M;
        }

        protected override void OnKeyUp(KeyEventArgs e) {
            PressKey = 0;
            base.OnKeyUp(e);

            if (e.Control && !e.Shift && !e.Alt) PressKey = 9;
            if (!e.Control && e.Shift && !e.Alt) PressKey = 99;
            if (e.Control && e.Shift && !e.Alt) PressKey = 999;
            if (!e.Control && !e.Shift && e.Alt) PressKey = -0.9M;
            if (e.Control && !e.Shift && e.Alt) PressKey = -0.99M;
        }

        public override void UpButton() {
            var v = Value + Increment + PressKey;
            base.UpButton();

            if (v <= Maximum) Value = v;
        }

        public override void DownButton() {
            var v = Value - Increment - PressKey;
            base.DownButton();

            if (v >= Minimum) Value = v;
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            if (e is HandledMouseEventArgs a) a.Handled = true;
            if (e.Delta > 0 && Value + PressKey + 1 <= Maximum) Value += PressKey + 1;
            if (e.Delta < 0 && Value - PressKey - 1 >= Minimum) Value -= PressKey + 1;
        }
    }
}

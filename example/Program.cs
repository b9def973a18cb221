/*
 * Runs a window holding one MyNumericUpDown that reaches 10000 with two decimals.
 */
using System.Windows.Forms;
using MyTools;

static class Program {
    static void Main() {
        Application.Run(new Form { Controls = { new MyNumericUpDown { Maximum = 10000, DecimalPlaces = 2 } } });
    }
}

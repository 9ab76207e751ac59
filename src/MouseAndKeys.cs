using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace EqueSensitivityCurveXtal
{
    /// <summary>
    /// Steps the value of a number box: the wheel by one step, Up/Down by the step, Page Up/Down
    /// by the big step and Home/End by the mid step. Other keys and text that is not a number
    /// leave the text as it is.
    /// </summary>
    static class MouseAndKeys
    {
        public static string MouseWheelChangeTextData(string text, int delta, double min, double max, double step)
        {
            return ChangeTextData(text, Math.Sign(delta) * step, min, max);
        }

        public static string KeyUpDownChangeTextData(string text, int keyValue, double min, double max, double step, double bigStep, double midStep = 0)
        {
            switch ((Keys)keyValue)
            {
                case Keys.Up:
                    return ChangeTextData(text, step, min, max);
                case Keys.Down:
                    return ChangeTextData(text, -step, min, max);
                case Keys.PageUp:
                    return ChangeTextData(text, bigStep, min, max);
                case Keys.PageDown:
                    return ChangeTextData(text, -bigStep, min, max);
                case Keys.Home:
                    return ChangeTextData(text, midStep, min, max);
                case Keys.End:
                    return ChangeTextData(text, -midStep, min, max);
                default:
                    return text;
            }
        }

        /// <summary>
        /// Adds the step, keeps the value within min..max and rounds it to the decimals of the
        /// step, so that 2.2 + 0.1 gives "2.3".
        /// </summary>
        private static string ChangeTextData(string text, double step, double min, double max)
        {
            if (step == 0d || !Information.IsNumeric(text))
                return text;
            double value = Math.Min(max, Math.Max(min, Conversion.Val(text) + step));
            string sStep = Math.Abs(step).ToString(CultureInfo.InvariantCulture);
            int decimals = sStep.Contains(".") ? sStep.Length - sStep.IndexOf('.') - 1 : 0;
            return Math.Round(value, decimals).ToString(CultureInfo.InvariantCulture);
        }
    }
}

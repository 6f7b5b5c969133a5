/*
 * Fades a grid row's background step by step toward a fixed orange, using one thread-pool timer
 * per row that ticks every 100 ms and removes itself once the colour stops changing.
 * ChangeDataGridViewRowBackColor starts the timer, timer_Elapsed applies one step through change,
 * and the shared dictionary ties each row to its timer so the timer can be disposed at the end.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace PortalDemo
{
    public class ChangeColor
    {
        /// <summary>
        /// Holds each row that is currently fading, with its timer; a row stays here from the first
        /// call until the tick on which its colour settles.
        /// </summary>
        private static Dictionary<DataGridViewRow, System.Threading.Timer> dic = new Dictionary<DataGridViewRow, System.Threading.Timer>();
        static public void ChangeDataGridViewRowBackColor(DataGridViewRow dgvRow)
        {
            // A row that is already fading keeps its running timer, so repeated calls never stack
            // timers; once it settles, a new call starts a fresh fade.
            lock (dic)
            {
                if (!dic.ContainsKey(dgvRow))
                {
                    System.Threading.Timer threadTimer = new System.Threading.Timer(timer_Elapsed, dgvRow, 0, 100);
                    dic.Add(dgvRow, threadTimer);
                }
            }
        }
        static void timer_Elapsed(object obj)
        {
            Color before = ((DataGridViewRow)obj).DefaultCellStyle.BackColor;
            Color after = change(before, -0.1f);
            // Equal colours mean the row has reached the target, so the timer is disposed instead
            // of left running.
            if (before != after)
            {
                DataGridViewRow row = (DataGridViewRow)obj;
                DataGridView grid = row.DataGridView;
                if (grid != null && grid.InvokeRequired)
                    grid.BeginInvoke((MethodInvoker)delegate { row.DefaultCellStyle.BackColor = after; });
                else
                    row.DefaultCellStyle.BackColor = after;
            }
            else
            {
                lock (dic)
                {
                    if (dic.ContainsKey((DataGridViewRow)obj))
                    {
                        dic[(DataGridViewRow)obj].Dispose();
                        dic.Remove((DataGridViewRow)obj);
                    }
                }
            }
        }
        static Color change(Color color, float correctionFactor)
        {
            Color target = Color.FromArgb(214, 122, 3);
            float red = target.R;
            float green = target.G;
            float blue = target.B;

            if (correctionFactor < 0)
            {
                // -0.1 becomes 0.9, so each step keeps 90% of the remaining distance to the
                // target; from white, red is 214+(255-214)*0.9=250.9, green 241.7 and blue 229.8.
                correctionFactor = 1 + correctionFactor;
                red = red + (color.R - red) * correctionFactor;
                green = green + (color.G - green) * correctionFactor;
                blue = blue + (color.B - blue) * correctionFactor;
            }
            else
            {
                red = (255 - color.R) * correctionFactor + color.R;
                green = (255 - color.G) * correctionFactor + color.G;
                blue = (255 - color.B) * correctionFactor + color.B;
            }
            // Each component is floored at the target and capped at 255, and the int cast in the
            // return truncates, so 214.9 becomes 214 and the fade ends exactly on the target.
            if (red < target.R) red = target.R;
            if (red > 255) red = 255;
            if (green < target.G) green = target.G;
            if (green > 255) green = 255;
            if (blue < target.B) blue = target.B;
            if (blue > 255) blue = 255;

            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }
    }
}

using System;
using System.Collections;
using System.Diagnostics;

namespace HID
{
    public class Macro
    {
        /// <summary>
        /// One recorded step. Button is null when the input is nothing to record. Kcode is hex text,
        /// VisualKcode decimal: a key's virtual-key code, or 301-305 for the mouse buttons. Delay is
        /// the milliseconds since the previous recorded step while recording time, else null.
        /// </summary>
        public struct Macrox
        {
            public string Button;
            public string Action;
            public string Kcode;
            public string VisualKcode;
            public string Delay;
        }

        // Raw mouse button flags come in down/up pairs, two bits a button, in this order.
        private static readonly string[] MouseButtons = { "Left Click", "Right Click", "Scroll Click", "Backward", "Forward" };
        private const int RI_MOUSE_WHEEL = 0x0400;
        private const int RI_KEY_BREAK = 0x01;

        private static readonly Stopwatch RecordWatch = new Stopwatch();
        private static bool Recording;
        private static long LastStep;

        public static void initKeyDatax()
        {
            Recording = false;
            RecordWatch.Reset();
            LastStep = 0;
        }

        /// <summary>
        /// Starts recording the time between steps; the first delay counts Elapsed milliseconds more.
        /// </summary>
        public static void StartRecord(int Elapsed)
        {
            Recording = true;
            RecordWatch.Restart();
            LastStep = -Elapsed;
        }

        public static void StopRecord()
        {
            Recording = false;
            RecordWatch.Stop();
        }

        /// <summary>
        /// Turns one raw input (Lib.Rawinput.GetRawData's layout) into the step a macro records.
        /// </summary>
        public static Macrox RecordMacro(ArrayList[] RawData)
        {
            Macrox step = new Macrox();
            int type = Convert.ToInt32(RawData[0][1]);
            if (type == 0)
            {
                int flags = Convert.ToInt32(RawData[1][1]);
                for (int i = 0; i < MouseButtons.Length && step.Button == null; i++)
                {
                    if ((flags & (0x3 << (2 * i))) != 0)
                    {
                        step.Button = MouseButtons[i];
                        step.Action = (flags & (0x1 << (2 * i))) != 0 ? "Key down" : "Key up";
                        step.Kcode = string.Format("{0:X2}", 1 << i);
                        step.VisualKcode = (301 + i).ToString();
                    }
                }
                if (step.Button == null && (flags & RI_MOUSE_WHEEL) != 0)
                {
                    step.Button = (short)Convert.ToInt32(RawData[1][2]) > 0 ? "Scroll Up" : "Scroll Down";
                    step.Action = "Key down";
                    // WndProc records no scroll step, so it takes no delay and the next step's
                    // delay still counts from the previous recorded one.
                    return step;
                }
            }
            else if (type == 1)
            {
                int flags = Convert.ToInt32(RawData[2][1]);
                string[] key = Functions.ReturnKeyboardHScanCode(Convert.ToInt32(RawData[2][3]), Convert.ToInt32(RawData[2][0]), flags, Convert.ToInt32(RawData[2][4]));
                if (key[0] != null)
                {
                    step.Button = key[0];
                    step.Kcode = key[1];
                    step.Action = (flags & RI_KEY_BREAK) != 0 ? "Key up" : "Key down";
                    step.VisualKcode = RawData[2][3].ToString();
                }
            }
            if (step.Button != null && Recording)
            {
                long now = RecordWatch.ElapsedMilliseconds;
                step.Delay = (now - LastStep).ToString();
                LastStep = now;
            }
            return step;
        }

        /// <summary>
        /// The key byte a macro step stores: the key's scan code set 1 make code (Language's key
        /// entries) for a press, and its break code, the make code + 0x80, for a release.
        /// </summary>
        public static byte GetKeyScanCode(string Name, string Action, int Kcode)
        {
            return (byte)(Action == "Key up" ? Kcode | 0x80 : Kcode);
        }
    }
}

/*
 * Turns the raw outputs of a paint calculation into typed fields: a return code as a
 * TTS2PaintError, a time as a CalculationTime, and newline-separated task and blend texts as
 * string arrays.
 */
using System;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    public class TTS2PaintResult
    {
        public TTS2PaintError ErrorCode;
        public CalculationTime CalculationTime;
        public string[] PaintTasks;
        public string[] BlendPanels;
        
        public TTS2PaintResult(int returnCode, float time, string tasks, string blends)
        {
            ErrorCode = (TTS2PaintError)System.Enum.ToObject(typeof(TTS2PaintError), returnCode);
            this.CalculationTime = new CalculationTime(System.Convert.ToDouble(time), 0);
            // A blank or whitespace-only string yields an empty array rather than one empty
            // element.
            if (tasks.Trim() != "")
                PaintTasks = tasks.Split('\n');
            else
                PaintTasks = new string[0];

            if (blends.Trim() != "")
                BlendPanels = blends.Split('\n');
            else
                BlendPanels = new string[0];
        }
    }
}

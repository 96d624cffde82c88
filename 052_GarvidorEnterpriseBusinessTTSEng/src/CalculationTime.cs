/*
 * Holds three time figures (repair, overlap and opinion) and lets callers add, subtract and round
 * them as a group. Each operation returns a new instance and leaves both operands unchanged.
 * Rounding uses blocks of 6.
 */
using System;

namespace Garvidor.Enterprise.Business.TTSEngine
{
    /// <summary>
    /// Summary description for CalculationTime.
    /// </summary>
    public class CalculationTime
    {
        private double repairTime = 0;
        private double overlapTime = 0;
        private double opinionTime = 0;
        public CalculationTime()
        {
        }

        /// <summary>
        /// Adds component by component, so the sum keeps repair, overlap and opinion apart.
        /// </summary>
        public static CalculationTime operator+(CalculationTime a, CalculationTime b)
        {
            return new CalculationTime(a.RepairTime  + b.RepairTime, a.OverlapTime  + b.OverlapTime, a.OpinionTime  + b.OpinionTime);
        }
        /// <summary>
        /// Subtracts component by component and does not clamp, so a component can come out
        /// negative.
        /// </summary>
        public static CalculationTime operator-(CalculationTime a, CalculationTime b)
        {
            return new CalculationTime(a.RepairTime - b.RepairTime, a.OverlapTime - b.OverlapTime, a.OpinionTime - b.OpinionTime);
        }
        public CalculationTime(double repairTime, double overlapTime, double opinionTime)
        {
            this.repairTime = repairTime;
            this.overlapTime = overlapTime;
            this.opinionTime = opinionTime;
        }
        /// <summary>
        /// Leaves opinionTime at its initial 0.
        /// </summary>
        public CalculationTime(double repairTime, double overlapTime)
        {
            this.repairTime = repairTime;
            this.overlapTime = overlapTime;
        }

        public double RepairTime
        {
            get
            {
                return repairTime;
            }
            set
            {
                	repairTime = value;
            }
        }
        public double OverlapTime
        {
            get
            {
                return overlapTime;
            }
            set
            {
                overlapTime = value;
            }
        }
        public double OpinionTime
        {
            get
            {
                return opinionTime;
            }
            set
            {
                opinionTime = value;
            }
        }

        /// <summary>
        /// Rounds up to the next multiple of 6. For example, 13 gives Ceiling(2.17) = 3, times 6 is
        /// 18, while 12 stays 12. Values between -6 and 0 give 0.
        /// </summary>
        public static double RoundUp(double time)
        {
            return Math.Ceiling(time/6) * 6;
        }

        /// <summary>
        /// Rounds each of the three components separately with the static RoundUp.
        /// </summary>
        public CalculationTime RoundUp()
        {
            return new CalculationTime(CalculationTime.RoundUp(repairTime), 
                CalculationTime.RoundUp(overlapTime), 
                CalculationTime.RoundUp(opinionTime));
        }


    }
}
